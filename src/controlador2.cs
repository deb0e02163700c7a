/*
 * Drives the player fighter in this level each frame. It pins the fighter to y -0.79, runs several
 * timers, reads at most one tap per 0.2 s against nine button colliders, and turns static hit
 * flags into damage. The flags golpeadopoder, caido and golpesimple are only read and cleared
 * here. Unless cubrio is set, they take 25, 9 or 5 off both the private vida and barravidac.vida.
 * The statics x, y, golpe, patadaabajo, especial and kameja expose the player's position and
 * actions to other scripts. When vida reaches zero it sets enemy2.victoria and loads level 2 five
 * seconds later.
 */
using UnityEngine;

public class controlador2 : MonoBehaviour {
	/// <summary>
	/// Start overwrites this with 256, the same value it gives barravidac.vida, so both counters
	/// fall in step.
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
	/// <summary>
	/// These are the shots left, from 0 to 5. Each shot takes 50 off barravidac.vida3 and each
	/// refill adds 50 back, so vida3 goes from 256 with all five shots to 6 with none.
	/// </summary>
	public static int poderes = 5;
	public static bool golpesimple;
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
	/// <summary>
	/// This allows only one shot until the 1 s reset in Update clears it.
	/// </summary>
	public static bool kameja1 = false;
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


	void Start()
	{
		// Start resets the shared bar values so that each new fight starts with full life and
		// power bars and an empty vida2.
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
		// Update reads this object's x every frame, so an object named "enemy2" must exist before
		// Start runs.
		this.positionenemy = GameObject.Find ("enemy2");



		animacion = GetComponent<Animator> ();
		animacion.SetBool ("nuevo", true);
	}

	void Update()
	{
		// The height is forced back to -0.79 each frame, the same height Nivel places the fighters
		// at.
		transform.position = new Vector3 (transform.position.x, -0.79f, 0);

		this.tiempopoderes += 1f * Time.deltaTime;
		// One shot is refilled every 4 s, up to 5, so going from 2 shots to 5 takes 12 s.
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
		// salta is cleared on a fixed 1 s cycle, not 1 s after the jump, so the jump lock lasts
		// anywhere from 0 to 1 s.
		if(tiemposalta > 1f)
		{
			this.tiemposalta = 0f;
			salta = false;
		}

		// especial becomes true 1 s after the ataquee button, and the 1 s reset below clears it
		// again.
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


		// For 1.5 s after a knockdown, animacaido blocks the kick, down-kick, punch, special and
		// shot.
		if (animacaido) 
		{
			this.tiempocaido += 1 * Time.deltaTime;
			if (tiempocaido > 1.5f) {
				animacaido = false;
				tiempocaido = 0f;
			}

		}
		// A punch raises patadaabajo 0.5 s after the button press.
		if (animapatada) 
		{
			this.tiempopatada += 1f * Time.deltaTime;
			if (tiempopatada > 0.5f) {
				patadaabajo = true;
				this.tiempopatada = 0f;
				this.animapatada = false;
			}
		}
		this.Tiempo1 = Tiempo1 + 1f * Time.deltaTime;

		// Every 0.2 s the hit and sword effects are destroyed, every animation bool is cleared and
		// tocada is reset. That is why each action shows for at most one 0.2 s window and why a
		// new tap can then be read.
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

				// This keeps the player at least 0.5 left of the enemy. With the player at 3.8 and
				// the enemy at 4, the player is pushed back to 3.3.
				if (x > xg - 0.5f) {
					transform.position = new Vector3 (transform.position.x - 0.5f, transform.position.y, 0);
				}
				// Going past -6 on the left snaps the player to -5.
				if (x < -6f) {
					transform.position = new Vector3 (-5, transform.position.y, 0);
				}
				tocandopantalla ();

				if (golpeadopoder && !cubrio) {
					animacion.SetBool ("golpeado", true);
					golpeadopoder = false;
					vida = vida - 25;
					barravidac.vida -= 25;
				}
				if (caido && !cubrio) {
					animacion.SetBool ("noqueado", true);
					animacaido = true;
					vida = vida - 9;
					barravidac.vida -= 9;
					caido = false;

					// golpeefecto limits the hit effect to one at a time until the 0.2 s tick
					// destroys it.
					if (!golpeefecto) {
						this.egolpe = Instantiate (egolper, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						this.golpeefecto = true;
						this.golpedestruido = false;

					}

				}


				if (golpesimple && !cubrio) {
					animacion.SetBool ("golpeado", true);
					vida = vida - 5;
					barravidac.vida -= 5;		
					caido = false;
					golpesimple = false;

					if (!golpeefecto) {						
						this.egolpe = Instantiate (egolper, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						this.golpeefecto = true;
						this.golpedestruido = false;
					}
				}

				this.Tiempo += 1f * Time.deltaTime;
				// Once a second all action and hit flags are cleared, including the statics other
				// scripts read. A flag set just before this tick therefore lives only briefly.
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
			// Losing hands victory to the enemy script and starts a 5 s countdown.
			enemy2.victoria = true;
			Tiempo3 += 1f* Time.deltaTime;
			if(Tiempo3 > 5)
				Application.LoadLevel (2);
		}


	}

	/// <summary>
	/// This reads one tap per 0.2 s window, guarded by tocada, and starts every action whose button
	/// collider contains the tapped point.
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


			// The single | evaluates both sides. The point always comes from Input.mousePosition,
			// even when the press is a touch.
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
				if (esbotonenergia && !controlador2.salta)
				{
					animacion.SetBool ("brinca", true);
					controlador2.salta = true;
				}

				// botoncubrir starts the kick animation and sets golpe. Blocking comes from
				// botonbloquear.
				if (esbotoncubrir)
				{
					if (!controlador2.golpe && !animacaido) {
						animacion.SetBool ("patada", true);
						controlador2.golpe = true;
					}
					// The kick, down-kick and punch share one sword effect, so a second one is not
					// spawned until the 0.2 s tick destroys the first.
					if (!espadaefecto) {
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						espadaefecto = true;

					}
					
				}
				if (esbotoncaminar) 
				{
					animacion.SetBool ("camina", true);
				}

				if (esbotonatras)
				{
					animacion.SetBool ("atras", true);


					if (x < -6f) {
						transform.position = new Vector3 (-6, transform.position.y, 0);
					}
				}

				// While patadaabajo is set, the down-kick cannot repeat; it stays set until the 1
				// s reset.
				if (esbotonpatadabajo && !animacaido && !patadaabajo)
				{
					animacion.SetBool ("patadaabajo", true);
					controlador2.patadaabajo = true;


					if (!espadaefecto) {
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 0.5f, transform.position.y + 2, -6f), egolperbase.transform.rotation);
						espadaefecto = true;
					
					}
				}
				// cubrio cancels all three kinds of incoming hit until the 1 s reset clears it.
				if (esbotonbloquear)
				{
					animacion.SetBool ("cubrir", true);
					cubrir = true;
					cubrio = true;
				}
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

				// The special spawns above the enemy's x, 5 units above the player's height, and
				// cannot start while golpe or a pending special is set.
				if (esbotonataquee && !animacaido && !golpe && !vaespecial)
				{
					animacion.SetBool ("especial", true);
					especialki = Instantiate (especiales, new Vector3 (this.xg , this.transform.position.y + 5f , 0) , poderbase.transform.rotation);
					this.vaespecial = true;
				}
				// The shot spawns 2 right and 2 up from the player with a force of 500 toward +x.
				// It costs one of poderes and 50 of vida3.
				if (esbotonpoder && !animacaido && controlador2.poderes > 0  && !kameja1)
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


				// Set once a tap is read, so a held touch is read only once per 0.2 s window.
				tocada = true;
			}
		}
	}
		


}
