/*
 * Runs a second fighter every frame, facing the object named "Troll". Each frame it reads touches
 * or clicks on button colliders, sets Animator bools and raises public static flags that other
 * classes read. Its health starts at 1000, loses points when other classes set golpeadopoder,
 * caido or golpesimple, and is copied into vidacontroles.cadena after each hit. About once per
 * second, animations and flags are cleared together. Unlike controlador1, input is read on every
 * frame, and the power has no charge count. At zero health it sets enemy.victoria and loads scene
 * 8 after five seconds.
 */
using UnityEngine;

public class controles : MonoBehaviour {
		private GameObject positionenemy;
		private GameObject poder1;
		public static float x=0;	
		public static float y;
		float xg, dx;
		float Tiempo;
		public GameObject egolper,egolperbase;
		private GameObject egolpe;
		public GameObject balla;
		public GameObject botoncubrir,botoncaminar,botonsaltar,botonatras,bpatadaabajo,botonbloquear,botonpuño,botonataquee,botonpoder;
		public GameObject poderk,poderbase;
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
		float Tiempo3;
		private int vida = 1000;
		public static bool golpesimple=false;
		bool golpeefecto=false,golpedestruido=false;
		float Tiempo1;
        public static bool kameja1=false;
		void Start () 
		{
			vida = 1000;
			presionocubrir= botoncubrir.GetComponent<BoxCollider2D>();
			presionocaminar= botoncaminar.GetComponent<BoxCollider2D>();
			presionosaltar= botonsaltar.GetComponent<BoxCollider2D>();
			presionoatras= botonatras.GetComponent<BoxCollider2D>();
			presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
			presionobloquear= botonbloquear.GetComponent<BoxCollider2D>();
			presionopuño=botonpuño.GetComponent<BoxCollider2D>();
			presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
			presionopoder=botonpoder.GetComponent<BoxCollider2D>();
			positionenemy=GameObject.Find ("Troll");
			animacion= GetComponent<Animator>();
			animacion.SetBool("nuevo",true);

		}
		
		void Update () 
		{
			Tiempo1=Tiempo1+1*Time.deltaTime;
			// The hit effect is removed every half second, on a timer that is separate from the
			// one-second animation reset.
			if(Tiempo1>0.5f)
			{
				if (!golpedestruido) 
				{
					Destroy(egolpe);
					golpedestruido=true;
					golpeefecto=false;
				}
				Tiempo1=0;
			}
			
			if(vida>0)
			{
				if(victoria!=true)
				{
					

				// x and y are published only while this fighter is alive and has not lost. Once it
				// has lost, other readers keep the last values.
				x=transform.position.x;
				y=transform.position.y;
				
				xg =positionenemy.transform.position.x;
					dx=xg-x;
				// Keeps this fighter at least 0.5 units left of the Troll by stepping back 0.5.
				if(x>(xg-0.5f))
				{
						transform.position = new Vector3(transform.position.x-.5f, transform.position.y,0);
				}
				if(x<-6)
				{
						transform.position = new Vector3(-5, transform.position.y,0);
				}
				tocandopantalla();
				// Damage is 3 for a power hit, 6 for a knockdown and 1 for a simple hit, and none
				// while cubrio is set. For example, 1000 becomes 997 after one power hit. Only the
				// knockdown spawns a hit effect.
				if(golpeadopoder==true && cubrio==false)
				{
					animacion.SetBool("golpeado2",true);
					golpeadopoder=false;
						vida=vida-3;
					vidacontroles.cadena=vida;
				}

				if(caido==true && cubrio==false)
				{
					animacion.SetBool("noquedado",true);
						vida=vida-6;
					vidacontroles.cadena=vida;
					caido=false;
					if(golpeefecto==false)
					{
					egolpe=Instantiate(egolper,new Vector3(transform.position.x,transform.position.y+2,-4),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
					}
				}
				if(golpesimple==true && cubrio==false)
				{
					animacion.SetBool("golpeado2",true);
						vida=vida-1;
					vidacontroles.cadena=vida;
					caido=false;
					golpesimple=false;
				}
				Tiempo=Tiempo+1*Time.deltaTime;
					// Once a second, all animation bools and shared flags are cleared in one step.
					// This ends moves and a block at the same moment.
					if(Tiempo>=1 && Tiempo<2)
				{
					
						animacion.SetBool("ataque",false);
						animacion.SetBool("evento",false);
						animacion.SetBool("camina",false);
						animacion.SetBool("brinca",false);
						animacion.SetBool("atras",false);
						animacion.SetBool("patadaabajo2",false);
						animacion.SetBool("cubrir",false);
						animacion.SetBool("puñoarriba",false);
						animacion.SetBool("especial",false);
						animacion.SetBool("kameja",false);
						animacion.SetBool("golpeado2",false);
						animacion.SetBool("noquedado",false);
					Tiempo=0;
					golpe=false;
					patadaabajo=false;
					cubrir=false;
                        kameja1=false;
					especial=false;
					cubrio=false;
					salto=false;
					golpesimple=false;
					caido=false;
				}

				}else
				{
					// When enemy.victoria is set, the win animation plays and all input and damage
					// handling stops.
					animacion.SetBool("ataque",false);
					animacion.SetBool("evento",false);
					animacion.SetBool("camina",false);
					animacion.SetBool("brinca",false);
					animacion.SetBool("atras",false);
					animacion.SetBool("patadaabajo2",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("puñoarriba",false);
					animacion.SetBool("especial",false);
					animacion.SetBool("kameja",false);
					animacion.SetBool("golpeado2",false);
					animacion.SetBool("noquedado",false);
					animacion.SetBool("win",true);
				}
			}else
			{
				animacion.SetBool("ataque",false);
				animacion.SetBool("evento",false);
				animacion.SetBool("camina",false);
				animacion.SetBool("brinca",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("patadaabajo2",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("puñoarriba",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado2",false);
				animacion.SetBool("noquedado",false);
				animacion.SetBool("mareado",true);
				enemy.victoria=true;
				// Five seconds after health reaches zero, scene 8 is loaded.
				Tiempo3=Tiempo3+1*Time.deltaTime;
					if(Tiempo3>5)
					{
						Application.LoadLevel(8);
					}
			}
			
		}
		/// <summary>
		/// Has no once-per-window guard, so a held touch is checked on every frame. The golpe,
		/// patadaabajo and kameja1 flags are what stop a move from repeating before the reset.
		/// </summary>
		public void tocandopantalla()
		{
		
		int contadortouch = 0;
		foreach (Touch touch in Input.touches) 
		{
				if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				{
					contadortouch++;
				}
		}
		if(contadortouch>0 | Input.GetMouseButtonDown(0))
		{

				// As in controlador1, the press position always comes from Input.mousePosition and
				// is turned into world space.
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				
				bool esbotoncubrir=presionocubrir.OverlapPoint(touchPosition);
				bool esbotoncaminar=presionocaminar.OverlapPoint(touchPosition);
				bool esbotonsaltar=presionosaltar.OverlapPoint(touchPosition);
				bool esbotonatras=presionoatras.OverlapPoint(touchPosition);
				bool esbotonpatadabajo=presionopatadabajo.OverlapPoint(touchPosition);
				bool esbotonbloquear=presionobloquear.OverlapPoint(touchPosition);
				bool esbotonpuño=presionopuño.OverlapPoint(touchPosition);
				bool esbotonataquee=presionoataquee.OverlapPoint(touchPosition);
				bool esbotonpoder=presionopoder.OverlapPoint(touchPosition);
				if(esbotoncubrir)
				{
						if(golpe==false)
						{
					animacion.SetBool("ataque",true);
					golpe=true;
						}
				}
				if(esbotoncaminar)
				{
					animacion.SetBool("camina",true);
				}
				// Jumping has its own button here and is never refused; it only sets salto.
				if(esbotonsaltar)
				{	
						animacion.SetBool("brinca",true);
					salto=true;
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
					if(patadaabajo==false)
					{
					animacion.SetBool("patadaabajo2",true);
					patadaabajo=true;
					}
				}
				if(esbotonbloquear)
				{
					animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
				}
				// The punch sets patadaabajo at once. This also blocks the low-kick button until
				// the one-second reset.
				if(esbotonpuño)
				{
					if(golpe==false)
					{
					animacion.SetBool("puñoarriba",true);
					patadaabajo=true;
					}
				}
				// The special move sets golpe and especial at once, with no delay.
				if(esbotonataquee)
				{
					if(golpe==false)
					{
					animacion.SetBool("especial",true);
					golpe=true;
					especial=true;
					}
				}

                if (esbotonpoder)
                {
                    // Firing is gated only by kameja1. That flag is cleared by the one-second
                    // reset or when barreras destroys a fire or ice projectile, so a blocked shot
                    // allows another one at once.
                    if (kameja1 == false)
                    {
                        animacion.SetBool("kameja", true);
                        kameja1 = true;
                        kameja = true;
                        poder1 = Instantiate(poderk, new Vector3(transform.position.x + 2, transform.position.y + 2, 0), poderbase.transform.rotation);
                        poder1.rigidbody2D.AddForce(new Vector2(500, 0));
                    }
                }
				
		}

		}
}
