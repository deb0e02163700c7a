/*
 * Runs a touch-controlled fighter. Each frame it keeps the character at a fixed height, advances
 * several timers, reads on-screen button presses through tocandopantalla, applies damage posted
 * through static flags, and switches to a win or knocked-out pose. Public static fields (x, y,
 * poderes, the attack and hit flags, victoria) are shared state, so other classes can read this
 * fighter's position and post hits into it. Input is read at most once per 0.2 s window, and
 * combat flags are cleared every second. When health reaches zero, enemy71 is told it won, and
 * scene 2 loads after five seconds.
 */
using UnityEngine;

public class controlador71 : MonoBehaviour {
	/// <summary>
	/// Opponent found by name in Start. Its x drives the push-back and where the special attack
	/// appears.
	/// </summary>
	GameObject positionenemy;
	/// <summary>
	/// Stored power shots, refilled in Update up to 5. Because it is static, it outlives this
	/// instance and keeps its value across scene loads.
	/// </summary>
	public static int poderes=5;
	/// <summary>
	/// Health. Start overwrites this initializer with 256, so every fight begins at 256.
	/// </summary>
	int vida = 1000;
	
	GameObject poder1;
	
	GameObject kamejaki;
	GameObject especialki;
	
	
	GameObject psespada;
	GameObject psespada2;
	/// <summary>
	/// Position published each frame while the fight is on, for other classes to read.
	/// </summary>
	public static float x;
	public static float y;
	float xg;
	float dx;
	/// <summary>
	/// Seconds since the combat flags were last cleared. It wraps at 1.
	/// </summary>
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
	/// True while a sword effect exists, so only one is spawned at a time. The 0.2 s tick destroys
	/// it.
	/// </summary>
	bool espadaefecto = false;
	
	/// <summary>
	/// Set by the kick button and cleared by the one-second reset. While it is set, kick, punch
	/// animation and special are refused.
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
	/// <summary>
	/// Seconds spent knocked out. Scene 2 loads once it passes 5.
	/// </summary>
	float Tiempo3;

	public static bool golpesimple =false;

	/// <summary>
	/// golpeefecto prevents a second hit effect while one is live. golpedestruido prevents the 0.2
	/// s tick from destroying the same one twice.
	/// </summary>
	bool golpeefecto = false;
	bool golpedestruido = false;
	float Tiempo1;
	public static bool kameja1=false;
	
	/// <summary>
	/// Latched once an input is handled. tocandopantalla ignores touches until the 0.2 s tick
	/// clears it.
	/// </summary>
	bool tocada = false;
	/// <summary>
	/// Punch follow-up: 0.5 s after a punch, patadaabajo is raised.
	/// </summary>
	bool animapatada = false;
	float tiempopatada;

	/// <summary>
	/// Knockdown lock lasting 1.5 s. It blocks the kick animation, the downward kick, punch,
	/// special and power.
	/// </summary>
	bool animacaido =false;
	float tiempocaido;

	/// <summary>
	/// Special wind-up. especial becomes true 1 s after launch, and no new special can start
	/// meanwhile.
	/// </summary>
	bool vaespecial = false;
	float tiempoespe;

	/// <summary>
	/// Jump lock. A free-running one-second timer clears it, so the lock lasts anywhere from almost
	/// nothing up to 1 s.
	/// </summary>
	public static bool salta = false;
	float tiemposalta;

	float tiempopoderes;
	/// <summary>
	/// Caches each on-screen button's BoxCollider2D for the hit tests in tocandopantalla, finds the
	/// object named vampiro, and starts the 'nuevo' animation. Every button field must be assigned
	/// and carry a BoxCollider2D, and the opponent must exist, before Update runs.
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
		positionenemy = GameObject.Find ("vampiro");
		
		animacion = GetComponent<Animator>();
		
		animacion.SetBool("nuevo",true);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {

		// Pins y to -1.64 and z to 0 every frame, so nothing can move the fighter vertically.
		transform.position= new Vector3 (transform.position.x,-1.64f,0);
		
		
			
			
			// Adds one power every 4 s while below 5. From 3 powers it takes about 8 s to reach 5.
			// vida3 gains 50 per power, mirroring the 50 removed when one is spent.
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

			// Turns a punch into the patadaabajo flag after 0.5 s. The one-second reset clears
			// that flag again.
			if(animapatada){
				tiempopatada += 1 * Time.deltaTime;
				if(tiempopatada > 0.5){
					patadaabajo = true;
					tiempopatada = 0;
					animapatada = false;
				}
			}
			
			
			
			// Every 0.2 s this removes the live hit and sword effects and drops all action bools
			// on the animator, so a triggered action plays for at most one window. It also reopens
			// input by clearing tocada.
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
			
			// Above 0 health: normal play, or the win pose if victoria was set. This class only
			// reads victoria.
			if(vida>0){
				
				if(!victoria){
					x= this.transform.position.x;
					y=this.transform.position.y;
					// Opponent x. If the fighter is within 0.5 of it, it is pushed back 0.5: with
					// xg 2 and x 1.8, the fighter moves to 1.3.
					xg = positionenemy.transform.position.x;
					dx = xg -x;
					if(x>xg-0.5){
						this.transform.position= new Vector3 (this.transform.position.x-0.5f,this.transform.position.y,0);
					}
					
					// Left bound: any x past -6 snaps to -5.
					if(x<-6){
						this.transform.position= new Vector3 (-5,this.transform.position.y,0);
					}
				

					
					// Input is read before damage, so a block pressed this frame sets cubrio in
					// time to stop this frame's hits.
					tocandopantalla();
					
					// The static hit flags are set from outside this class; blocking (cubrio)
					// skips the damage, and the flag then stays set until the reset drops it.
					if(golpeadopoder && !cubrio){
						animacion.SetBool("golpeado",true);
						golpeadopoder = false;
						// A power hit costs 35. From 256, seven hits leave 11, and the eighth
						// drops health to -24.
						vida=vida-35;
						barravidac.vida-=35;
					}
					// A knockdown costs 12 and starts the 1.5 s animacaido lock. A hit effect
					// spawns only if none is live.
					if(caido && !cubrio){
						animacion.SetBool("noqueado",true);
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
						// A simple hit costs 8. From 256, exactly 32 hits reach 0, which fails the
						// vida>0 check.
						vida=vida-8;
						barravidac.vida-=8;
						caido=false;
						golpesimple = false;
						if(!golpeefecto){
							egolpe = Instantiate (egolper,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
							golpeefecto=true;
							golpedestruido=false;
						}
					}




					// Once per second, clears every attack, hit and block flag, including those
					// other classes set. An unconsumed hit or a block therefore lasts at most 1 s.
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
					// Victory pose: clears every action bool and sets 'win'.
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
				
				
				
				// At 0 or below: every action bool is cleared, 'mareado' is shown and
				// enemy71.victoria is set.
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
				
				enemy71.victoria = true;

				// After 5 s in this state, loads the scene at build index 2.
				Tiempo3 = Tiempo3 + 1*Time.deltaTime;

				if(Tiempo3 > 5){

					Application.LoadLevel(2);
				}


				
				
			}
		
		}
		
	
	
	
	/// <summary>
	/// Handles one button press per 0.2 s window. A press counts when any touch is neither ended
	/// nor canceled, or when the mouse button went down this frame. The tested point comes from
	/// Input.mousePosition converted through the main camera. Each button is tested independently,
	/// so a point inside overlapping colliders fires all of them.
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
				
				// The Vector3 from the camera is narrowed to x,y for the 2D overlap tests.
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


				// Jump is refused while salta is set, i.e. until the one-second jump timer next
				// clears it.
				if(esbotonenergia && !salta){
					animacion.SetBool("brinca",true);
					salta = true;
				}

				
				// This button plays 'patada' and sets golpe unless a kick is active or the fighter
				// is down. The sword effect spawns even when the kick is refused.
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
					// x was captured before Update's own clamp, so a fighter past -6 ends this
					// frame at -6 rather than -5.
					if(x<-6){
					this.transform.position= new Vector3 (-6,
					                                       this.transform.position.y,0);
					}
					
				}
				
				// The downward kick is refused while patadaabajo is set, whether it was set here
				// or by the punch follow-up.
				if(esbotonpatadabajo && !animacaido && !patadaabajo){
					animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
					if(!espadaefecto){
						psespada = Instantiate (sespada,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;}
				}
				
				// Sets cubrio, which the damage checks in Update read. It stays set until the
				// one-second reset.
				if(esbotonbloquear){
					
					animacion.SetBool("cubrir",true);
					cubrir = true;
					cubrio = true;
					
				}
				
				// While golpe is set the punch animation is skipped, but the sword effect can
				// still spawn.
				if(esbotonpuño && !animacaido){
					
					if(!golpe){
					animacion.SetBool("puño",true);
						animapatada = true;}

					if(!espadaefecto){
						psespada = Instantiate (sespada,new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;}

				}
				
				// Spawns the special effect at the opponent's x and the fighter's y, then starts
				// the 1 s wind-up.
				if(esbotonataquee && !animacaido && !golpe && !vaespecial){
					
					animacion.SetBool("especial",true);

					especialki = Instantiate (especiales,new Vector3(xg,this.transform.position.y,
					                                                              0),poderbase.transform.rotation);
					vaespecial = true;
				}
				
				// Needs a stored power and no shot since the last one-second reset, because
				// kameja1 is only cleared there.
				if(esbotonpoder && !animacaido && poderes>0 && !kameja1){
					
					animacion.SetBool("kameja",true);
					kameja1=true;
					kameja=true;
					kamejaki = Instantiate (kamejaes,new Vector3(this.transform.position.x,this.transform.position.y,
					                                                          0),poderbase.transform.rotation);

					// The projectile starts 4 left of and 2 above the fighter, then is pushed
					// along +x with a force of 200. poderk needs a Rigidbody2D.
					poder1 = Instantiate (poderk,new Vector3(this.transform.position.x-4,this.transform.position.y+2,
					                                                      0),poderbase.transform.rotation);

					poder1.rigidbody2D.AddForce (new Vector2(200,0));


					poderes--;
					barravidac.vida3-=50;
				}
				
				// Only set once input is seen, so idle frames leave the window open.
				tocada = true;
			}
			
		}
		}

		
}
