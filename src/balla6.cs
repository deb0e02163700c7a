/*
 * Keeps this trigger on enemy6.x and enemy6.y; a poderice2 clone entering it sets
 * enemy6.golpeadopoder or is absorbed when cubrio is set, clearing controles.kameja1 either way,
 * and spawns an explosion if none exists.
 */
using UnityEngine;

public class balla6 : MonoBehaviour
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
        transform.position = new Vector2(enemy6.x, enemy6.y);

        // Seconds since the last tick; the tick at 1 both resets it and ends any live explosion.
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
        if (other.name == "poderice2(Clone)")
        {
            // With salto true and cubrio false, both branches are skipped, so the projectile stays
            // in the scene while an explosion may still spawn.
            if (enemy6.salto == false && enemy6.cubrio == false)
            {
                enemy6.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;

            }
            if (enemy6.cubrio == true)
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
