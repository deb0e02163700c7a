/*
 * Controls a player fighter through on-screen buttons, its settings matching a separate stage.
 * Update fixes height at -1.6, ticks the charge, jump, special, knockdown and punch timers, then,
 * while health remains and no win is flagged, keeps distance from "enemy3", reads a press through
 * tocandopantalla and applies incoming damage. Damage, guard and action flags are public statics
 * that a 1 s reset clears together. Incoming hits cost 30, 10 and 7. A separate 0.2 s pass
 * destroys effects, clears animator bools and reopens input. At zero health it flags
 * enemy33.victoria and loads scene 2 after 5 s.
 */
using UnityEngine;
public class controlador33 : MonoBehaviour {
	//botones
	public GameObject botonenergia;
	//efectospoderes
	public GameObject especiales;
	public GameObject kamejaes;
	//juego
	GameObject positionenemy;
	GameObject poder1;
	GameObject kamejaki;
	GameObject especialki;
	/// <summary>
	/// Jump lock cleared by the free-running tiemposalta timer, so it may last anywhere up to about
	/// one second.
	/// </summary>
	public static bool salta;
	/// <summary>
	/// Static position copies, updated each frame only while alive and not victorious.
	/// </summary>
	public static float x;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	private float Tiempo3;
	public GameObject egolper;
	public GameObject egolperbase;
	public GameObject sespada;
	public GameObject sespada2;
	GameObject psespada;
	GameObject psespada2;
	GameObject egolpe;
	public GameObject balla;
	private bool espadaefecto;
	/// <summary>
	/// The starting value 1000 is replaced by 256 in Start.
	/// </summary>
	private int vida=1000;
	//botones
	public GameObject botoncubrir;
	public GameObject botoncaminar;
	public GameObject botonatras;
	public GameObject bpatadaabajo;
	public GameObject botonbloquear;
	public GameObject botonpuño;
	public GameObject botonataquee;
	public GameObject botonpoder;
	private BoxCollider2D presionoenergia;
	private BoxCollider2D presionocubrir;
	private BoxCollider2D presionocaminar;
	private BoxCollider2D presionosaltar;
	private BoxCollider2D presionoatras;
	private BoxCollider2D presionopatadabajo;
	private BoxCollider2D presionobloquear;
	private BoxCollider2D presionopuño;
	private BoxCollider2D presionoataquee;
	private BoxCollider2D presionopoder;
	/// <summary>
	/// Raised by the esbotoncubrir press. It blocks that animation, the punch animation and the
	/// special until the 1 s reset.
	/// </summary>
	public static bool golpe;
	public static bool patadaabajo;
	//animaciones
	private Animator animacion;
	private bool cubrir;
	public static bool salto;
	/// <summary>
	/// While set, all three damage branches in Update are skipped.
	/// </summary>
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	public static bool caido;
	public static bool victoria;
	public static bool golpesimple;
	/// <summary>
	/// Power charges. The regeneration never raises the count past 5, and each power shot spends
	/// one.
	/// </summary>
	public static int poderes=5;
	//efectos poderes
	public GameObject poderk;
	public GameObject poderbase;
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
	//kamehameha
	public static bool kameja1;
	/// <summary>
	/// Input gate. After a handled press it stays true until the 0.2 s cleanup.
	/// </summary>
	private bool tocada;
	//animacion patada
	private bool animapatada;
	private float tiempopatada;
	private bool animacaido;
	private float tiempocaido;
	private bool vaespecial;
	private float tiempoespe;
	private float tiemposalta;
	private float tiempopoderes;
	// Use this for initialization
	void Start () {
		//declarando barra de vida
		vida = 256;
		barravidac.vida3 = 256;
		poderes = 5;
		barravidac.vida2 = 0;
		barravidac.vida = 256;
		barravidac.vidadec = 556;
		//*********asignacion de los boton
		presionocubrir=botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		//controlador
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
		// This opponent must exist when Start runs, since Update reads its position every frame.
		positionenemy = GameObject.Find("enemy3");
		animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
	}
	// Update is called once per frame
	void Update () {
		// Resets y to -1.6 and z to 0 each frame, undoing any vertical movement applied elsewhere.
		transform.position=new Vector3(transform.position.x,-1.6f,0);
		tiempopoderes =tiempopoderes+1* Time.deltaTime;
		// Example: poderes 4 becomes 5 after just over 4 s and vida3 gains 50. At 5 the tick only
		// resets the timer.
		if (tiempopoderes>4){
					tiempopoderes=0;
					
					if (poderes<5)
					{
						poderes++;
						barravidac.vida3=barravidac.vida3+50;
						
					}
			}
		//caer de espadaso
		tiemposalta =tiemposalta+1* Time.deltaTime;
		if (tiemposalta>1)
		{
		tiemposalta=0;
		salta=false;
		}
		
		//animacion especial poder
				if (vaespecial){
					tiempoespe =tiempoespe+1* Time.deltaTime;
					if (tiempoespe>1){
					especial=true;
					vaespecial=false;
					tiempoespe=0;
					}
			
			
			}
		//animacion caido y levantado
			if (animacaido)
			{
				tiempocaido =tiempocaido+1* Time.deltaTime;
				if (tiempocaido>1.5f){
					animacaido=false;
					tiempocaido=0;
				}
			
			}

//animacion patada	
			if (animapatada)
			{
				tiempopatada =tiempopatada+1* Time.deltaTime;
				if (tiempopatada>.5f){
					patadaabajo=true;
					tiempopatada=0;
					animapatada=false;
					
					}
				// In this stage the sword effect is removed while a punch is pending, and otherwise in
				// the 0.2 s cleanup.
				if (espadaefecto)
				{
					Destroy(psespada);
					espadaefecto=false;
				}
			
			}
//trato de destruir el efecto del golpe
		
			Tiempo1 =Tiempo1 + 1 * Time.deltaTime;
			if (Tiempo1 > .2f){
				// Destroys the hit effect only once per spawn, and clearing golpeefecto allows a
				// new one.
				if (!golpedestruido)
				{
					Destroy(egolpe);
					golpedestruido=true;
					golpeefecto=false;
				}
				if (espadaefecto)
				{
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

		// With health at 0 or below, only the defeat branch runs.
		if (vida >0)
		{
		
		if (!victoria)
		{
		x=transform.position.x;
		y=transform.position.y;
		xg=positionenemy.transform.position.x;
		dx=xg-x;
		
		// Backs off 0.5 when closer than 0.5 to the opponent. Example: xg 3 and x 2.8 gives 2.8 >
		// 2.5, so x becomes 2.3.
		if (x > xg-.5f)
		{
				
			transform.position = new Vector3(transform.position.x-.5f,transform.position.y,0);
		} 
		// A position below -6 is moved to -5.
		if (x<-6)
		{
			transform.position = new Vector3(-5,transform.position.y,0);
		
		}
		
		//botones de tocar la pantalla
		
		tocandopantalla();
		
		//--------------recibiendo impacto del poder kamehameha
		if (golpeadopoder && !cubrio)
		{
				animacion.SetBool("golpeado",true);
				golpeadopoder=false;
				vida=vida-30;
				barravidac.vida=barravidac.vida-30;
				
		}
		// A knockdown costs 10, starts the 1.5 s animacaido window and spawns a single hit effect
		// if none is active.
		if (caido && !cubrio)
		{
				animacion.SetBool("noqueado",true);
				animacaido=true;
				vida=vida-10;
				barravidac.vida=barravidac.vida-10;
				caido=false; 
					if (!golpeefecto){
						egolpe = Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
		
		}
		// A simple hit costs 7 and clears caido, so a knockdown requested after this branch in the
		// same frame is dropped.
		if (golpesimple && !cubrio)
		{
				animacion.SetBool("golpeado",true);
				vida=vida-7;
				barravidac.vida=barravidac.vida-7;
				caido=false;
				golpesimple=false;
					if (!golpeefecto){
						egolpe = Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
		
		}
		//golpeado
		//finimpacto poder kamehameha
	
		Tiempo =Tiempo + 1 * Time.deltaTime;
		if (Tiempo >= 1){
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
	//finpresiona pantalla	
		}
		else
		{
			// Once victoria is set, only the win animation plays.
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
		else
		{
			// Defeat: the dizzy animation plays, enemy33.victoria is set every frame, and scene
			// index 2 loads once Tiempo3 passes 5 s.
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
				enemy33.victoria=true;
				
				Tiempo3 =Tiempo3 + 1 * Time.deltaTime;
		if (Tiempo3 > 5){
			Application.LoadLevel(2);
		}
		}
	}
	//fintodoslosbotones

	public void tocandopantalla(){
		if (!tocada){
		int contadortouch= 0;
		foreach (Touch touch in Input.touches)
		{
  			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
 			{
     			contadortouch=contadortouch+1;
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
			//agregue botn de poder
			bool esbotonenergia=presionoenergia.OverlapPoint(touchPosition);
			//brinca
			if (esbotonenergia && !salta){
					
					animacion.SetBool("brinca",true);
					salta=true;
					
				}
			if (esbotoncubrir){
				
					if (!golpe && !animacaido){
						animacion.SetBool("patada",true);
						golpe=true;
					}
					// Only one sword effect exists at a time. It is destroyed by the next cleanup,
					// or sooner while a punch is pending.
					if (!espadaefecto){
						psespada = Instantiate(sespada,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;
						}
				
			}
			if (esbotoncaminar){
			
					animacion.SetBool("camina",true);
				
			
			}
	
			if (esbotonatras){
			animacion.SetBool("atras",true);
			// Compares the x read earlier this frame, before any left-bound move made in Update.
			if (x<-6)
		{
			transform.position = new Vector3(-6,transform.position.y,0);
		
		}
			
			}
			if (esbotonpatadabajo && !animacaido && !patadaabajo){
					animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
					if (!espadaefecto){
						psespada = Instantiate(sespada,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;
						}
				
			}
			if (esbotonbloquear){
					animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
			}
			// The sword effect spawns even when golpe stops the punch animation.
			if (esbotonpuño && !animacaido){
						if (!golpe){
						animacion.SetBool("puño",true);
						animapatada=true;}
						if (!espadaefecto){
						psespada = Instantiate(sespada,new Vector3(transform.position.x+.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
						espadaefecto=true;
						}
				
			}
	//poder especial
			if (esbotonataquee && !animacaido && !golpe && !vaespecial){
				 
					animacion.SetBool("especial",true);
					especialki = Instantiate(especiales,new Vector3(xg,transform.position.y+5,0),poderbase.transform.rotation);
					//las estrellas caen
					vaespecial=true;
					
					
			}	
	//poder normal
			if (esbotonpoder && !animacaido && poderes >0){
					// One shot per 1 s reset. The projectile starts 2 right and 2 up with a 500
					// push to the right. Example: poderes 2 becomes 1 and vida3 drops by 50.
					if (!kameja1){
					animacion.SetBool("kameja",true);
					kameja1=true;
					kameja=true;
					kamejaki = Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
					poder1 = Instantiate(poderk,new Vector3(transform.position.x+2,transform.position.y+2,0),poderbase.transform.rotation);
					poder1.rigidbody2D.AddForce(new Vector2(500,0));
					poderes-=1;
					barravidac.vida3=barravidac.vida3-50;
					}
				
			}	
			
			// Set only when a press was detected. Frames without input leave the gate open.
			tocada=true;
		}
		}
	}
}
