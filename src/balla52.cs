/*
 * Pins this trigger to enemy52.x and enemy52.y; a rayoM clone entering it sets
 * enemy52.golpeadopoder or is absorbed when cubrio is set, clearing controles.kameja1 in both
 * cases, and spawns an explosion if none is alive.
 */
using UnityEngine;

public class balla52 : MonoBehaviour
{
    public GameObject explotar;
    public GameObject explotarbase;

    GameObject explota;

    float Tiempo = 0;
    /// <summary>
    /// Cleared when explota is created, and set again only after the timer destroys it.
    /// </summary>
    bool explosiondestruida = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(enemy52.x, enemy52.y);

        Tiempo += 1 * Time.deltaTime;

        // If Tiempo is 0.9 when the hit lands, the first frame past 1 removes the explosion about
        // 0.1 s later.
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
        if (other.name == "rayoM(Clone)")
        {
            if (enemy52.salto == false && enemy52.cubrio == false)
            {
                enemy52.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;


            }
            if (enemy52.cubrio == true)
            {
                Destroy(other.gameObject);
                controles.kameja1 = false;
            }
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
