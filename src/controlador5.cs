/*
 * While alive and not beaten, each frame it stores the player's x and y in statics and keeps the
 * player 0.5 left of the enemy5 object. It also reads taps on three buttons and takes 3 damage for
 * each unblocked power hit, copying vida into vidacontroles.cadena. Once a second it clears the
 * animation bools and the statics kameja1, cubrio, golpeadopoder and salto. At vida 0 it sets
 * enemy5.victoria and loads level 2 five seconds later. If victoria is set, it only holds the win
 * pose.
 */
using UnityEngine;

/// <summary>
/// controles cut to jump, block and shot against enemy5; its flags are static for other scripts to set.
/// </summary>
public class controlador5 : MonoBehaviour {
		private GameObject positionenemy;
		private GameObject poder1;
		public static float x=0;
		public static float y;
		float xg;
		float Tiempo;
		public GameObject botonsaltar,botonbloquear,botonpoder;
		public GameObject poderk,poderbase;
		private BoxCollider2D presionosaltar,presionobloquear,presionopoder;
		Animator animacion;
		public static bool salto=false;
		public static bool cubrio=false;
		public static bool golpeadopoder=false;
		public static bool kameja=false;
		public static bool victoria=false;
		float Tiempo3;
		private int vida = 1000;
		public static bool kameja1=false;
		void Start () 
		{
			// Each unblocked hit takes 3, so 333 hits leave vida at 1 and the 334th brings it to
			// -2, which counts as lost.
			vida = 1000;
			presionosaltar= botonsaltar.GetComponent<BoxCollider2D>();
			presionobloquear= botonbloquear.GetComponent<BoxCollider2D>();
			presionopoder= botonpoder.GetComponent<BoxCollider2D>();
			positionenemy=GameObject.Find ("enemy5");
			animacion= GetComponent<Animator>();
			animacion.SetBool("nuevo",true);
		}
		
		void Update () 
		{
			if(vida>0)
			{
				if(victoria!=true)
				{
				x=transform.position.x;
				y=transform.position.y;
				xg =positionenemy.transform.position.x;
				// With the player at 3.8 and the enemy at 4, the player is pushed back to 3.3.
				if(x>(xg-0.5f))
				{
					transform.position = new Vector3(transform.position.x-.5f, transform.position.y,0);
				}
				tocandopantalla();
				if(golpeadopoder==true && cubrio==false)
				{
					animacion.SetBool("golpeado2",true);
					golpeadopoder=false;
					vida=vida-3;
					vidacontroles.cadena=vida;
				}
				Tiempo=Tiempo+1*Time.deltaTime;
				// Tiempo returns to 0 as soon as it reaches 1, so this clear runs about once a
				// second.
				if(Tiempo>=1 && Tiempo<2)
				{
					animacion.SetBool("brinca",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("kameja",false);
					animacion.SetBool("golpeado2",false);
					Tiempo=0;
					kameja1=false;
					cubrio=false;
					golpeadopoder=false;
					salto=false;
				}

				}else
				{
					animacion.SetBool("brinca",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("kameja",false);
					animacion.SetBool("golpeado2",false);
					animacion.SetBool("win",true);
				}
			}else
			{
				animacion.SetBool("brinca",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado2",false);
				animacion.SetBool("mareado",true);
				enemy5.victoria=true;
				Tiempo3=Tiempo3+1*Time.deltaTime;
				if(Tiempo3>5)
				{
					Application.LoadLevel(2);
				}
			}
		}
		/// <summary>
		/// There is no once-per-window guard, so a held touch is read every frame. kameja1 still
		/// limits the shot to one per 1 s reset.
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
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				bool esbotonsaltar=presionosaltar.OverlapPoint(touchPosition);
				bool esbotonbloquear=presionobloquear.OverlapPoint(touchPosition);
				bool esbotonpoder=presionopoder.OverlapPoint(touchPosition);
				if(esbotonsaltar)
				{
					animacion.SetBool("brinca",true);
					salto=true;
				}
				if(esbotonbloquear)
				{
					animacion.SetBool("cubrir",true);
					cubrio=true;
				}
				if(esbotonpoder)
				{
					if(kameja1==false)
					{
						animacion.SetBool("kameja",true);
						kameja1=true;
						kameja=true;
						// The shot spawns 2 right and 2 up from the player and is pushed toward +x
						// with a force of 500.
						poder1=Instantiate(poderk,new Vector3(transform.position.x+2,transform.position.y+2,0),poderbase.transform.rotation);
						poder1.rigidbody2D.AddForce(new Vector2(500,0));
					}
				}
		}
		}
}
