/*
 * Runs a computer-controlled fighter on a 2D stage from Update, one frame at a time. Each frame it
 * measures the horizontal gap to the object named "warrior" and rolls random actions from that
 * gap: close attacks and guards when near, walking or a thrown projectile when far. Hits arrive as
 * static flags on controlador2, which this script reads and clears, and it publishes its own
 * statics (x, y, cubrio, ataque) for other scripts. Timers built from Time.deltaTime clear
 * animator flags and pace decisions. At zero health it plays a dazed animation, sets
 * controlador2.victoria and loads scene 7 after five seconds.
 */
using UnityEngine;
public class enemy2 : MonoBehaviour {

	private Animator animacion;
	/// <summary>
	/// Static, so other scripts can read it. Update writes it only after the range checks at the
	/// top, so those checks see last frame's position.
	/// </summary>
	public static float x=0;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	public static float y;
	private float xg;
	private float dx;
	/// <summary>
	/// Counts up to 1 s. Each wrap re-arms the close-range roll and lifts the throw, jump and walk
	/// locks.
	/// </summary>
	private float Tiempo=0;
	/// <summary>
	/// Counts up to 0.5 s. Each wrap destroys the current hit effect, if one exists.
	/// </summary>
	private float Tiempo1=0;
	private float Tiempo3=0;
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1;
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	/// <summary>
	/// Together with golpeefecto, this allows one hit effect at a time: a spawn sets golpeefecto
	/// and clears golpedestruido, and the 0.5 s tick reverses both.
	/// </summary>
	bool golpedestruido=true;
	bool golpeefecto=false;
	public static bool golpeadopoder=false;
	float accion;
	public static bool salto=false;
	public static bool cubrio=false;
	/// <summary>
	/// True while a projectile has been thrown in the current one-second window. It blocks another
	/// throw and walking.
	/// </summary>
	bool kameja=true;
	float accion2;
	float accion3;
	float accion4;
	/// <summary>
	/// Zeroed as soon as it reaches 0.2, so animator action flags stay on for only about 0.2 s.
	/// </summary>
	float Tiempo2=0;
	public static bool ataque=false;
	/// <summary>
	/// Start overwrites this with 256. Each hit subtracts from it the same amount it adds to
	/// barravidac.vida2.
	/// </summary>
	int vida=10000;
	/// <summary>
	/// Cleared when a close-range action is rolled and set again by the one-second timer, which
	/// gives at most one roll per second.
	/// </summary>
	bool terminado=true;
	bool adelante=false;
	bool limite=false;
	public static bool patadaabajo=false;
	public static bool victoria=false;
	bool vaatras=false;
	float tiempoatras;
	/// <summary>
	/// Set by a special. After 0.8 s it raises controlador2.caido and clears itself.
	/// </summary>
	bool concaido;
	float tiempocaido;
	float trespecial;

void Start () {
		animacion=GetComponent<Animator>();
		positionenemy=GameObject.Find ("warrior");
		vida=256;
		animacion.SetBool ("nuevo",true);

	}
	void Update () {
	
		// Pins height to -0.79 and depth to 0 every frame, so only x can change.
		transform.position=new Vector3(transform.position.x,-0.79f,0f);
		if (vida>0) {
				if(!victoria){
			
				// Example: target at 0 and fighter at 1.5 gives 1.5 < 2, so walking stops and
				// limite blocks new walks.
				if(x<xg+2){limite=true;
					animacion.SetBool("camina",false);
				}
				else{limite=false;}

				// Closer than one unit, the fighter is pushed one unit right in a single frame; a
				// fighter at 0.6 with the target at 0 jumps to 1.6.
				if(x<xg+1){
					transform.position=new Vector3(transform.position.x+1f,transform.position.y,0f);
					limite=true;
				}

				// Reaction to an incoming projectile flag: a roll below 0.3 guards, 0.4 to 0.8
				// jumps, and 0.8 to 0.9 throws back if no throw happened this second. Any other
				// roll leaves the flag set, so it is rolled again next frame.
				if(controlador2.kameja){
						accion=UnityEngine.Random.value;
						if(accion<0.3f){
						animacion.SetBool("cubrir",true);
						cubrio=true;
						controlador2.kameja=false;
					}
					if(accion>=0.4f&&accion<0.8f){
						animacion.SetBool("brincar",true);
						cubrio=true;
						controlador2.kameja=false;
					}
					if(accion>=0.8&&accion<0.9f&&!kameja){
						animacion.SetBool("kameja",true);
						kameja=true;
						// The projectile spawns one unit left and two up, then a force of -500 on
						// x pushes it left.
						podert1=Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y+2f, 0f), podertbase.transform.rotation);
						kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
						controlador2.kameja=false;
					}
				}
				if(concaido){
					tiempocaido=tiempocaido+1f*Time.deltaTime;
					if(tiempocaido>0.8f){
						controlador2.caido=true;
						concaido=false;
						tiempocaido=0f;
					}
				}
				// A one-shot flag: it is cleared at once and costs 20 health.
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
					if(Tiempo1>0.5f){
					if(!golpedestruido){
					Destroy(golper);
						golpedestruido=true;
						golpeefecto=false;
					}
					Tiempo1=0f;
				}
				Tiempo2=Tiempo2+1f*Time.deltaTime;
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
					ataque=false;
					Tiempo2=0f;
				}
				Tiempo=Tiempo+1f*Time.deltaTime;
				if(Tiempo>=1){
					terminado=true;
					Tiempo=0;
					kameja=false;
					salto=false;
					adelante=false;
				}
				x=transform.position.x;
				y=transform.position.y;
				// Right wall at x = 6. The published x was read before this clamp.
				if(x>6f){
					transform.position=new Vector3(6f,transform.position.y,0f);
				}
				xg=positionenemy.transform.position.x;
				dx=x-xg;
				// Close range below 4 units. While controlador2.especial is set nothing is rolled,
				// but terminado is still used up.
				if(dx<4&&terminado&&!vaatras){
					terminado=false;
					if(!controlador2.especial){
						// Roll bands: up to 0.2 steps back; 0.2–0.4 and 0.5–0.6 special (30% in
						// all); 0.4–0.5 low kick; 0.6–0.7 punch; 0.7–0.8 and 0.9–1 kick; 0.8–0.9
						// guard. For example, 0.45 gives a low kick and sets
						// controlador2.golpesimple.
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
							ataque=true;
							controlador2.golpesimple=true;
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
							ataque=true;
							controlador2.golpesimple=true;
						}
						if(accion3>0.7&&accion3<=0.8){
							animacion.SetBool("patada",true);
							ataque=true;
						}
						if(accion3>0.8&&accion3<=0.9){
							animacion.SetBool("cubrir",true);
							cubrio=true;
						}
						if(accion3>0.9&&accion3<=1){
							animacion.SetBool("patada",true);
							ataque=true;
						}
					}
				}

				// Rolled every frame while farther than 4 units; a gap of exactly 4 matches
				// neither branch. A roll below 0.4 walks, 0.4–0.7 stops, 0.7–0.9 throws, and above
				// 0.9 does nothing.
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

				// The special is consumed here, so it hits once, for 2 damage.
				if(dx<3&&controlador2.especial&&!cubrio){
					animacion.SetBool("noqueado",true);
					controlador2.especial=false;
					vida=vida-2;
					barravidac.vida2=barravidac.vida2+2;
					if(!golpeefecto){
						golper=Instantiate(golpe,new Vector3(transform.position.x, transform.position.y+2f, -4f), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				if(dx<2f){
					// A hit inside 2 units is consumed even when guarded. Guarding skips only the
					// damage; the effect still spawns.
					if(controlador2.golpe){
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
						controlador2.golpe=false;
					}
				}
				// While guarding or out of range, this flag stays set and can land on a later
				// frame.
				if(dx<2f&&controlador2.patadaabajo&&!cubrio){
					animacion.SetBool("golpeado",true);
					vida=vida-6;
					barravidac.vida2=barravidac.vida2+6;
					controlador2.patadaabajo=false;
					if(!golpeefecto){
						golper=Instantiate(golpe,new Vector3(transform.position.x, transform.position.y+2f, -4f), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}

			}
			else{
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
			// Runs every frame at zero health, so Tiempo3 keeps growing until build index 7 loads
			// once it passes 5 s.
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
			controlador2.victoria=true;
				Tiempo3=Tiempo3+1f*Time.deltaTime;
				if(Tiempo3>5)
					Application.LoadLevel(7);
		}
	}
}
