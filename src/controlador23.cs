/*
 * Runs one touch-controlled fighter against the object named enemy, held at height -1.6. Timers in
 * Update refill charges, release the jump lock, fire the delayed special and kick flags and end
 * the knockdown lock. A fixed 0.2 s tick destroys effects, clears animator bools and re-arms
 * input. While vida is positive and victoria is unset, tocandopantalla maps a tap on a button
 * collider to animations, static flags and spawned prefabs. Static hit flags then cost 30, 10 or
 * 6, and a one-second reset clears the shared flags. At zero vida the fighter plays mareado, sets
 * enemy23.victoria and loads scene index 2 after five seconds.
 */
using UnityEngine;

public class controlador23 : MonoBehaviour {
	/// <summary>
	/// Start sets this to 256 before any Update runs. Damage comes off both this and
	/// barravidac.vida.
	/// </summary>
	private int vida = 1000;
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
	private bool espadaefecto;
	/// <summary>
	/// Being static, these flags outlive this object, are shared by every instance and can be set
	/// by other scripts. The one-second reset in Update clears most of them, but not kameja,
	/// victoria or poderes.
	/// </summary>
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
	public static int poderes = 5;
	public static bool golpesimple;
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
	public static bool kameja1;
	private  bool tocada;

	private bool animapatada;
	private float tiempopatada;
	private bool animacaido;
	private float tiempocaido;
	private bool vaespecial;
	private float tiempoespe;
	public static bool salta;
	private float tiemposalta;
	private float tiempopoderes;


	/// <summary>
	/// Statics persist across scene loads, hence this reset of charges and the barravidac figures.
	/// Update needs a GameObject named enemy and a BoxCollider2D on each button object, or it hits
	/// a null reference.
	/// </summary>
	void Start()
	{
		vida = 256;
		barravidac.vida3 = 256;
		poderes = 5;
		barravidac.vida2 = 0;
		barravidac.vida = 256;
		barravidac.vidadec = 556;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		presionoatras = botonatras.GetComponent<BoxCollider2D> ();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D> ();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D> ();
		presionopuño = botonpuño.GetComponent<BoxCollider2D> ();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D> ();
		presionopoder = botonpoder.GetComponent<BoxCollider2D> ();
		this.presionoenergia = botonenergia.GetComponent<BoxCollider2D> ();
		this.positionenemy = GameObject.Find ("enemy");


		animacion = GetComponent<Animator> ();
		animacion.SetBool ("nuevo", true);
	}

	void Update()
	{
		// The transform's height is overwritten every frame, so no vertical motion persists.
		transform.position = new Vector3 (transform.position.x, -1.6f, 0);



		// Refills one charge per 4 s while below 5, adding 50 to barravidac.vida3 each time. From
		// 1 charge, a full bar takes four ticks, or 16 s.
		this.tiempopoderes += 1f * Time.deltaTime;
		if (tiempopoderes > 4f) 
		{
			this.tiempopoderes = 0f;
			if (poderes < 5) 
			{
				poderes++;
				barravidac.vida3 += 50;
			}
		}

		this.tiemposalta += 1f * Time.deltaTime;
		if(tiemposalta > 1f)
		{
			this.tiemposalta = 0f;
			salta = false;
		}

		if (vaespecial) 
		{
			this.tiempoespe += 1f * Time.deltaTime;

			if (tiempoespe > 1f ) 
			{
				especial = true;
				this.vaespecial = false;
				this.tiempoespe = 0f;
			}

		}


		if (animacaido) 
		{
			this.tiempocaido += 1 * Time.deltaTime;
			if (tiempocaido > 1.5f) {
				animacaido = false;
				tiempocaido = 0f;
			}

		}
		if (animapatada) {
			this.tiempopatada += 1f * Time.deltaTime;
			if (tiempopatada > 0.5f) {
				patadaabajo = true;
				this.tiempopatada = 0f;
				this.animapatada = false;
			}

			// This runs every frame while a punch is pending, so any sword effect is destroyed on
			// the frame after it spawns. A punch's own effect therefore lasts one frame, not up to
			// 0.2 s.
			if (espadaefecto) {
				Destroy (psespada);
				espadaefecto = false;
			}
		}
		// Every 0.2 s this removes a pending hit effect and any sword effect, resets the
		// animator's action bools and clears tocada so the next tap is read.
		this.Tiempo1 = Tiempo1 + 1f * Time.deltaTime;

		if (Tiempo1 > 0.2f) 
		{
			if (!golpedestruido)
			{
				Destroy (egolpe);
				golpedestruido = true;
				golpeefecto = false;
			}
			if (espadaefecto) {
				Destroy (psespada);
				espadaefecto = false;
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


			this.tocada = false;

			Tiempo1 = 0f;
		}
		if (this.vida > 0) 
		{
			if (!victoria) {
				x = transform.position.x;
				y = transform.position.y;
				this.xg = positionenemy.transform.position.x;
				this.dx = this.xg - x;

				// Pushes the fighter back 0.5 per frame whenever it is within 0.5 of the enemy's
				// x. With the enemy at 0 and the fighter at -0.2, the fighter moves to -0.7.
				if (x > xg - 0.5f) {
					transform.position = new Vector3 (transform.position.x - 0.5f, transform.position.y, 0);
				}
				if (x < -6f) {
					transform.position = new Vector3 (-5, transform.position.y, 0);
				}
				// Input comes before the damage checks, so a block tapped this frame already
				// counts against this frame's hits.
				tocandopantalla ();
				// A hit flag raised while cubrio holds is left in place until the one-second reset
				// clears it along with cubrio, so it never lands. From 256, nine power hits of 30
				// leave vida at -14.
				if (golpeadopoder && !cubrio) {
					animacion.SetBool ("golpeado", true);
					golpeadopoder = false;
					vida = vida - 30;
					barravidac.vida -= 30;
				}
				// Costs 10 and starts the 1.5 s animacaido lock on attacks. The hit effect spawns
				// only when none is pending, 0.5 right and 2 up at z -6.
				if (caido && !cubrio) {
					animacion.SetBool ("noqueado", true);
					animacaido = true;
					vida = vida - 10;
					barravidac.vida -= 10;
					caido = false;

					if (!golpeefecto) {
						this.egolpe = Instantiate (egolper, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						this.golpeefecto = true;
						this.golpedestruido = false;

					}

				}
				if (golpesimple && !cubrio) {
					animacion.SetBool ("golpeado", true);
					vida = vida - 6;
					barravidac.vida -= 6;		
					caido = false;
					golpesimple = false;

					if (!golpeefecto) {						
						this.egolpe = Instantiate (egolper, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						this.golpeefecto = true;
						this.golpedestruido = false;
					}
				}

				// This runs after the damage checks, so a flag raised late in a window lives only
				// until the next boundary.
				this.Tiempo += 1f * Time.deltaTime;
				if (Tiempo >= 1f) {
					this.Tiempo = 0f;
					golpe = false;
					patadaabajo = false;
					cubrir = false;
					kameja1 = false;
					especial = false;
					cubrio = false;
					salto = false;
					golpesimple = false;
					golpeadopoder = false;
					caido = false;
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
			// Tiempo3 advances only here, so scene 2 loads about five seconds after vida first
			// reaches zero or below.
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
			enemy23.victoria = true;
			Tiempo3 += 1f* Time.deltaTime;
			if(Tiempo3 > 5)
				Application.LoadLevel (2);
		}


	}

	/// <summary>
	/// Input is accepted when any touch is still active or the mouse button went down this frame.
	/// One world point from Input.mousePosition is tested against every button collider, and each
	/// button that contains it acts, in this order.
	/// </summary>
	public void tocandopantalla()
	{
		// test touch count
		if (!tocada) 
		{
			int contadortouch = 0;
			foreach (Touch touch in Input.touches) 
			{
				if (touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended)
				{
					contadortouch++;
				}
			}


			if (contadortouch > 0 | Input.GetMouseButtonDown (0)) 
			{
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);

				bool esbotoncubrir = presionocubrir.OverlapPoint (touchPosition);
				bool esbotoncaminar = presionocaminar.OverlapPoint (touchPosition);
				bool esbotonatras = this.presionoatras.OverlapPoint (touchPosition);
				bool esbotonpatadabajo = this.presionopatadabajo.OverlapPoint (touchPosition);
				bool esbotonbloquear = this.presionobloquear.OverlapPoint (touchPosition);
				bool esbotonpuño = this.presionopuño.OverlapPoint (touchPosition);
				bool esbotonataquee = this.presionoataquee.OverlapPoint (touchPosition);
				bool esbotonpoder = this.presionopoder.OverlapPoint (touchPosition);
				bool esbotonenergia = this.presionoenergia.OverlapPoint (touchPosition);
				if (esbotonenergia && !controlador23.salta)
				{
					animacion.SetBool ("brinca", true);
					controlador23.salta = true;
				}

				// This collider plays patada and sets golpe. golpe then blocks a repeat, the punch
				// animation and the special until the one-second reset, though the sword effect
				// still spawns.
				if (esbotoncubrir)
				{
					if (!controlador23.golpe && !animacaido) {
						animacion.SetBool ("patada", true);
						controlador23.golpe = true;
					}
					if (!espadaefecto) {
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						espadaefecto = true;

					}
					
				}
				if (esbotoncaminar) 
				{
					animacion.SetBool ("camina", true);
				}

				// The static x predates Update's clamp to -5. At x = -6.4, Update moves the
				// fighter to -5 and this line sets it to -6.
				if (esbotonatras)
				{
					animacion.SetBool ("atras", true);


					if (x < -6f) {
						transform.position = new Vector3 (-6, transform.position.y, 0);
					}
				}

				// patadaabajo is also raised 0.5 s after a punch, which blocks this kick until the
				// one-second reset.
				if (esbotonpatadabajo && !animacaido && !patadaabajo)
				{
					animacion.SetBool ("patadaabajo", true);
					controlador23.patadaabajo = true;


					if (!espadaefecto) {
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						espadaefecto = true;
					
					}
				}
				if (esbotonbloquear)
				{
					animacion.SetBool ("cubrir", true);
					cubrir = true;
					cubrio = true;
				}
				// When golpe is set, the punch spawns the sword effect but starts no animation and
				// no delayed kick flag.
				if (esbotonpuño && !animacaido)
				{
					if (!golpe) {
						animacion.SetBool ("puño", true);
						animapatada = true;
					}

					if (!espadaefecto) {
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						espadaefecto = true;

					}
				}

				// The especiales prefab spawns 5 above the enemy's x at once. vaespecial blocks
				// another special until especial is set one second later.
				if (esbotonataquee && !animacaido && !golpe && !vaespecial)
				{
					animacion.SetBool ("especial", true);
					especialki = Instantiate (especiales, new Vector3 (this.xg , this.transform.position.y + 5f , 0) , poderbase.transform.rotation);
					this.vaespecial = true;
				}
				// Like the charge regen cap, this check requires poderes above 0, so the count and
				// the power bar cannot go below zero.
				if (esbotonpoder && !animacaido && poderes > 0 && !kameja1)
				{
					animacion.SetBool ("kameja", true);
					kameja1 = true;
					kameja = true;
					kamejaki = Instantiate (kamejaes, new Vector3 (transform.position.x, transform.position.y, 0), poderbase.transform.rotation);
					poder1 = Instantiate (poderk, new Vector3 (transform.position.x + 2, transform.position.y + 2, 0), poderbase.transform.rotation);
					poder1.rigidbody2D.AddForce (new Vector2 (500, 0));
					poderes--;
					barravidac.vida3 -= 50;
				}


				// Set once a tap is read, so a held touch is read at most once per 0.2 s window.
				tocada = true;
			}
		}
	}

}
