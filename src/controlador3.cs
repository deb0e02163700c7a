/*
 * Drives a touch-controlled fighter against the scene object named enemy3: each frame it reads
 * on-screen button presses, applies hits signalled through static flags, and keeps the shared bar
 * values in barravidac in step with its own vida and power charges. Update runs several
 * independent timers on Time.deltaTime: a 0.2 s tick that clears the action animator flags and
 * reopens input, a 1 s tick that clears the static action and hit flags, a 4 s power refill, and
 * one-shot delays for the special, the knockdown and the punch. Update calls tocandopantalla only
 * while vida is above zero and victoria is false, and calls it before the hit checks, so a block
 * pressed in a frame already shields that frame's hit. Once vida reaches zero or below it sets
 * enemy3.victoria and loads scene build index 2 after five seconds.
 */
using UnityEngine;

public class controlador3 : MonoBehaviour {

	/// <summary>
	/// Start overwrites this with 256 before Update first reads it, so the 1000 initializer has no
	/// effect at runtime.
	/// </summary>
	int vida=1000;
    /// <summary>
    /// Power charges, kept between 0 and 5 by this class: each poder use spends one and takes 50
    /// from barravidac.vida3, and the 4 s refill in Update gives one back with 50 while below 5.
    /// </summary>
    public static int poderes = 5;  
	GameObject positionenemy;
	GameObject poder1;
	GameObject kamejaki;
	GameObject especialki;
	GameObject psespada;
	GameObject psespada2;
	/// <summary>
	/// Copied from this fighter's position on every frame of the fighting branch of Update; after
	/// death or victoria they keep the last value.
	/// </summary>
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
	bool espadaefecto;
	/// <summary>
	/// Set by the kick area and cleared by the 1 s tick; while true it refuses another kick
	/// animation, the special and the punch animation.
	/// </summary>
	public static bool golpe=false;
	public static bool patadaabajo=false;
	Animator animacion;
	bool cubrir=false;
	public static bool salto=false;
	/// <summary>
	/// While true, all three hit flags are ignored. It is cleared on the same 1 s tick as those
	/// flags, so a hit raised during a block is discarded at that tick instead of being applied
	/// later.
	/// </summary>
	public static bool cubrio=false;
	/// <summary>
	/// Raised one second after the special input and lowered at the next 1 s tick, so it can stay
	/// true for anywhere from a frame to about a second.
	/// </summary>
	public static bool especial=false;
	/// <summary>
	/// Hit flag raised outside this class; when seen without a block it costs 30 vida. caido costs
	/// 9 and golpesimple costs 5.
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
	/// Pending punch follow-up; after 0.5 s it raises the static patadaabajo flag.
	/// </summary>
	bool animapatada=false;
	float tiempopatada=0;
	/// <summary>
	/// Knockdown lock of 1.5 s that refuses the kick animation, the downward kick, the punch, the
	/// special and the poder.
	/// </summary>
	bool animacaido=false;
	float tiempocaido=0;
	bool vaespecial=false;
	float tiempoespe=0;
	/// <summary>
	/// Jump lock shared through a static field; a free-running 1 s timer clears it, not landing.
	/// </summary>
	public static bool salta;
	float tiemposalta;
	float tiempopoderes;
	/// <summary>
	/// Resets both this fighter's vida and the static barravidac values, because static fields keep
	/// their old values across scene loads. It also caches every button's collider for the
	/// per-frame point tests.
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
		// A scene object named enemy3 must exist, because Update reads its x on every fighting
		// frame.
		positionenemy = GameObject.Find ("enemy3");
		animacion=GetComponent<Animator> ();
		animacion.SetBool("nuevo",true);
	}

	void Update () {                   
		// Pins y to -1.6 on every frame, so the fighter's transform only ever moves along x.
		transform.position=new Vector3(transform.position.x,-1.6f,0f);
		// The timer keeps running even when poderes is 5, so the first refill after a use can come
		// in under 4 s. Example: after two uses (5 to 3), two more ticks give back 5 and add 100
		// to vida3.
		tiempopoderes+=1*Time.deltaTime;
		if(tiempopoderes>4){
			tiempopoderes=0f;
			if(poderes<5){
				poderes+=1;
				barravidac.vida3+=50;
			}
		}
		// This timer is not started by the jump. A jump pressed 0.9 s into the cycle is unlocked
		// 0.1 s later.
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
		// 0.5 s after a punch this raises patadaabajo, which also refuses the downward kick until
		// the 1 s tick clears it. Because this block runs before input each frame, a punch's sword
		// effect is destroyed on the very next frame.
		if(animapatada){
		tiempopatada+=1*Time.deltaTime;
		if(tiempopatada>.5f){
			patadaabajo=true;
			tiempopatada=0;
			animapatada=false;
		}
			if(espadaefecto){
				Destroy(psespada);
				espadaefecto=false;
			}

		}
		// The action bools set between ticks are pulses that last at most 0.2 s. The nuevo, win
		// and mareado bools are not touched here.
		Tiempo1+=1*Time.deltaTime;
		if(Tiempo1>.2f){
			if(!golpedestruido){
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			if(espadaefecto){
				Destroy(psespada);
				espadaefecto=false;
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
			// Keeps the fighter at least 0.5 to the left of the enemy by pushing it back 0.5 on
			// each frame it is closer. With the enemy at x = 2 and the fighter at 1.7, it moves to
			// 1.2.
			if(x>xg-.5f){
				transform.position=new Vector3(transform.position.x-.5f,transform.position.y,0);
				}
				// Left wall: once past -6, the fighter is snapped to -5.
				if(x<-6){
				transform.position=new Vector3(-5f,transform.position.y,0);
				}
		tocandopantalla();		
			// Each hit subtracts the same amount from vida and barravidac.vida so the bar mirrors
			// vida, and the flag is cleared on use so one hit counts once.
			if(golpeadopoder && !cubrio){
                    animacion.SetBool("golpeado", true);
				golpeadopoder=false;
				vida=vida-30;
				barravidac.vida-=30;
				
			}
			
			// A knockdown also starts the animacaido lock. The hit effect spawns only when none is
			// live, and the 0.2 s tick destroys it.
			if(caido && (!cubrio)){
				animacion.SetBool("noqueado",true);
				animacaido=true;
				vida=vida-9;
				barravidac.vida-=9;
				caido=false;
				if(!golpeefecto){
					egolpe=Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
				
			}
			
			if(golpesimple && (!cubrio)){
             animacion.SetBool("golpeado", true);
				vida=vida-5;
				barravidac.vida-=5;
				caido=false;
				golpesimple=false;
				if(!golpeefecto){
					egolpe=Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
				
			}
	
			// This 1 s tick, separate from the others, clears all static action and hit flags at
			// once. That limits the kick (golpe), the downward kick and the poder (kameja1) to one
			// use per cycle.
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
		// Win pose only; movement, input and hits are no longer processed.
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
// Runs every frame after death, so Tiempo3 accumulates and the scene change fires once it passes 5
// s.
enemy3.victoria=true;
Tiempo3+=1*Time.deltaTime;
if(Tiempo3>5)
{
Application.LoadLevel(2);
}
//muerto 

}
	}
	/// <summary>
	/// Reads at most one press per 0.2 s window. A press counts when any touch is still active,
	/// meaning not Ended or Canceled, or when the mouse button went down this frame.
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
		  // The position is always taken from Input.mousePosition. Every collider is then tested
		  // against it independently, so overlapping areas fire together.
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
	// The presionocubrir area starts the patada animation and sets golpe; blocking is done by
	// presionobloquear.
	if(esbotoncubrir){
		if(!golpe && !animacaido){
		animacion.SetBool("patada",true);
		golpe=true;
		}
		// Attack effect is spawned once and destroyed on the next 0.2 s tick, or sooner by a punch.
		if(!espadaefecto){
			psespada=Instantiate(sespada,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
			espadaefecto=true;
		}
	}
	if(esbotoncaminar){
		animacion.SetBool("camina",true);
	}
	// Here the wall check uses x recorded earlier this frame and snaps the fighter to -6.
	if(esbotonatras){
		animacion.SetBool("atras",true);
				if(x<-6){
				transform.position=new Vector3(-6f,transform.position.y,0);
				}
	}
	if(esbotonpatadabajo && !animacaido && !patadaabajo){
   animacion.SetBool("patadaabajo", true);
		patadaabajo=true;
		if(!espadaefecto){
			psespada=Instantiate(sespada,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
			espadaefecto=true;
		}
	}
	// Update tests cubrio right after this method returns.
	if(esbotonbloquear){
		animacion.SetBool("cubrir",true);
		cubrir=true;
		cubrio=true;
	}
	// The punch animation and its follow-up need golpe to be clear, but the sword effect spawns
	// either way.
	if(esbotonpuño && !animacaido){
	if(!golpe)
	{
		animacion.SetBool("puño",true);
		animapatada=true;
	}
		if(!espadaefecto){
			psespada=Instantiate(sespada,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
			espadaefecto=true;
		}
	}
	// Spawns the effect at the enemy's x (xg) and starts the 1 s delay before especial is raised;
	// vaespecial refuses a second special meanwhile.
	if(esbotonataquee && !animacaido && !golpe && !vaespecial){
		animacion.SetBool("especial",true);		
           especialki= Instantiate(especiales, new Vector3(xg,transform.position.y,0), poderbase.transform.rotation);

				vaespecial=true;
	}
	// Even with charges left, kameja1 allows one projectile per 1 s tick. poderk must carry a
	// Rigidbody2D, since it is pushed with a force of 500 along +x.
	if(esbotonpoder && !animacaido && poderes>0 && !kameja1){
			animacion.SetBool("kameja",true);
			kameja1=true;
			kameja=true;
			kamejaki= Instantiate(kamejaes, new Vector3(transform.position.x,transform.position.y,0), poderbase.transform.rotation);
				poder1=Instantiate(poderk, new Vector3(transform.position.x+2,transform.position.y+2,0), poderbase.transform.rotation);
			poder1.rigidbody2D.AddForce(new Vector2(500,0));
			poderes--;
			barravidac.vida3-=50;
	}
	// Input is locked until the next 0.2 s tick once something was pressed.
	tocada=true;
	}
		
	}
    }
}
