/*
 * Each frame places this trigger at enemy32.x and enemy32.y; a poderrobot clone entering it either
 * sets enemy32.golpeadopoder or is absorbed when cubrio is set, clearing controles.kameja1 in both
 * cases.
 */
using UnityEngine;

public class balla32 : MonoBehaviour
{
    public GameObject explotar;
    public GameObject explotarbase;

    GameObject explota;

    float Tiempo = 0;
    bool explosiondestruida = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(enemy32.x, enemy32.y);

        // Counts seconds independent of frame rate; it resets to 0 once it reaches 1, which also
        // removes any explosion, so each explosion lasts at most about a second.
        Tiempo += 1 * Time.deltaTime;

        if (Tiempo >= 1 && Tiempo < 2)
        {
            if (!explosiondestruida)
            {
                Destroy(explota);
                explosiondestruida = true;
            }

            Tiempo = 0;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "poderrobot(Clone)")
        {
            if (enemy32.salto == false && enemy32.cubrio == false)
            {
                enemy32.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;

            }
            if (enemy32.cubrio == true)
            {
                Destroy(other.gameObject);
                controles.kameja1 = false;
            }
            // Spawning is skipped while a previous explosion is still alive, so rapid hits share
            // one explosion.
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }

    }
}
