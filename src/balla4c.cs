/*
 * Keeps this trigger two units above controlador4's point; on a podert clone it sets
 * controlador4.golpeadopoder unless salto or cubrio is set, while spawning an explosion that the
 * one-second timer removes.
 */
using UnityEngine;

public class balla4c : MonoBehaviour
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
        // There is no salta branch here; the trigger always uses controlador4.y + 2.
        transform.position = new Vector2(controlador4.x, controlador4.y + 2);
        Tiempo += 1 * Time.deltaTime;

        // For example, a hit at Tiempo 0.5 leaves the explosion up for about half a second.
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
        if (other.name == "podert(Clone)")
        {
            if (controlador4.salto == false && controlador4.cubrio == false)
            {
                controlador4.golpeadopoder = true;
                Destroy(other.gameObject);
            }
            // salto alone does not remove the shot; only these two branches destroy it.
            if (controlador4.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y, 0), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
