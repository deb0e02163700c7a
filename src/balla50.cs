/*
 * Pins this trigger to enemy50.x and enemy50.y; a redplasma clone entering it sets
 * enemy50.golpeadopoder or is absorbed when cubrio is set, clearing controles.kameja1, and spawns
 * an explosion that Update removes within about a second.
 */
using UnityEngine;

public class balla50 : MonoBehaviour
{
    public GameObject explotar;
    public GameObject explotarbase;

    GameObject explota;

    float Tiempo = 0;
    /// <summary>
    /// Starts true so the first hit can spawn an explosion before Update has run its timer.
    /// </summary>
    bool explosiondestruida = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(enemy50.x, enemy50.y);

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
        if (other.name == "redplasma(Clone)")
        {
            if (enemy50.salto == false && enemy50.cubrio == false)
            {
                enemy50.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;

            }
            // Mutually exclusive with the branch above; if salto alone is true, the projectile is
            // left in place.
            if (enemy50.cubrio == true)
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
