/*
 * Runs one computer-controlled fighter every frame, using its Animator and static flags shared
 * with controlador52. It keeps itself on a fixed ground line and holds a gap from the object named
 * warrior. It reads the hit flags that controlador52 raises to lose vida and spawn a hit effect.
 * Three deltaTime counters pace it: one removes the hit effect after half a second, one clears the
 * poses after a fifth of a second, and one allows a new close move each second. At zero vida it
 * shows a dazed pose, raises controlador52.victoria and loads build scene 2 five seconds later.
 */
using UnityEngine;
/// <summary>
/// Same behaviour as enemy22. It is paired with controlador52, targets "warrior", and loads scene 2 after a knockout.
/// </summary>
public class enemy52 : MonoBehaviour {
	/// <summary>
	/// Cached in Start, so every Update assumes this object carries an Animator whose controller
	/// has the bool parameters named below.
	/// </summary>
	private Animator animacion;
	/// <summary>
	/// Static, so these values are shared by every enemy52, and they are separate from enemy2's
	/// fields.
	/// </summary>
	public static float x=0;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	/// <summary>
	/// Like x, refreshed from the transform on every frame.
	/// </summary>
	public static float y;
	/// <summary>
	/// The warrior's x, read each frame; until the first read it is 0.
	/// </summary>
	private float xg;
	/// <summary>
	/// Positive while this fighter stands to the right of the warrior, which is the side the shots
	/// assume because they are pushed toward negative x.
	/// </summary>
	private float dx;
	private float Tiempo=0;
	private float Tiempo1=0;
	private float Tiempo3=0;
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1;
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	/// <summary>
	/// golpedestruido and golpeefecto together allow one hit effect at a time: spawning one sets
	/// golpeefecto and clears golpedestruido, and the half-second timer destroys it and flips both
	/// back.
	/// </summary>
	bool golpedestruido=true;
	bool golpeefecto=false;
	public static bool golpeadopoder=false;
	float accion;
	public static bool salto=false;
	public static bool cubrio=false;
	/// <summary>
	/// Starts true, so no shot can be fired until the one-second timer first clears it.
	/// </summary>
	bool kameja=true;
	float accion2;
	float accion3;
	float accion4;
	float Tiempo2=0;
	/// <summary>
	/// Start replaces this with 256 before the first Update.
	/// </summary>
	int vida=10000;
	/// <summary>
	/// Allows at most one close-range roll per second: a roll clears it and the one-second timer
	/// sets it again.
	/// </summary>
	bool terminado=true;
	/// <summary>
	/// Set when walking is chosen; until the one-second timer clears it, it stops the far-range
	/// shot.
	/// </summary>
	bool adelante=false;
	bool limite=false;
	public static bool victoria=false;
	bool vaatras=false;
	float tiempoatras;
	bool concaido;
	float tiempocaido;
	float trespecial;
	/// <summary>
	/// Update reads positionenemy on every frame, so the scene needs an object named warrior when
	/// this runs.
	/// </summary>
	void Start () {
		animacion=GetComponent<Animator>();
		positionenemy=GameObject.Find ("warrior");
		vida=256;
		animacion.SetBool ("nuevo",true);
		
	}
	void Update () {
		
		// Forces a ground height of -0.79 and z of 0 on every frame, overriding any vertical
		// motion.
		transform.position=new Vector3(transform.position.x,-0.79f,0f);
		if (vida>0) {
			if(!victoria){
				
				// x and xg still hold last frame's values here, because both are refreshed further
				// down. For example, x=3 and xg=1.5 give a gap of 1.5, which is under 2, so
				// walking stops.
				if(x<xg+2){limite=true;
					animacion.SetBool("camina",false);
				}
				else{limite=false;}
				
				if(x<xg+1){
					// With a gap under 1, the fighter moves 1 unit right on each frame until the
					// gap grows back.
					transform.position=new Vector3(transform.position.x+1f,transform.position.y,0f);
					limite=true;
				}
				
				// Blast reaction. Rolls in 0.3–0.4 or at 0.9 and above keep controlador52.kameja
				// set, so it rolls again next frame.
				if(controlador52.kameja){
					accion=UnityEngine.Random.value;
					if(accion<0.3f){
						animacion.SetBool("cubrir",true);
						cubrio=true;
						controlador52.kameja=false;
					}
					if(accion>=0.4f&&accion<0.8f){
						animacion.SetBool("brincar",true);
						cubrio=true;
						controlador52.kameja=false;
					}
					// This counter-shot also needs kameja to be clear; if kameja is set, a roll in
					// 0.8–0.9 leaves controlador52.kameja raised as well.
					if(accion>=0.8&&accion<0.9f&&!kameja){
						animacion.SetBool("kameja",true);
						kameja=true;
						podert1=Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y+2f, 0f), podertbase.transform.rotation);
						kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
						controlador52.kameja=false;
					}
				}
				// Both especial branches set concaido; once 0.8 s have built up,
				// controlador52.caido is raised once and the count restarts.
				if(concaido){
					tiempocaido=tiempocaido+1f*Time.deltaTime;
					if(tiempocaido>0.8f){
						controlador52.caido=true;
						concaido=false;
						tiempocaido=0f;
					}
				}
				// Each power hit costs 20, so starting from 256, twelve hits leave 16 and the
				// thirteenth knocks the fighter out.
				if(golpeadopoder){
					golpeadopoder=false;
					animacion.SetBool("golpeado",true);
					vida=vida-20;
				    barravidac.vida2=barravidac.vida2+20;
				}
				
				tiempoatras=tiempoatras+1f*Time.deltaTime;
				if(tiempoatras>1)
					vaatras=false;
				Tiempo1=Tiempo1+1f*Time.deltaTime;
				// Half-second tick that removes the current hit effect, so a new one can spawn.
				if(Tiempo1>0.5f){
					if(!golpedestruido){
						Destroy(golper);
						golpedestruido=true;
						golpeefecto=false;
					}
					Tiempo1=0f;
				}
				Tiempo2=Tiempo2+1f*Time.deltaTime;
				// Clears every attack and reaction pose and ends any block about every 0.2 s.
				// camina is not cleared here, so walking carries on.
				if(Tiempo2>=0.2f&&Tiempo2<2f){
					animacion.SetBool("patada",false);
					animacion.SetBool("noqueado",false);
					animacion.SetBool("golpeado",false);
					animacion.SetBool("brincar",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("kameja",false);
					animacion.SetBool("especial",false);
					animacion.SetBool("patada",false);
					animacion.SetBool("puño",false);
					animacion.SetBool("patadaabajo",false);
					animacion.SetBool("atras",false);
					cubrio=false;
					Tiempo2=0f;
				}
				Tiempo=Tiempo+1f*Time.deltaTime;
				// One-second tick: this allows a new close roll and clears the shot, jump and walk
				// locks.
				if(Tiempo>=1){
					terminado=true;
					Tiempo=0;
					kameja=false;
					salto=false;
					adelante=false;
				}
				// These statics are published after the movement above, so other code reading them
				// sees this frame's position.
				x=transform.position.x;
				y=transform.position.y;
				if(x>6f){
					transform.position=new Vector3(6f,transform.position.y,0f);
				}
				xg=positionenemy.transform.position.x;
				dx=x-xg;
				// accion3 picks the move: up to 0.2 steps back; 0.2–0.4 and 0.5–0.6 perform the
				// special; 0.4–0.5 is a low kick; 0.6–0.7 is a punch; 0.8–0.9 blocks; and 0.7–0.8
				// or above 0.9 kicks. For example, 0.45 gives a low kick and raises
				// controlador52.golpesimple. While controlador52.especial is set, terminado is
				// still used up but no move happens.
				if(dx<4&&terminado&&!vaatras){
					terminado=false;
					if(!controlador52.especial){
						accion3=UnityEngine.Random.value;
						
						if(accion3<=0.2)
							animacion.SetBool("atras",true);
						if(accion3>0.2&&accion3<=0.4){
							animacion.SetBool("especial",true);
							concaido=true;
							kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
							especialef=Instantiate(efectoespecial,new Vector3(transform.position.x-2f, transform.position.y, 1f), golpebase.transform.rotation);
							especialef2=Instantiate(efectoespecial2,new Vector3(transform.position.x-2f, transform.position.y, 0f), golpebase.transform.rotation);
						}
						if(accion3>0.4&&accion3<=0.5){
							animacion.SetBool("patadaabajo",true);
							controlador52.golpesimple=true;
						}
						if(accion3>0.5&&accion3<=0.6){
							animacion.SetBool("especial",true);
							concaido=true;
							kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
							especialef=Instantiate(efectoespecial,new Vector3(transform.position.x-2f, transform.position.y, 1f), golpebase.transform.rotation);
							especialef2=Instantiate(efectoespecial2,new Vector3(transform.position.x-2f, transform.position.y, 0f),golpebase.transform.rotation);
						}
						if(accion3>0.6&&accion3<=0.7){
							animacion.SetBool("puño",true);
							controlador52.golpesimple=true;
						}
						if(accion3>0.7&&accion3<=0.8){
							animacion.SetBool("patada",true);
						}
						if(accion3>0.8&&accion3<=0.9){
							animacion.SetBool("cubrir",true);
							cubrio=true;
						}
						if(accion3>0.9&&accion3<=1){
							animacion.SetBool("patada",true);
						}
					}
				}
				
				// A dx of exactly 4 takes neither branch. This roll runs on every frame: below 0.4
				// it walks, 0.4–0.7 it stops, 0.7–0.9 it fires, and above 0.9 it does nothing.
				if(dx>4&&!vaatras){
					accion4=UnityEngine.Random.value;
					if(accion4<0.4f&&!kameja&&!limite){
						animacion.SetBool("camina",true);
						adelante=true;
					}
					if(accion4>=0.4f&&accion4<0.7f){
						animacion.SetBool("camina",false);
						animacion.SetBool("kameja",false);
					}
					if(accion4>=0.7&&accion4<=0.9&&!kameja&&!adelante){
						animacion.SetBool("kameja",true);
						kameja=true;
						kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1=Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y+2f, 0f), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
					}
				}
				
				// A special within 3 units costs 2 and uses up the flag. While blocking, the flag
				// stays raised.
				if(dx<3&&controlador52.especial&&!cubrio){
					animacion.SetBool("noqueado",true);
					controlador52.especial=false;
					vida=vida-2;
					barravidac.vida2=barravidac.vida2+2;
					if(!golpeefecto){
						golper=Instantiate(golpe,new Vector3(transform.position.x, transform.position.y+2f, -4f), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				// Within 2 units a punch flag is always used up; a blocked punch still spawns the
				// effect but costs no vida.
				if(dx<2f){
					if(controlador52.golpe){
						if(!cubrio){
							animacion.SetBool("golpeado",true);
							vida=vida-1;
							barravidac.vida2=barravidac.vida2+1;
						}
						if(!golpeefecto){
							golper=Instantiate(golpe,new Vector3(transform.position.x, transform.position.y+2f, -4f), golpebase.transform.rotation);
							golpeefecto=true;
							golpedestruido=false;
						}
						controlador52.golpe=false;
					}
				}
				// A low kick costs 6; while blocking, controlador52.patadaabajo is left raised.
				if(dx<2f&&controlador52.patadaabajo&&!cubrio){
					animacion.SetBool("golpeado",true);
					vida=vida-6;
					barravidac.vida2=barravidac.vida2+6;
					controlador52.patadaabajo=false;
					if(!golpeefecto){
						golper=Instantiate(golpe,new Vector3(transform.position.x, transform.position.y+2f, -4f), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				
			}
			else{
				// Opponent has won: all poses are cleared and the win pose is held every frame.
				animacion.SetBool("patada",false);
				animacion.SetBool("noqueado",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("patada",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("patadaabajo",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("win",true);
			}
		}
		else{
			// Knocked out: controlador52.victoria is raised on every frame while Tiempo3 counts
			// up.
			animacion.SetBool("patada",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("brincar",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("patada",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("mareado",true);
			controlador52.victoria=true;
			// After more than 5 seconds, build index 2 is loaded.
			Tiempo3=Tiempo3+1f*Time.deltaTime;
			if(Tiempo3>5)
				Application.LoadLevel(2);
		}
	}
}
