/*
 * Controls a touch-driven fighter facing the scene object named enemy: Update advances its timers,
 * calls tocandopantalla for button input, then applies hits raised in static flags to vida and the
 * shared barravidac bars. Several timers run side by side on Time.deltaTime: a 0.2 s tick that
 * drops the action animations and reopens input, a 1 s tick that clears the static action and hit
 * flags, a 4 s power refill, and one-shot delays for the special, the knockdown lock and the punch
 * follow-up. Input and hits are handled only while vida is positive and victoria is false. At zero
 * or below it plays mareado, sets enemy31.victoria, and loads build index 2 after five seconds.
 */
using UnityEngine;

public class controlador31 : MonoBehaviour {


	/// <summary>
	/// Power charges, kept between 0 and 5 here: each poder use spends one and 50 of
	/// barravidac.vida3, and the 4 s refill restores one with 50.
	/// </summary>
	public static int poderes=5;
	/// <summary>
	/// Replaced by 256 in Start before any use.
	/// </summary>
	int vida=1000;
	GameObject positionenemy;
	GameObject poder1;
	GameObject kamejaki;
	GameObject especialki;
	GameObject psespada;
	GameObject psespada2;
	public static float x;
	public static float y;
	float xg;
	float dx;
	float Tiempo=0f;
	public GameObject egolper;
	public GameObject egolperbase;
	public GameObject sespada;
	public GameObject sespada2;
	GameObject egolpe;
	public GameObject balla;
	public GameObject botonenergia;
	public GameObject especiales;
	public GameObject kamejaes;
	public GameObject botoncubrir;
	public GameObject botoncaminar;
	public GameObject botonatras;
	public GameObject bpatadaabajo;
	public GameObject botonbloquear;
	public GameObject botonpuño;
	public GameObject botonataquee;
	public GameObject botonpoder;
	public GameObject poderk;
	public GameObject poderbase;
	BoxCollider2D presionoenergia;
	BoxCollider2D presionocubrir;
	BoxCollider2D presionocaminar;
	BoxCollider2D presionosaltar;
	BoxCollider2D presionoatras;
	BoxCollider2D presionopatadabajo;
	BoxCollider2D presionobloquear;
	BoxCollider2D presionopuño;
	BoxCollider2D presionoataquee;
	BoxCollider2D presionopoder;
	/// <summary>
	/// Set by the kick area and cleared by the 1 s tick; while true it refuses the kick, the punch
	/// and the special.
	/// </summary>
	public   static bool golpe=false;
	public static bool patadaabajo=false;
	Animator animacion;
	bool cubrir=false;
	public static bool salto=false;
	/// <summary>
	/// While true, all three hit flags are skipped. Because the same 1 s tick clears it and them, a
	/// hit raised during a block is dropped rather than applied later.
	/// </summary>
	public static bool cubrio=false;
	public static bool especial=false;
	/// <summary>
	/// Hit flag raised outside this class; an unblocked hit costs 20 vida. caido costs 7 and
	/// golpesimple costs 3.
	/// </summary>
	public static bool golpeadopoder=false;
	public static bool kameja=false;
	public static bool caido=false;
	public static bool victoria;
	float Tiempo3=0f;
	public static bool golpesimple;
	bool golpeefecto=false;
	bool golpedestruido=false;
	float Tiempo1=0;
	public static bool kameja1;
	bool tocada=false;
	/// <summary>
	/// Pending punch follow-up that raises patadaabajo after 0.5 s.
	/// </summary>
	bool animapatada=false;
	float tiempopatada=0;
	/// <summary>
	/// Knockdown lock of 1.5 s that refuses the kick, the downward kick, the punch, the special and
	/// the poder.
	/// </summary>
	bool animacaido=false;
	float tiempocaido=0;
	bool vaespecial=false;
	float tiempoespe=0;
	public static bool salta;
	float tiemposalta;
	float tiempopoderes;
	/// <summary>
	/// Resets the static barravidac bars, which would otherwise keep values from an earlier scene,
	/// and caches each button's collider.
	/// </summary>
	void Start () {
        vida = 256;
        barravidac.vida3 = 256;
        poderes = 5;
        barravidac.vida2 = 0;
        barravidac.vida = 256;
        barravidac.vidadec = 556;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
		// An object named enemy must be in the scene; its x is read on every fighting frame.
		positionenemy = GameObject.Find ("enemy");
		animacion=GetComponent<Animator> ();
		animacion.SetBool("nuevo",true);
	}//Start
	
	void Update () {                   
		// Fixes y at -0.79 each frame, so only x changes through the transform.
		transform.position=new Vector3(transform.position.x,-0.79f,0f);
		// The refill timer runs even at full charge. Example: at 2 charges, three ticks bring
		// poderes to 5 and add 150 to vida3.
		tiempopoderes+=1*Time.deltaTime;
		if(tiempopoderes>4){
			tiempopoderes=0f;
			if(poderes<5){
				poderes+=1;
				barravidac.vida3+=50;
			}
		}
		// Free-running, not started by the jump: a jump made 0.7 s into the cycle is freed 0.3 s
		// later.
		tiemposalta+=1*Time.deltaTime;
		if(tiemposalta>1){
			tiemposalta=0;
			salta=false;
		}
		if(vaespecial){
			tiempoespe+=1*Time.deltaTime;
			if(tiempoespe>1){
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		if(animacaido){
			tiempocaido+=1*Time.deltaTime;
			if(tiempocaido>1.5f){
				animacaido=false;
		 tiempocaido=0;

		}
		
		}
		// While patadaabajo is true, the downward kick area is refused until the 1 s tick.
		if(animapatada){
		tiempopatada+=1*Time.deltaTime;
		if(tiempopatada>.5f){
			patadaabajo=true;
			tiempopatada=0;
			animapatada=false;
		}

		}
		// Action bools last at most 0.2 s; nuevo, win and mareado are left alone.
		Tiempo1+=1*Time.deltaTime;
		if(Tiempo1>.2f){
			if(!golpedestruido){
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			animacion.SetBool("patada",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("camina",false);
			animacion.SetBool("brinca",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("noqueado",false);
			tocada=false;
			Tiempo1=0;
		}
		if(vida>0){
			if(!victoria){
				x=transform.position.x;
				y=transform.position.y;
			xg = positionenemy.transform.position.x;
			dx=xg-x;
			// Pushes the fighter back 0.5 on each frame it is within 0.5 of the enemy. With the
			// enemy at x = 0 and the fighter at -0.2, it moves to -0.7.
			if(x>xg-.5f){
				transform.position=new Vector3(transform.position.x-.5f,transform.position.y,0);
				}
				if(x<-6){
				transform.position=new Vector3(-5f,transform.position.y,0);
				}
		tocandopantalla();		
			if(golpeadopoder && !cubrio){
                    animacion.SetBool("golpeado", true);
				golpeadopoder=false;
				vida=vida-20;
				barravidac.vida-=20;
				
			}
			
			// A knockdown starts the animacaido lock, and the single hit effect it spawns is
			// destroyed by the 0.2 s tick.
			if(caido && !cubrio){
				animacion.SetBool("noqueado",true);
				animacaido=true;
				vida=vida-7;
				barravidac.vida-=7;
				caido=false;
				if(!golpeefecto){
					egolpe=Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
				
			}
			
			if(golpesimple && !cubrio){
             animacion.SetBool("golpeado", true);
				vida=vida-3;
				barravidac.vida-=3;
				caido=false;
				golpesimple=false;
				if(!golpeefecto){
					egolpe=Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
				
			}
			
	
			// One tick clears every static action and hit flag, allowing one kick, downward kick
			// and poder per cycle.
			Tiempo+=1 * Time.deltaTime;
		if(Tiempo>=1){                       
			Tiempo=0;
			golpe=false;
				patadaabajo=false;
				cubrir=false;
				kameja1=false;
				especial=false;
				cubrio=false;
				salto=false;
				golpesimple=false;
				golpeadopoder=false;
				caido=false;
			
		}		
	
	}//victoria
	else{
		// Win pose only; no movement, input or hits from here.
		animacion.SetBool("patada",false);
		animacion.SetBool("evento",false);
		animacion.SetBool("camina",false);
		animacion.SetBool("brinca",false);
		animacion.SetBool("atras",false);
		animacion.SetBool("patadaabajo",false);
		animacion.SetBool("cubrir",false);
		animacion.SetBool("puño",false);
		animacion.SetBool("especial",false);
		animacion.SetBool("kameja",false);
		animacion.SetBool("golpeado",false);
		animacion.SetBool("noqueado",false);
		animacion.SetBool("win",true);
		}
}else{
animacion.SetBool("patada",false);
animacion.SetBool("evento",false);
animacion.SetBool("camina",false);
animacion.SetBool("brinca",false);
animacion.SetBool("atras",false);
animacion.SetBool("patadaabajo",false);
animacion.SetBool("cubrir",false);
animacion.SetBool("puño",false);
animacion.SetBool("especial",false);
animacion.SetBool("kameja",false);
animacion.SetBool("golpeado",false);
animacion.SetBool("noqueado",false);
animacion.SetBool("mareado",true);
// Set every frame after death, while Tiempo3 counts toward the scene change at 5 s.
enemy31.victoria=true;
Tiempo3+=1*Time.deltaTime;
if(Tiempo3>5)
{
Application.LoadLevel(2);
}
//muerto 

}
	}
	/// <summary>
	/// Accepts one press per 0.2 s window, counting any active touch or a mouse press this frame.
	/// The position comes from Input.mousePosition, and each area is tested on its own, so
	/// overlapping areas all fire.
	/// </summary>
	public void tocandopantalla(){
		if(!tocada){
		int contadortouch=0;
		
			foreach (Touch touch in Input.touches) {           
				if(touch.phase!=TouchPhase.Ended && touch.phase!=TouchPhase.Canceled){
					contadortouch+=1; 
				}
		}
	if(contadortouch>0 || Input.GetMouseButtonDown(0)){
		  Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	bool esbotoncubrir=presionocubrir.OverlapPoint(touchPosition);
	bool esbotoncaminar=presionocaminar.OverlapPoint(touchPosition);
	bool esbotonatras=presionoatras.OverlapPoint(touchPosition);
	bool esbotonpatadabajo=presionopatadabajo.OverlapPoint(touchPosition);
	bool esbotonbloquear=presionobloquear.OverlapPoint(touchPosition);
	bool esbotonpuño=presionopuño.OverlapPoint(touchPosition);
	bool esbotonataquee=presionoataquee.OverlapPoint(touchPosition);
	bool esbotonpoder=presionopoder.OverlapPoint(touchPosition);
	bool esbotonenergia=presionoenergia.OverlapPoint(touchPosition);
	if(esbotonenergia){
		if(!salta){
		animacion.SetBool("brinca",true);
		salta=true;
		}
	}
	// This area plays patada and sets golpe; blocking belongs to presionobloquear.
	if(esbotoncubrir){
		if(!golpe && !animacaido){
		animacion.SetBool("patada",true);
		golpe=true;
		}
	}
	if(esbotoncaminar){
		animacion.SetBool("camina",true);
	}
	if(esbotonatras){
		animacion.SetBool("atras",true);
				if(x<-6){
				transform.position=new Vector3(-6f,transform.position.y,0);
				}
	}
	if(esbotonpatadabajo && !animacaido && !patadaabajo){
   animacion.SetBool("patadaabajo", true);
		patadaabajo=true;
	}
	if(esbotonbloquear){
		animacion.SetBool("cubrir",true);
		cubrir=true;
		cubrio=true;
	}
	// The punch is refused entirely while golpe is set.
	if(esbotonpuño && !animacaido && !golpe){
		animacion.SetBool("puño",true);
		animapatada=true;
	}
	// The special spawns 5 units above the fighter's height at the enemy's x, and especial follows
	// 1 s later.
	if(esbotonataquee && !animacaido && !golpe && !vaespecial){
		animacion.SetBool("especial",true);		
           especialki= Instantiate(especiales, new Vector3(xg,transform.position.y+5,0), poderbase.transform.rotation);
				vaespecial=true;
	}
	// kameja1 limits this to one projectile per 1 s tick; poderk needs a Rigidbody2D for the 500
	// push along +x.
	if(esbotonpoder && !animacaido && poderes>0 && !kameja1){
			animacion.SetBool("kameja",true);
			kameja1=true;
			kameja=true;
			kamejaki= Instantiate(kamejaes, new Vector3(transform.position.x,transform.position.y,0), poderbase.transform.rotation);
				poder1=Instantiate(poderk, new Vector3(transform.position.x+2,transform.position.y+3,0), poderbase.transform.rotation);
			poder1.rigidbody2D.AddForce(new Vector2(500,0));
			poderes--;
			barravidac.vida3-=50;
	}
	// Set even when no area was hit, so any press locks input until the next 0.2 s tick.
	tocada=true;
	}
		
	}
    }
}
