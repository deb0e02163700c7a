/*
 * Runs a touch-driven fighter facing the object named golem. Each frame it fixes the height,
 * advances its timers, reads buttons through tocandopantalla and applies damage posted through
 * static flags. Public static fields carry position, power count, attack and hit flags and
 * victoria, letting other classes read and write this fighter's state. Input is accepted once per
 * 0.2 s window, and combat flags are cleared every second. At zero health it sets enemy72.victoria
 * and loads scene 2 after five seconds.
 */
using UnityEngine;

public class controlador72 : MonoBehaviour {
	/// <summary>
	/// Opponent found by name in Start. Used for push-back and for placing the special attack.
	/// </summary>
	GameObject positionenemy;
	/// <summary>
	/// Power shots, refilled up to 5. Being static, the count keeps its value across scene loads.
	/// </summary>
	public static int poderes=5;
	/// <summary>
	/// Start replaces this initializer with 256.
	/// </summary>
	int vida = 1000;
	
	GameObject poder1;
	
	GameObject kamejaki;
	GameObject especialki;
	
	
	GameObject psespada;
	GameObject psespada2;
	/// <summary>
	/// Published position, refreshed each frame while the fight is on.
	/// </summary>
	public static float x;
	public static float y;
	float xg;
	float dx;
	float Tiempo;
	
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
	/// Guards the single sword effect instance until the 0.2 s tick destroys it.
	/// </summary>
	bool espadaefecto = false;
	
	/// <summary>
	/// Kick flag. Refuses further kicks, the punch animation and the special until the one-second
	/// reset.
	/// </summary>
	public static bool golpe = false;
	public static bool patadaabajo = false;
	
	Animator animacion;
	
	bool cubrir = false;
	public static bool salto = false;
	public static bool cubrio = false;
	public static bool especial = false;
	public static bool golpeadopoder = false;
	public static bool kameja=false;
	
	public static bool caido=false;
	public static bool victoria = false;
	float Tiempo3;
	
	public static bool golpesimple =false;
	
	/// <summary>
	/// Pair guarding the hit effect: one prevents double spawns, the other prevents a double
	/// Destroy.
	/// </summary>
	bool golpeefecto = false;
	bool golpedestruido = false;
	float Tiempo1;
	public static bool kameja1=false;
	
	/// <summary>
	/// Input latch, cleared only by the 0.2 s tick.
	/// </summary>
	bool tocada = false;
	bool animapatada = false;
	float tiempopatada;
	
	/// <summary>
	/// 1.5 s knockdown lock that blocks most attack buttons.
	/// </summary>
	bool animacaido =false;
	float tiempocaido;
	
	/// <summary>
	/// 1 s special wind-up, after which especial is raised.
	/// </summary>
	bool vaespecial = false;
	float tiempoespe;
	
	/// <summary>
	/// Jump lock, cleared by a timer that runs regardless of when the jump began, so it lasts up to
	/// 1 s.
	/// </summary>
	public static bool salta = false;
	float tiemposalta;
	
	float tiempopoderes;
	/// <summary>
	/// Caches the buttons' BoxCollider2D components and finds golem. Every button needs a
	/// BoxCollider2D and golem must exist before Update runs.
	/// </summary>
	void Start () {
		vida = 256;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		presionoatras = botonatras.GetComponent <BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
		positionenemy = GameObject.Find ("golem");
		
		animacion = GetComponent<Animator>();
		
		animacion.SetBool("nuevo",true);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Holds y at -0.79 and z at 0 every frame.
		transform.position= new Vector3 (transform.position.x,-0.79f,0);
		
		
		
		
		// One power back every 4 s while below 5, with 50 added to vida3 to match the 50 spent per
		// shot.
		tiempopoderes += 1 * Time.deltaTime;
		if(tiempopoderes > 4){
			tiempopoderes = 0;
			
			if(poderes < 5){
				poderes++;
				barravidac.vida3+=50;
			}
		}
		
		
		tiemposalta += 1 * Time.deltaTime;
		if(tiemposalta > 1){
			tiemposalta = 0;
			salta = false;
		}
		
		if(vaespecial ){
			tiempoespe += 1 * Time.deltaTime;
			if(tiempoespe > 1){
				especial = true;
				vaespecial = false;
				tiempoespe = 0;
			}
		}
		
		if(animacaido){
			tiempocaido += 1 * Time.deltaTime;
			if(tiempocaido > 1.5){
				animacaido = false;
				tiempocaido = 0;
			}
		}
		
		// A punch raises patadaabajo 0.5 s later.
		if(animapatada){
			tiempopatada += 1 * Time.deltaTime;
			if(tiempopatada > 0.5){
				patadaabajo = true;
				tiempopatada = 0;
				animapatada = false;
			}
		}
		
		
		
		// 0.2 s tick: destroys the live hit and sword effects, drops all action bools so each
		// action shows for one window, and reopens input.
		Tiempo1 = Tiempo1 + 1*Time.deltaTime;
		if(Tiempo1 > 0.2f){
			if(!golpedestruido){
				Destroy (egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			if(espadaefecto){Destroy (psespada); espadaefecto=false;}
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
			tocada = false;
			Tiempo1 = 0;
		}
		
		if(vida>0){
			
			// victoria is only read here and shows the win pose once it is set.
			if(!victoria){
			x= this.transform.position.x;
			y=this.transform.position.y;
			// Too close to the opponent pushes the fighter back 0.5: with xg 3 and x 2.7, x
			// becomes 2.2.
			xg = positionenemy.transform.position.x;
			dx = xg -x;
			if(x>xg-0.5){
				this.transform.position= new Vector3 (this.transform.position.x-0.5f,this.transform.position.y,0);
			}
			
			// Past -6 snaps back to -5.
			if(x<-6){
				this.transform.position= new Vector3 (-5,this.transform.position.y,0);
			}
			
			
			
			// Input runs before damage, so a block pressed now protects against this frame's hits.
			tocandopantalla();
			
			// The hit flags are set from outside this class; while cubrio is set no damage is
			// taken and the flag stays pending until the reset drops it.
			if(golpeadopoder && !cubrio){
				animacion.SetBool("golpeado",true);
				golpeadopoder = false;
				// Power hit costs 35: 256 lasts seven hits (11 left) and falls to -24 on the
				// eighth.
				vida=vida-35;
				barravidac.vida-=35;
			}
			if(caido && !cubrio){
				animacion.SetBool("noqueado",true);
				// Knockdown: 12 damage, starts the 1.5 s lock, and spawns a hit effect if none is
				// live.
				animacaido = true;
				vida=vida-12;
				barravidac.vida-=12;
				caido=false;
				if(!golpeefecto){
					egolpe = Instantiate (egolper,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;}
			}
			
			if(golpesimple && !cubrio){
				animacion.SetBool("golpeado",true);
				// Simple hit costs 9. From 256, 28 hits leave 4, and the 29th drops health to -5.
				vida=vida-9;
				barravidac.vida-=9;
				caido=false;
				golpesimple = false;
				if(!golpeefecto){
					egolpe = Instantiate (egolper,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
			}
			
			
			
			
			// Once a second, wipes all attack, hit and block flags, so an unconsumed hit or a
			// block lasts at most 1 s.
			Tiempo = Tiempo + 1*Time.deltaTime;
			if(Tiempo>=1){
				Tiempo = 0;
				golpe=false;
				patadaabajo = false;
				cubrir = false;
				kameja1=false;
				especial=false;
				cubrio=false;
				salto = false;
				golpesimple = false;
				golpeadopoder = false;
				caido = false;
			}
			}
			else{
				// Win pose: all action bools off, 'win' on.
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
		}
		else{
			
			
			
			// Knocked out: clears the action bools, shows 'mareado' and sets enemy72.victoria.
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
			
			enemy72.victoria = true;
			
			// After 5 s, loads the scene at build index 2.
			Tiempo3 = Tiempo3 + 1*Time.deltaTime;
			
			if(Tiempo3 > 5){
				
				Application.LoadLevel(2);
			}
			
			
			
			
		}
		
	}
	
	
	
	
	/// <summary>
	/// Takes one button press per 0.2 s window. Active touches or a fresh mouse press count, and
	/// the point comes from Input.mousePosition through the main camera. Each button collider is
	/// tested separately, so overlapping buttons all act.
	/// </summary>
	public void tocandopantalla(){
		
		if(!tocada){
			int contadortouch = 0;
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended)
				{
					contadortouch ++;
				}
			}
			
			// going forward, you should use contadortouch instead of Input.touchCount
			
			if (contadortouch > 0 || Input.GetMouseButtonDown(0)){
				
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				
				
				bool esbotoncubrir = presionocubrir.OverlapPoint(touchPosition);
				bool esbotoncaminar = presionocaminar.OverlapPoint(touchPosition);
				bool esbotonatras = presionoatras.OverlapPoint(touchPosition);
				bool esbotonpatadabajo = presionopatadabajo.OverlapPoint(touchPosition);
				bool esbotonbloquear = presionobloquear.OverlapPoint(touchPosition);
				bool esbotonpuño = presionopuño.OverlapPoint(touchPosition);
				bool esbotonataquee = presionoataquee.OverlapPoint(touchPosition);
				bool esbotonpoder = presionopoder.OverlapPoint(touchPosition);
				bool esbotonenergia = presionoenergia.OverlapPoint(touchPosition);
				
				
				// Jump is allowed only while salta is clear.
				if(esbotonenergia && !salta){
					animacion.SetBool("brinca",true);
					salta = true;
				}
				
				
				// Starts 'patada' and sets golpe unless a kick is active or the fighter is down.
				// The sword effect spawns either way.
				if(esbotoncubrir){
					
					if(!golpe && !animacaido){
						animacion.SetBool("patada",true);
						golpe=true;}
					if(!espadaefecto){
						psespada = Instantiate (sespada,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;}
				}
				
				if(esbotoncaminar){
					
					animacion.SetBool("camina",true);
					
				}
				
				if(esbotonatras){
					
					animacion.SetBool("atras",true);
					// x is from before Update's clamp to -5, so here a fighter past -6 ends at -6.
					if(x<-6){
						this.transform.position= new Vector3 (-6,
						                                      this.transform.position.y,0);
					}
					
				}
				
				// Refused while patadaabajo is set by a previous kick or the punch follow-up.
				if(esbotonpatadabajo && !animacaido && !patadaabajo){
					animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
					if(!espadaefecto){
						psespada = Instantiate (sespada,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;}
				}
				
				// cubrio makes Update skip all damage until the one-second reset.
				if(esbotonbloquear){
					
					animacion.SetBool("cubrir",true);
					cubrir = true;
					cubrio = true;
					
				}
				
				// While golpe is set only the sword effect spawns.
				if(esbotonpuño && !animacaido){
					
					if(!golpe){
						animacion.SetBool("puño",true);
						animapatada = true;}
					
					if(!espadaefecto){
						psespada = Instantiate (sespada,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;}
					
				}
				
				if(esbotonataquee && !animacaido && !golpe && !vaespecial){
					
					animacion.SetBool("especial",true);
					
					// Special appears at the opponent's x, 2 above the fighter, and starts the 1 s
					// wind-up.
					especialki = Instantiate (especiales,new Vector3(xg,this.transform.position.y+2,
					                                                              0),poderbase.transform.rotation);
					vaespecial = true;
				}
				
				// Needs a stored power and kameja1 clear, which only the one-second reset does.
				if(esbotonpoder && !animacaido && poderes>0 && !kameja1){
					
					animacion.SetBool("kameja",true);
					kameja1=true;
					kameja=true;
					kamejaki = Instantiate (kamejaes,new Vector3(this.transform.position.x,this.transform.position.y,
					                                                          0),poderbase.transform.rotation);
					
					// Projectile spawns at the fighter's x, 2 higher, and is pushed along +x with
					// a force of 200. poderk needs a Rigidbody2D.
					poder1 = Instantiate (poderk,new Vector3(this.transform.position.x,this.transform.position.y+2,
					                                                      0),poderbase.transform.rotation);
					
					poder1.rigidbody2D.AddForce (new Vector2(200,0));
					
					
					poderes--;
					barravidac.vida3-=50;
				}
				
				// Set only after input is seen, so idle frames keep the window open.
				tocada = true;
			}
			
		}
	}
	
	
}
