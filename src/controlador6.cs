/*
 * Runs the player fighter in a touch-driven 2D fight against the object named enemy3. Each frame,
 * Update runs its timers, pins the fighter's height, keeps it left of the enemy, reads at most one
 * button press through tocandopantalla, and then converts the incoming hit flags into health loss.
 * State is shared through this class's public static flags and the static fields of barravidac and
 * enemy6. Nothing here sets golpeadopoder, caido, golpesimple or victoria to true. A 0.2 s reset
 * clears animator bools and reopens input, and a one-second tick wipes pending actions and hits.
 * At zero health the fighter goes dazed, enemy6 is marked the winner, and scene 2 loads after five
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class controlador6 : MonoBehaviour {
private GameObject positionenemy;
/// <summary>
/// Power-attack charges, from 0 to 5. The power button spends one and Update regains one every 4 s,
/// and barravidac.vida3 moves by 50 per charge.
/// </summary>
public static int poderes=5;
private GameObject poder1;
private GameObject kamejaki;
private GameObject especialki;
private GameObject psespada;
private GameObject psespada2;
private int vida=1000;
/// <summary>
/// Position copy, updated every frame only while alive and not victorious. It is static so other
/// scripts can read it directly.
/// </summary>
public static float x;
public static float y;
    private float xg;
    private float dx;
    /// <summary>
    /// Seconds counted toward the one-second tick that clears actions and hits.
    /// </summary>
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
    private  Animator animacion;
    private bool cubrir;
    public static bool salto;
    /// <summary>
    /// While set, all three hit types are ignored, and it holds until the next one-second tick.
    /// </summary>
    public static bool cubrio;
    public static bool especial;
    /// <summary>
    /// The three hit flags are read and cleared by Update. Any not consumed, for example during a
    /// block, are dropped at the one-second tick.
    /// </summary>
    public static bool golpeadopoder;
    public static bool kameja;
    public static bool caido;
    public static bool victoria;
    private float Tiempo3;
public static bool golpesimple;
 /// <summary>
 /// Allows only one hit-effect object at a time. golpeefecto blocks a new spawn, and golpedestruido
 /// marks one waiting for the 0.2 s reset to destroy it.
 /// </summary>
 private bool golpeefecto;
private bool golpedestruido;
/// <summary>
/// Timer for the 0.2 s reset of animator bools and the input latch.
/// </summary>
private float Tiempo1;
public static bool kameja1;
    /// <summary>
    /// Latch that makes tocandopantalla handle one press, then ignore input until the 0.2 s reset.
    /// </summary>
    private bool tocada;
    private bool animapatada;
private float tiempopatada;
 /// <summary>
 /// Holds for 1.5 s after a knockdown, refusing the kick, low kick, punch, special and power
 /// buttons.
 /// </summary>
 private bool animacaido;
private float tiempocaido;
 /// <summary>
 /// Pending special. Update raises especial after one second, and meanwhile another special is
 /// refused.
 /// </summary>
 private bool vaespecial;
private float tiempoespe;
  public static bool salta;
 private float tiemposalta;
  private float tiempopoderes;
    void Start () {
        // The 1000 initializer is overwritten here, so every fight starts at 256 health.
        vida = 256;
        barravidac.vida3 = 256;
        poderes = 5;
        barravidac.vida2 =0;
        barravidac.vida = 256;
        barravidac.vidadec = 556;
        	 // Each button must have a BoxCollider2D, because these are hit-tested against the
        	 // touch point.
        	 presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
                 presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
                 presionoatras = botonatras.GetComponent<BoxCollider2D>();
		 presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
                 presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
	        	 presionopuño = botonpuño.GetComponent<BoxCollider2D>();
                 presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
	        	 presionopoder = botonpoder.GetComponent<BoxCollider2D>();
                 presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
        // If no active object is named enemy3, Find returns null and Update would then fail on
        // positionenemy.
        positionenemy = GameObject.Find("enemy3");
        animacion = GetComponent<Animator>();
        animacion.SetBool("nuevo",true);
    }
    void Update () {
        // FIJA EL PERSONAJE A UNA SOLA POSICIÓN EN Y 
        transform.position = new Vector3(transform.position.x, -0.79f, 0);
        //ESTO ES PARA METERLE PODER POCO A POCO
        tiempopoderes = tiempopoderes + 1 * Time.deltaTime;
        // One charge is regained every 4 s only below 5, and the timer restarts either way.
        // Example: from 0 charges, five ticks (about 20 s) refill to 5 and add 250 to
        // barravidac.vida3.
        if (tiempopoderes > 4) {
            tiempopoderes = 0;
            if (poderes<5) {
                poderes++;barravidac.vida3 = barravidac.vida3 + 50;
            }
        }
        // esto es para que salte y su sprite regrese a 1oo%
        tiemposalta = tiemposalta + 1 * Time.deltaTime;
        // The jump button never resets this free-running timer, so salta clears at the next whole
        // second, between almost 0 and 1 s after jumping.
        if (tiemposalta > 1) {
            tiemposalta = 0;
            salta = false;
        }
        //ESPERA UN POCO PARA HACER EL GOLPE ESPECIAL
        if (vaespecial) {
            tiempoespe = tiempoespe + 1 * Time.deltaTime;
            // One second after launch the special becomes the static especial flag, which the
            // one-second tick may clear shortly after.
            if (tiempoespe>1) {
                especial = true;
                vaespecial = false;
                tiempoespe = 0;
            }
        }
        // ESTO ES PARA QUE ESPERE 1.5 SEGUNDOS A PARARSE DEL SUELO CUANDO LO DERRIBEN
        if (animacaido) {
            tiempocaido = tiempocaido + 1 * Time.deltaTime;
            if (tiempocaido>1.5f) {
                animacaido = false;
                tiempocaido = 0;
            }
        }
        //   PARA HACER LA ANIMACION  DE  PATADABAJO , PARA QUE SEA VISIBLE Y LUEGO SI INICIE LA PATADA ABAJO
        if (animapatada) {
            tiempopatada = tiempopatada + 1 * Time.deltaTime;
            // The punch only starts this delay. After 0.5 s the shared patadaabajo flag is raised,
            // as the low-kick button does at once.
            if (tiempopatada > 0.5f) {
                patadaabajo = true;
                tiempopatada = 0;
                animapatada = false;
            }
        }
        //ESTO ES PARA HACER RETORNAR A 0 EL AVATAR,  DESPUES DE SELECIONARLO
        Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
        // Animation triggers last at most 0.2 s, and one press is handled per window. "win" and
        // "mareado" are not cleared here.
        if (Tiempo1 > 0.2f) {
            if (!golpedestruido) {

                // Removes the hit effect spawned since the previous reset and lets the next one
                // spawn.
                Destroy(egolpe);golpedestruido = true; golpeefecto = false;
            }
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("brinca", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);
            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);
            tocada = false;
            Tiempo1 = 0;
        }
        // SI GANO EL AVATAR  GANA Y EL ENEMIGO PIERDE
        if (vida > 0)
        {
            if (!victoria)
            {
                // x keeps the position from before the corrections below for the rest of the
                // frame, and tocandopantalla uses that value.
                x = transform.position.x;
                y = transform.position.y;
                xg = positionenemy.transform.position.x;
                dx = xg - x;
                // Holds the fighter at least 0.5 units left of the enemy, stepping back 0.5 per
                // frame. Example: with the enemy at 1 and the fighter at 0.7, 0.7 > 0.5, so the
                // fighter moves to 0.2.
                if (x > xg - 0.5f)
                {
                    transform.position = new Vector3(transform.position.x - 0.5f, transform.position.y, 0);
                }
                // Beyond -6 on the left, the fighter snaps back to -5.
                if (x < -6)
                {
                    transform.position = new Vector3(-5, transform.position.y, 0);
                }
                // LE PREGUNTA AL USUARIO SI EL QUIERE HACER ALGUN MOVIMIENTO
                tocandopantalla();
                //  determina el efecto de distintos golpes en el avatar , dependiendo de la fuerza de los ataques
                if (golpeadopoder & !cubrio)
                {
                    animacion.SetBool("golpeado", true); golpeadopoder = false;
                    vida = vida - 20;barravidac.vida = barravidac.vida - 20;
                }
                if (caido & !cubrio)
                {
                    // A knockdown also starts the 1.5 s animacaido lockout and spawns a hit effect
                    // above the fighter when none is alive.
                    animacion.SetBool("noqueado", true); animacaido = true;
                    vida = vida - 7;barravidac.vida = barravidac.vida - 7;
                    caido = false;
                    if (golpeefecto == false)
                    {
                        egolpe = Instantiate(egolper, new Vector3(transform.position.x + 0.5f, transform.position.y + 2, -6), egolperbase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }
                if (golpesimple & !cubrio)
                {
                    // Clearing caido here has no effect on this frame, because the knockdown check
                    // above has already run.
                    animacion.SetBool("golpeado", true); vida = vida - 3;barravidac.vida = barravidac.vida - 3;caido = false;
                    golpesimple = false;
                    if (golpeefecto == false)
                    {
                        egolpe = Instantiate(egolper, new Vector3(transform.position.x + 0.5f, transform.position.y + 2, -6), egolperbase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }
                // 1 SEGUNDO PRMACEN LOS COLPES QUE TENGA EL AVATAR GUARDADOS 
                Tiempo = Tiempo + 1 * Time.deltaTime;
                // Every second, pending attacks, the block and leftover hits are cleared, which
                // frees kameja1 for another power shot. Example: a block pressed 0.8 s into the
                // cycle protects for about 0.2 s.
                if (Tiempo >= 1)
                {
                    Tiempo = 0;
                    golpe = false; patadaabajo = false; cubrir = false; kameja1 = false; especial = false; cubrio = false; salto = false; golpesimple = false; golpeadopoder = false; caido = false;
                }
            }
            else
            {
                // On victory every listed bool is forced false and "win" stays true, while
                // movement, input and damage are skipped.
                animacion.SetBool("patada", false);
                animacion.SetBool("evento", false);
                animacion.SetBool("camina", false);
                animacion.SetBool("brinca", false);
                animacion.SetBool("atras", false);
                animacion.SetBool("patadaabajo", false);
                animacion.SetBool("cubrir", false);
                animacion.SetBool("puño", false);
                animacion.SetBool("especial", false);
                animacion.SetBool("kameja", false);
                animacion.SetBool("golpeado", false);
                animacion.SetBool("noqueado", false);
                animacion.SetBool("win", true);
            }

        }
        //DE LO CONTRARIO EL AVATAR PIERDE
        else
        {
            // On defeat only "mareado" stays on, enemy6.victoria is raised, and Tiempo3 counts
            // toward the scene change.
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("brinca", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);
            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);
            animacion.SetBool("mareado", true);
            enemy6.victoria = true;
            Tiempo3 = Tiempo3 + 1 * Time.deltaTime;
            //SI EL AVATAR DURA 5 SEGUNDOS MAREADO EL JUEGO ACABA
            if (Tiempo3 > 5)
            {
                // Loads build index 2 after more than 5 s in the dazed state.
                Application.LoadLevel(2);
            }
        }
    }

    // /*      FUNCIONES    */
       
    //  LE PREGUNTA A LOS BOTONES SI ALGUNO ES PRESIONADO
        public void tocandopantalla(){
        // One point is tested against all nine button colliders, and each matching branch acts on
        // its own, so overlapping buttons can fire several actions at once.
        if (!tocada)
        {
            int contadortouch = 0;
            foreach (Touch touch in Input.touches)
            {
                // Cuenta los dedos sobre la pantalla que no han terminado ni se han cancelado
                if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                {
                    contadortouch++;
                }
            }
            // True while any finger is down and not ending, or on the frame the left mouse button
            // is pressed. A held touch repeats every 0.2 s window; a held mouse button does not.
            if (contadortouch > 0 | (Input.GetMouseButtonDown(0)))
            {

                // Coge el primer pulse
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
                // Jump is refused until salta clears at the jump timer's next boundary.
                if (esbotonenergia & !salta)
                {

                    animacion.SetBool("brinca", true);salta = true;
                  

                }
                // The botoncubrir collider triggers "patada" and raises golpe, which also refuses
                // punch and special until the one-second tick.
                if (esbotoncubrir & !golpe & !animacaido)
                {
                    animacion.SetBool("patada", true);
                    golpe = true;

                }
                if (esbotoncaminar)
                {
                    animacion.SetBool("camina", true);

                }
                if (esbotonatras)
                {
                    animacion.SetBool("atras", true);
                    // x still holds Update's pre-clamp value, so if it was below -6 this replaces
                    // the -5 set there with -6.
                    if (x < -6)
                    {
                        transform.position = new Vector3(-6, transform.position.y, 0);
                    }
                }
                if (esbotonpatadabajo & !animacaido & !patadaabajo)
                {

                    animacion.SetBool("patadaabajo", true);
                    patadaabajo = true;
                }
                if (esbotonbloquear)
                {
                    // cubrio is checked by Update right after this method returns, so the block
                    // protects in the same frame.
                    animacion.SetBool("cubrir", true);
                    cubrir = true;
                    cubrio = true;
                }
                if (esbotonpuño & !animacaido & !golpe)
                {

                    // The punch raises no flag now; Update raises patadaabajo 0.5 s later.
                    animacion.SetBool("puño", true); animapatada = true;
                }
                if (esbotonataquee & !animacaido & !golpe & !vaespecial)
                {

                    animacion.SetBool("especial", true);
                    // The special effect appears at the enemy's x, 5 units above the fighter's
                    // height.
                    especialki = Instantiate(especiales, new Vector3(xg, transform.position.y + 5, 0), poderbase.transform.rotation);
                    vaespecial = true;

                }
                // Requires a charge and kameja1 clear. kameja1 stays up until the one-second tick,
                // which limits power shots to one per cycle.
                if (esbotonpoder & !animacaido & poderes > 0 & !kameja1)
                {

                    animacion.SetBool("kameja", true);
                    kameja1 = true;
                    kameja = true;
                    kamejaki = Instantiate(kamejaes, new Vector3(transform.position.x, transform.position.y, 0), poderbase.transform.rotation);
                    poder1 = Instantiate(poderk, new Vector3(transform.position.x + 2, transform.position.y + 3, 0), poderbase.transform.rotation);
                    // The projectile starts 2 units right of and 3 above the fighter and is pushed
                    // right with a force of 500, so the prefab needs a Rigidbody2D. Each shot
                    // costs one charge and 50 of barravidac.vida3.
                    poder1.GetComponent<Rigidbody2D>().AddForce(new Vector2(500, 0));
                    poderes--;barravidac.vida3 = barravidac.vida3 - 50;

                }

                // Only a detected press sets the latch, so frames without input keep polling.
                tocada = true;
            }
        }
	}



}
