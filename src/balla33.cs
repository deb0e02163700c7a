/*
 * Keeps this trigger on enemy33's x and y; for a poderrobot clone it sets enemy33.golpeadopoder,
 * or just destroys the shot when cubrio is set, then spawns an explosion if none exists.
 */
using UnityEngine;

public class balla33 : MonoBehaviour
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
        transform.position = new Vector2(enemy33.x, enemy33.y);

        Tiempo += 1 * Time.deltaTime;

        // explota is destroyed here, not at spawn time, so after a hit at Tiempo 0.2 the explosion
        // lasts about 0.8 s.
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
            if (enemy33.salto == false && enemy33.cubrio == false)
            {
                enemy33.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;

            }
            if (enemy33.cubrio == true)
            {
                Destroy(other.gameObject);
                controles.kameja1 = false;
            }
            // Runs regardless of the flags above, including when salto let the projectile pass.
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
