/*
 * Follows controlador50 two units higher, or at height 5 while salta is true; on a poderverde
 * clone it flags controlador50.golpeadopoder unless salto or cubrio is set, spawning a short
 * explosion either way.
 */
using UnityEngine;

public class balla50c : MonoBehaviour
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

        if (controlador50.salta == true)
        {
            transform.position = new Vector2(controlador50.x, 5);
        }
        else
        {
            // Example: controlador50 at (4, 0) places the trigger at (4, 2).
            transform.position = new Vector2(controlador50.x, controlador50.y + 2);
        }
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
        if (other.name == "poderverde(Clone)")
        {
            if (controlador50.salto == false && controlador50.cubrio == false)
            {
                controlador50.golpeadopoder = true;
                Destroy(other.gameObject);


            }
            // Unlike balla50, neither branch clears a kameja1 flag.
            if (controlador50.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                // Two units above, so with the trigger at (4, 2) the explosion appears at (4, 4,
                // -3).
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y + 2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
