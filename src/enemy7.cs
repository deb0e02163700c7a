/*
 * Runs a reduced AI fighter against the object named warrior, sharing flags with controlador7.
 * Each frame it pins itself to the ground and answers controlador7.kameja by blocking, jumping or
 * firing back. It loses 20 vida per power hit, and from more than 4 units away it may fire once
 * per timer second. A 0.2 s timer clears reaction poses and blocks. At zero vida it shows a dazed
 * pose, sets controlador7.victoria and loads build scene 2 after five seconds.
 */
using UnityEngine;
/// <summary>
/// enemy22 cut to its shots, blocks and jumps. It is paired with controlador7, targets "warrior", and loads scene 2 after a knockout.
/// </summary>
public class enemy7 : MonoBehaviour {
	private Animator animacion;
	public static float x=0;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	public GameObject efectokameja;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo=0;
	private float Tiempo3=0;
	private GameObject positionenemy;
	private GameObject podert1;
	private GameObject kamejaef;
	public static bool golpeadopoder=false;
	float accion;
	public static bool salto=false;
	public static bool cubrio=false;
	/// <summary>
	/// Starts true, so no shot can be fired before the first one-second tick.
	/// </summary>
	bool kameja=true;
	float accion4;
	float Tiempo2=0;
	int vida=10000;
	public static bool victoria=false;
	void Start () {
		animacion=GetComponent<Animator>();
		positionenemy=GameObject.Find ("warrior");
		// Replaces the field initializer; thirteen power hits of 20 take 256 below zero.
		vida=256;
		animacion.SetBool ("nuevo",true);
		
	}
	void Update () {
		
		transform.position=new Vector3(transform.position.x,-0.79f,0f);
		if (vida>0) {
			if(!victoria){
				
				// Rolls of 0.3–0.4, at 0.9 and above, or in 0.8–0.9 with kameja set leave
				// controlador7.kameja raised, so it rolls again next frame.
				if(controlador7.kameja){
					accion=UnityEngine.Random.value;
					if(accion<0.3f){
						animacion.SetBool("cubrir",true);
						cubrio=true;
						controlador7.kameja=false;
					}
					if(accion>=0.4f&&accion<0.8f){
						animacion.SetBool("brincar",true);
						cubrio=true;
						controlador7.kameja=false;
					}
					if(accion>=0.8&&accion<0.9f&&!kameja){
						animacion.SetBool("kameja",true);
						kameja=true;
						podert1=Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y+2f, 0f), podertbase.transform.rotation);
						kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
						controlador7.kameja=false;
					}
				}
				if(golpeadopoder){
					golpeadopoder=false;
					animacion.SetBool("golpeado",true);
					vida=vida-20;
				    barravidac.vida2=barravidac.vida2+20;
				}
				
				Tiempo2=Tiempo2+1f*Time.deltaTime;
				// Clears reaction poses and the block about every 0.2 s.
				if(Tiempo2>=0.2f&&Tiempo2<2f){
					animacion.SetBool("golpeado",false);
					animacion.SetBool("brincar",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("kameja",false);
					cubrio=false;
					Tiempo2=0f;
				}
				Tiempo=Tiempo+1f*Time.deltaTime;
				// Clears the shot lock once per second.
				if(Tiempo>=1){
					Tiempo=0;
					kameja=false;
					salto=false;
				}
				x=transform.position.x;
				y=transform.position.y;
				if(x>6f){
					transform.position=new Vector3(6f,transform.position.y,0f);
				}
				xg=positionenemy.transform.position.x;
				dx=x-xg;
				
				// Fires only for rolls of 0.7–0.9, and only once kameja is clear.
				if(dx>4){
					accion4=UnityEngine.Random.value;
					if(accion4>=0.7&&accion4<=0.9&&!kameja){
						animacion.SetBool("kameja",true);
						kameja=true;
						kamejaef=Instantiate(efectokameja,new Vector3(transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1=Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y+2f, 0f), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
					}
				}
				
			}
			else{
				animacion.SetBool("golpeado",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("win",true);
			}
		}
		else{
			// Knockout: the flag is raised every frame until the scene changes.
			animacion.SetBool("golpeado",false);
			animacion.SetBool("brincar",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("mareado",true);
			controlador7.victoria=true;
			Tiempo3=Tiempo3+1f*Time.deltaTime;
			if(Tiempo3>5)
				Application.LoadLevel(2);
		}
	}
}
