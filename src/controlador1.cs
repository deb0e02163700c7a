/*
 * Runs one fighter every frame. It reads touches or clicks on on-screen button colliders, sets
 * Animator bools, and raises public static flags that other classes read. It applies damage when
 * those other classes set golpeadopoder, caido or golpesimple. Each hit is mirrored into
 * barravidac.vida, and power use is mirrored into barravidac.vida3. Several deltaTime timers end
 * animations and reset flags. When vida reaches zero, it plays "mareado", sets enemy.victoria and
 * loads scene 2 five seconds later.
 */
using UnityEngine;

public class controlador1 : MonoBehaviour {
    private GameObject positionenemy;
    private GameObject poder1,kamejaki,especialki,psespada,psespada2;
	public static float x;
	public static float y;
	float xg, dx;
	float Tiempo;
	public GameObject egolper,egolperbase,sespada,sespada2;
	private GameObject egolpe;
	public GameObject balla;
	public GameObject botonenergia,especiales,kamejaes;
	public GameObject botoncubrir,botoncaminar,botonatras,bpatadaabajo,botonbloquear,botonpuño,botonataquee,botonpoder;
	public GameObject poderk,poderbase;
	private BoxCollider2D presionoenergia;
	private BoxCollider2D presionocubrir,presionocaminar,presionosaltar,presionoatras,presionopatadabajo,presionobloquear,presionopuño,presionoataquee,presionopoder;
	public static bool golpe=false;
	public static bool patadaabajo=false;
	Animator animacion;
	bool cubrir=false;
	public static bool salto=false;
	public static bool cubrio=false;
	public static bool especial=false;
	public static bool golpeadopoder=false;
	public static bool kameja=false;
	public static bool caido=false;
	public static bool victoria=false;
    public static bool kameja1=false;
	float Tiempo3;
	public static int poderes=5;
	private int vida = 1000;
	public static bool golpesimple=false;
	bool golpeefecto=false,golpedestruido=false;
	float Tiempo1;
	bool tocada=false,animapatada=false;
	float tiempopatada=0;
	bool animacaido=false;
	float tiempocaido=0;
	bool vaespecial=false;
	float tiempoespe=0;
	public static bool salta=false;
	float tiemposalta=0;
	float tiempopoderes=0;

	void Start () 
	{
		// The 1000 from the field is replaced by 256, the full width of barravidac's left bar. The
		// private count and the bar then drop by the same amounts.
		vida = 256;
		 presionocubrir= botoncubrir.GetComponent<BoxCollider2D>();
		 presionocaminar= botoncaminar.GetComponent<BoxCollider2D>();
		 presionoatras= botonatras.GetComponent<BoxCollider2D>();
		 presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
		 presionobloquear= botonbloquear.GetComponent<BoxCollider2D>();
		 presionopuño=botonpuño.GetComponent<BoxCollider2D>();
		 presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
		 presionopoder=botonpoder.GetComponent<BoxCollider2D>();
		 presionoenergia=botonenergia.GetComponent<BoxCollider2D>();
		 positionenemy=GameObject.Find ("enemy");
		 animacion= GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
	}
	
	void Update () 
	{

		// x and y are published before the next line pins the height to -0.79, so y holds the
		// height from before the pin.
		x=transform.position.x;
		y=transform.position.y;
		transform.position = new Vector3(transform.position.x,-0.79f,0);
		
		// Power charges come back one every four seconds, up to 5, and each adds 50 pixels to the
		// third bar. For example, 3 charges become 4 after four seconds.
		tiempopoderes=tiempopoderes+1*Time.deltaTime;
		if(tiempopoderes>4)
		{
			tiempopoderes=0;
			if(poderes<5)
			{
				poderes++;
				barravidac.vida3=barravidac.vida3+50;
			}
		}
		// salta is cleared on a fixed one-second tick, not one second after the jump, so the jump
		// lockout lasts anywhere from zero to one second.
		tiemposalta=tiemposalta+1*Time.deltaTime;
		if(tiemposalta>1)
		{
			tiemposalta=0;
			salta=false;
		}
		
		// The special move sets the shared especial flag only one second after its button is
		// pressed.
		if(vaespecial==true)
		{
			tiempoespe=tiempoespe+1*Time.deltaTime;
			if(tiempoespe>1)
			{
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}

		if(animacaido==true)
		{
			tiempocaido=tiempocaido+1*Time.deltaTime;
			if(tiempocaido>1.5f)
			{
				animacaido=false;
				tiempocaido=0;
			}
		}

		// The punch button raises patadaabajo half a second after it is pressed, not at once.
		if(animapatada==true)
		{
			tiempopatada=tiempopatada+1*Time.deltaTime;
			if(tiempopatada>0.5f)
			{
				patadaabajo=true;
				tiempopatada=0;
                animapatada = false;
			}
		}
		// Every 0.2 s this removes the hit effect, clears all animation bools and clears tocada.
		// Because tocandopantalla reads input only while tocada is false, at most one press is
		// handled in each 0.2 s window.
		Tiempo1=Tiempo1+1*Time.deltaTime;
			if(Tiempo1>0.2f)
		{
			if (!golpedestruido) 
			{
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
		if(vida>0)
		{
			if(victoria!=true)
			{

			
			
			xg =positionenemy.transform.position.x;
		   	dx=xg-x;
			// Keeps this fighter at least 0.5 units left of the enemy by stepping back 0.5
			// whenever it comes closer.
			if(x>(xg-0.5f))
			{
					transform.position = new Vector3(transform.position.x-.5f, transform.position.y,0);
			}
			if(x<-6)
			{
					transform.position = new Vector3(-5, transform.position.y,0);
			}
			tocandopantalla();

			// Damage per flag is 20 for golpeadopoder, 7 for caido and 3 for golpesimple, and none
			// while cubrio is set. For example, vida 256 drops to 236 after one power hit.
			if(golpeadopoder==true && cubrio==false)
			{
				animacion.SetBool("golpeado",true);
				golpeadopoder=false;
				vida=vida-20;
					barravidac.vida=barravidac.vida-20;

			}

			if(caido==true && cubrio==false)
			{
				animacion.SetBool("noqueado",true);
					animacaido=true;
				vida=vida-7;
					barravidac.vida=barravidac.vida-7;
				caido=false;
				if(golpeefecto==false)
				{
				// The hit effect is spawned only when none is active, and it is destroyed on the
				// next 0.2 s tick.
				egolpe=Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;
				}
			}
			if(golpesimple==true && cubrio==false)
			{
				animacion.SetBool("golpeado",true);
				vida=vida-3;
					barravidac.vida=barravidac.vida-3;
				caido=false;
				golpesimple=false;
					if(golpeefecto==false)
					{
						egolpe=Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
			}
			// Once per second every shared action flag is cleared, including cubrio, so a block
			// protects only until this tick.
			Tiempo=Tiempo+1*Time.deltaTime;
				if(Tiempo>=1)
			{
					Tiempo=0;
					golpe=false;
					patadaabajo=false;
					cubrir=false;
                    kameja1 = false;
					especial=false;
					cubrio=false;
					salto=false;
					golpesimple=false;
					golpeadopoder=false;
					caido=false;
				}



			}else
			{
				// While enemy has won, all action bools are cleared and only "win" stays set.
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
		}else
		{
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
			// When vida is zero or less, enemy.victoria is set and Tiempo3 counts up; after five
			// seconds scene 2 loads.
			animacion.SetBool("mareado",true);
			enemy.victoria=true;
			Tiempo3=Tiempo3+1*Time.deltaTime;
				if(Tiempo3>5)
				{
					Application.LoadLevel(2);
				}
		}
		
		
	}
	/// <summary>
	/// Handles at most one press per 0.2 s window, guarded by tocada.
	/// </summary>
	public void tocandopantalla()
	{

		if(	tocada==false)
		{
	
	int contadortouch = 0;
	// Counts touches that are still down. Together with a mouse press in this frame, this decides
	// whether any button is checked.
	foreach (Touch touch in Input.touches) 
				{
					if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
					{
				contadortouch++;
					}
				}
				if(contadortouch>0 | Input.GetMouseButtonDown(0)){

					// The position is always taken from Input.mousePosition and turned into world
					// space, then tested against each button collider. If colliders overlap,
					// several buttons can fire from one press.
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

				// The energy button makes the fighter jump. It is refused while salta is set or
				// while a simple or power hit is pending.
				if(esbotonenergia)
				{	if(salta==false)
					{
						if(golpesimple==false)
						{
							if(golpeadopoder==false)
							{

							animacion.SetBool("brinca",true);
							salta=true;
							}
						}
					}
				}
				// The button in botoncubrir starts the kick animation and sets golpe, which blocks
				// punch and special moves until the one-second reset.
				if(esbotoncubrir)
				{
						if(golpe==false && golpeadopoder==false && animacaido==false)
						{
						animacion.SetBool("patada",true);
						golpe=true;
						}
				}
				if(esbotoncaminar)
				{
					animacion.SetBool("camina",true);
				}
				if(esbotonatras)
				{		
					animacion.SetBool("atras",true);
					if(x<-6)
					{
						transform.position = new Vector3(-6, transform.position.y,0);
					}
				}
				if(esbotonpatadabajo)
				{
						if(patadaabajo==false && animacaido==false)
						{
					animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
						}
				}
				if(esbotonbloquear)
				{
					animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
				}
				// The punch sets no flag of its own here; animapatada makes Update raise
				// patadaabajo after 0.5 s.
				if(esbotonpuño)
				{
					if(golpe==false && animacaido==false)
					{
					animacion.SetBool("puño",true);
					animapatada=true;
					}
				}
				// The special effect is spawned at the enemy's x, read in this frame's Update.
				if(esbotonataquee)
				{
						if(golpe==false && animacaido==false && vaespecial==false)
						{
					animacion.SetBool("especial",true);
					especialki=Instantiate(especiales,new Vector3(xg,transform.position.y,0),poderbase.transform.rotation);
					vaespecial=true;
						}
				}
				// Firing needs a charge and kameja1 false. The projectile starts 2 right and 3 up
				// from the fighter and is pushed right with a force of 500. Each shot costs one
				// charge and 50 pixels of the third bar.
				if(esbotonpoder)
				{
						if(poderes>0 && animacaido==false)
						{
								if(kameja1==false)
								{
						animacion.SetBool("kameja",true);
						kameja1=true;
						kameja=true;
						kamejaki=Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
						poder1=Instantiate(poderk,new Vector3(transform.position.x+2,transform.position.y+3,0),poderbase.transform.rotation);
						poder1.rigidbody2D.AddForce(new Vector2 (500,0));
						poderes--;
						barravidac.vida3=barravidac.vida3-50;
								}
						}
				}

				
			
				tocada=true;
			}
		}
		
	}
}
