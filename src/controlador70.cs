/*
 * Drives a tap-controlled fighter that stays left of the object found as "enemy70". Each frame it
 * pins its height, refills shot charges and accepts at most one tap per 0.2 s window against three
 * button colliders. It then applies hits that other scripts flag through golpeadopoder. The static
 * flags are how the opponent sees blocks and shots, and a one-second timer clears them. At zero
 * life it plays the dazed animation, makes enemy70 the winner and loads scene 2 five seconds
 * later.
 */
using UnityEngine;

/// <summary>
/// controlador71 cut to jump, block and shot with its charges, facing enemy70.
/// </summary>
public class controlador70 : MonoBehaviour {
	GameObject positionenemy;
	/// <summary>
	/// Shot charges, capped at 5; each one is mirrored as 50 units of barravidac.vida3.
	/// </summary>
	public static int poderes=5;
	int vida = 1000;
	
	GameObject poder1;
	
	GameObject kamejaki;
	public static float x;
	public static float y;
	float xg;
	float Tiempo;

	public GameObject botonenergia;
	public GameObject kamejaes;
	public GameObject botonbloquear;
	public GameObject botonpoder;

	public GameObject poderk;
	public GameObject poderbase;
	
	BoxCollider2D presionoenergia;
	BoxCollider2D presionobloquear;
	BoxCollider2D presionopoder;
	
	Animator animacion;
	
	public static bool salto = false;
	public static bool cubrio = false;
	public static bool golpeadopoder = false;
	public static bool kameja=false;

	public static bool victoria = false;
	float Tiempo3;

	float Tiempo1;
	public static bool kameja1=false;
	
	bool tocada = false;

	public static bool salta = false;
	float tiemposalta;

	float tiempopoderes;
	void Start () {
		// Start replaces the 1000 initializer, so life begins at 256; at 35 per unblocked hit,
		// seven hits leave 11 and the eighth reaches -24.
		vida = 256;
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
		positionenemy = GameObject.Find ("enemy70");
		
		animacion = GetComponent<Animator>();
		
		animacion.SetBool("nuevo",true);
	}
	
	void Update () {

		transform.position= new Vector3 (transform.position.x,-1.64f,0);

			// The charge timer runs whether or not a shot is fired: each time it passes 4 s, one
			// charge returns if there are fewer than 5, e.g. 3 becomes 4 and vida3 gains 50.
			tiempopoderes += 1 * Time.deltaTime;
			if(tiempopoderes > 4){
			tiempopoderes = 0;
			
			if(poderes < 5){
			poderes++;
			barravidac.vida3+=50;
			}
			}

			// salta is cleared on a free-running one-second clock, so the next jump becomes
			// possible anywhere up to one second after the last one.
			tiemposalta += 1 * Time.deltaTime;
			if(tiemposalta > 1){
				tiemposalta = 0;
				salta = false;
			}

			Tiempo1 = Tiempo1 + 1*Time.deltaTime;
			// Every 0.2 s the action animations end and tocada is cleared, which lets
			// tocandopantalla accept one more tap.
			if(Tiempo1 > 0.2f){
				animacion.SetBool("brinca",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado",false);
				tocada = false;
				Tiempo1 = 0;
			}
			
			if(vida>0){
				
				if(!victoria){
					x= this.transform.position.x;
					y=this.transform.position.y;
					xg = positionenemy.transform.position.x;
					// Keeps half a unit from the opponent: with the enemy at 3 and this fighter at
					// 2.7, it is moved to 2.2.
					if(x>xg-0.5){
						this.transform.position= new Vector3 (this.transform.position.x-0.5f,this.transform.position.y,0);
					}

					tocandopantalla();
					
					if(golpeadopoder && !cubrio){
						animacion.SetBool("golpeado",true);
						golpeadopoder = false;
						vida=vida-35;
						barravidac.vida-=35;
					}

					Tiempo = Tiempo + 1*Time.deltaTime;
					// A hit flagged while blocking is never applied; this reset drops it together
					// with the block and the shot lock.
					if(Tiempo>=1){
						Tiempo = 0;
						kameja1=false;
						cubrio=false;
						golpeadopoder=false;
						salto = false;
					}
					}
				else{
					animacion.SetBool("brinca",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("kameja",false);
					animacion.SetBool("golpeado",false);
					animacion.SetBool("win",true);
				}
			}
			else{
				animacion.SetBool("brinca",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("mareado",true);
				
				enemy70.victoria = true;

				Tiempo3 = Tiempo3 + 1*Time.deltaTime;

				if(Tiempo3 > 5){

					Application.LoadLevel(2);
				}
			}
		
		}
	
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
			
			if (contadortouch > 0 || Input.GetMouseButtonDown(0)){
				
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				
				bool esbotonbloquear = presionobloquear.OverlapPoint(touchPosition);
				bool esbotonpoder = presionopoder.OverlapPoint(touchPosition);
				bool esbotonenergia = presionoenergia.OverlapPoint(touchPosition);

				if(esbotonenergia && !salta){
					animacion.SetBool("brinca",true);
					salta = true;
				}
				
				if(esbotonbloquear){
					
					animacion.SetBool("cubrir",true);
					cubrio = true;
					
				}
				
				// A shot needs a charge and no earlier shot in the current one-second window.
				// kameja stays set for the opponent to react to, and the projectile starts 4 left
				// and 2 up with a rightward push of 200.
				if(esbotonpoder && poderes>0 && !kameja1){
					
					animacion.SetBool("kameja",true);
					kameja1=true;
					kameja=true;
					kamejaki = Instantiate (kamejaes,new Vector3(this.transform.position.x,this.transform.position.y,
					                                                          0),poderbase.transform.rotation);

					poder1 = Instantiate (poderk,new Vector3(this.transform.position.x-4,this.transform.position.y+2,
					                                                      0),poderbase.transform.rotation);

					poder1.rigidbody2D.AddForce (new Vector2(200,0));

					poderes--;
					barravidac.vida3-=50;
				}
				
				tocada = true;
			}
			
		}
		}
}
