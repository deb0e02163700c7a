/*
 * Runs one fighter in a touch-controlled bout and writes its state into static flags and the
 * barravidac bar values. Every frame Update pins the height and steps its timers. While health is
 * positive and victoria is false, it also reads buttons through tocandopantalla and applies
 * pending hits. Button presses only raise Animator bools and flags, and the 0.2 second and
 * one-second resets in Update lower them. Start has to run before Update, because it caches every
 * collider, the enemy object named enemy4 and the Animator.
 */
using UnityEngine;

public class controlador51 : MonoBehaviour {

	private GameObject positionenemy;
	private GameObject poder1;
	private GameObject kamejaki;
	private GameObject especialki;
	private GameObject psespada;
	private GameObject psespada2;
	public static float x;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	public GameObject egolper;
	public GameObject egolperbase;
	public GameObject sespada;
	public GameObject sespada2;
	private GameObject egolpe;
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
	public static bool golpe;
	public static bool patadaabajo;
	private Animator animacion;
	private bool cubrir;
	public static bool salto;
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	public static bool caido;
	public static bool victoria;
	private float Tiempo3;
	public static bool golpesimple;
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
	public static bool kameja1;
	private bool tocada;
	private bool animapatada;
	private float tiempopatada;
	private bool animacaido;
	private float tiempocaido;
	private bool vaespecial;
	private float tiempoespe;
	public static bool salta;
	private float tiemposalta;
	private float tiempopoderes;
	public static int poderes = 5;
	private int vida = 1000 ;
	
	/// <summary>
	/// Resets health, charges and the barravidac bars for a new bout. The starting 1000 in vida is
	/// replaced by 256 here.
	/// </summary>
	void Start () {
		vida = 256;
		barravidac.vida3 = 256;
		poderes = 5;
		barravidac.vida2 = 0;
		barravidac.vida = 256;
		barravidac.vidadec = 556;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		presionoatras = botonatras.GetComponent<BoxCollider2D> ();
		presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D> ();
		presionopuño = botonpuño.GetComponent<BoxCollider2D> ();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D> ();
		presionopoder = botonpoder.GetComponent<BoxCollider2D> ();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D> ();
		positionenemy = GameObject.Find ("enemy4");
		animacion = GetComponent<Animator> ();
	    animacion.SetBool ("nuevo", true);
	}

	void Update () {

		transform.position = new Vector3 (transform.position.x, -0.79f, 0);

		// Every 4 seconds one charge comes back, up to 5, and barravidac.vida3 rises by 50, so at
		// 2 charges the next tick gives 3.
		tiempopoderes = tiempopoderes + 1 * Time.deltaTime;
		if (tiempopoderes > 4) {
			tiempopoderes = 0;
			if(poderes<5){
				poderes++;
				barravidac.vida3 = barravidac.vida3+50;
			}
		}
		
		// Clears salta on a fixed one-second beat, so a jump may be allowed again anywhere from
		// just after to one second after it began.
		tiemposalta = tiemposalta + 1 * Time.deltaTime;
		if (tiemposalta > 1) {
			tiemposalta=0;
			salta=false;
		}
		
		// especial is raised one second after the special press, and vaespecial keeps the button
		// locked until then.
		if (vaespecial) {
			tiempoespe = tiempoespe + 1 * Time.deltaTime;
			if(tiempoespe>1){
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		
		// While animacaido is true, for 1.5 seconds, the attack buttons in tocandopantalla are
		// ignored. Walking, stepping back, jumping and blocking still work.
		if (animacaido) {
			tiempocaido= tiempocaido + 1 * Time.deltaTime;
			if(tiempocaido>1.5){
				animacaido=false;
				tiempocaido=0;
			}
		}
		
		// The punch sets patadaabajo only after 0.5 seconds.
		if (animapatada) {
			tiempopatada = tiempopatada + 1 * Time.deltaTime;
			if(tiempopatada>0.5){
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			}
		}
		
		// Each 0.2 second window ends by destroying the hit spark if one is live, lowering every
		// action Animator bool, and clearing tocada so input is read again.
		Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
		if (Tiempo1 > 0.2) {
			if(!golpedestruido){
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			animacion.SetBool ("patada", false);
			animacion.SetBool ("evento", false);
			animacion.SetBool ("camina", false);
			animacion.SetBool ("brinca", false);
			animacion.SetBool ("atras", false);
			animacion.SetBool ("patadaabajo", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("golpeado", false);
			animacion.SetBool ("noqueado", false);
			tocada=false;
			Tiempo1=0;
		}
		// The push-back, input and damage below run only in this branch, so after a win or a
		// defeat none of them runs.
		if (vida > 0) {
			if(!victoria){
				x = transform.position.x;
				y = transform.position.y;
				xg = positionenemy.transform.position.x;
				dx = xg - x;
				
				// If the fighter is within half a unit of the enemy's x or past it, it is moved
				// back 0.5, so xg = 1 and x = 0.8 gives 0.3. Below -6 it is put at -5.
				if (x > xg - 0.5) {
					transform.position = new Vector3 (transform.position.x - 0.5f, transform.position.y, 0);
				}
				if (x < -6) {
					transform.position = new Vector3 (-5f, transform.position.y, 0);
				}
				
				tocandopantalla ();
				
				// Hits are held while cubrio is set and are dropped once the block times out.
				if (golpeadopoder && !cubrio) {
					animacion.SetBool ("golpeado", true);
					golpeadopoder = false;
					vida = vida - 40;
					barravidac.vida = barravidac.vida - 40;
				}
				
				// A knockdown costs 7 health and 7 on the bar, so the bar keeps step with the real
				// health.
				if (caido && !cubrio) {
					animacion.SetBool ("noqueado", true);
					animacaido = true;
					vida = vida - 7;
					barravidac.vida = barravidac.vida - 7;
					caido = false;
					if(!golpeefecto){
						egolpe = Instantiate(egolper, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				
				// A simple hit costs 3 health and 3 on the bar.
				if (golpesimple && !cubrio) {
					animacion.SetBool ("golpeado", true);
					vida = vida - 3;
					barravidac.vida = barravidac.vida - 3;
					caido = false;
					golpesimple=false;
					if(!golpeefecto){
						egolpe = Instantiate(egolper, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				
				Tiempo = Tiempo + 1 * Time.deltaTime;
				if (Tiempo >= 1) {
					Tiempo = 0;
					golpe = false;
					patadaabajo = false;
					cubrir = false;
					kameja1 = false;
					especial = false;
					cubrio = false;
					salto=false;
					golpesimple=false;
					golpeadopoder=false;
					caido=false;
				}
			} else {
				animacion.SetBool ("patada", false);
				animacion.SetBool ("evento", false);
				animacion.SetBool ("camina", false);
				animacion.SetBool ("brinca", false);
				animacion.SetBool ("atras", false);
				animacion.SetBool ("patadaabajo", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("kameja", false);
				animacion.SetBool ("golpeado", false);
				animacion.SetBool ("noqueado", false);
				animacion.SetBool ("win", true);
			}
			
		} else {
			// At zero health or below, the dazed pose is shown each frame and enemy51.victoria is
			// set. After more than 5 seconds, scene 2 in the build is loaded.
			animacion.SetBool ("patada", false);
			animacion.SetBool ("evento", false);
			animacion.SetBool ("camina", false);
			animacion.SetBool ("brinca", false);
			animacion.SetBool ("atras", false);
			animacion.SetBool ("patadaabajo", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("golpeado", false);
			animacion.SetBool ("noqueado", false);
			animacion.SetBool ("mareado", true);
			enemy51.victoria=true;
			Tiempo3 = Tiempo3 + 1 * Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(2);
			}
		}
	}
	
	/// <summary>
	/// Reads at most one press per 0.2 second window. tocada stays false, and the check repeats
	/// each frame, until a touch or click lands, and it then stays true until Update's cleanup.
	/// </summary>
	public void tocandopantalla(){
		if (!tocada) {
			var contadortouch=0;
			foreach(Touch touch in Input.touches){
				if(touch.phase!=TouchPhase.Ended && touch.phase!=TouchPhase.Canceled){
					contadortouch++;
				}
			}
			// A held touch counts every frame, a mouse click only in the frame it goes down.
			// Either way, the point tested is Input.mousePosition converted to world space.
			if(contadortouch>0 || Input.GetMouseButtonDown(0)){
				
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				bool esbotoncubrir = presionocubrir.OverlapPoint(touchPosition);
				bool esbotoncaminar = presionocaminar.OverlapPoint(touchPosition);
				bool esbotonatras = presionoatras.OverlapPoint(touchPosition);
				bool esbotonpatadabajo = presionopatadabajo.OverlapPoint (touchPosition);
				bool esbotonbloquear = presionobloquear.OverlapPoint (touchPosition);
				bool esbotonpuño = presionopuño.OverlapPoint (touchPosition);
				bool esbotonataquee = presionoataquee.OverlapPoint (touchPosition);
				bool esbotonpoder = presionopoder.OverlapPoint (touchPosition);
				bool esbotonenergia = presionoenergia.OverlapPoint (touchPosition);
				
				if (esbotonenergia && !salta) {
					animacion.SetBool ("brinca", true);
					salta=true;
				}
				
				// botoncubrir triggers the patada animation and golpe. golpe then locks this
				// button, the punch and the special until the one-second reset.
				if (esbotoncubrir && !golpe && !animacaido) {
					animacion.SetBool ("patada", true);
					golpe = true;
				}
				if (esbotoncaminar) {
					animacion.SetBool ("camina", true);
				}
				// x is the static read earlier this frame, before the push-back. A fighter at x =
				// -6.2 is first moved to -5 by Update and then set to -6 here.
				if (esbotonatras) {
					animacion.SetBool ("atras", true);
					if (x < -6f) {
						transform.position = new Vector3 (-6f, transform.position.y, 0); 
					}
				}
				if (esbotonpatadabajo && !animacaido && !patadaabajo) {
					animacion.SetBool ("patadaabajo", true);
					patadaabajo =true;
				}
				// One tap leaves cubrio true until the one-second reset, guarding for up to a
				// second.
				if (esbotonbloquear) {
					animacion.SetBool ("cubrir", true);
					cubrir=true;
					cubrio=true;
				}
				if (esbotonpuño && !animacaido && !golpe) {
					animacion.SetBool ("puño", true);
					animapatada=true;
				}
				// The special effect spawns at the enemy's x and 5 units above the fighter.
				if (esbotonataquee && !animacaido && !golpe && !vaespecial) {
					animacion.SetBool ("especial", true);
					especialki = Instantiate(especiales, new Vector3(xg,transform.position.y+5f,0), poderbase.transform.rotation);
					vaespecial=true;
				}
				// At most one use per reset period, since only the one-second reset clears
				// kameja1. The second object starts 2 units behind and 2 above and receives a +x
				// force of 500. Each use costs a charge and 50 of barravidac.vida3, so 1 charge
				// and a bar of 56 become 0 and 6, after which the button is ignored.
				if (esbotonpoder && !animacaido && poderes>0 && !kameja1) {
					animacion.SetBool ("kameja", true);
					kameja1=true;
					kameja=true;
					kamejaki = Instantiate(kamejaes, new Vector3(transform.position.x,transform.position.y,0), poderbase.transform.rotation);
					poder1 = Instantiate(poderk, new Vector3(transform.position.x-2f,transform.position.y+2f,0), poderbase.transform.rotation);
					poder1.GetComponent<Rigidbody2D>().AddForce(new Vector2(500f,0f));
					poderes--;
					barravidac.vida3 = barravidac.vida3-50;
				}
				// Marks the press as read only when one happened.
				tocada = true;
			}
		}
	}
}
