/*
 * Follows controlador33 with a three-unit upward offset, or at height 5 while salta is true; on a
 * poderrobot clone it flags controlador33.golpeadopoder unless salto or cubrio is set, showing a
 * brief explosion.
 */
using UnityEngine;

public class balla33c : MonoBehaviour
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
        if (controlador33.salta == true)
        {
            transform.position = new Vector2(controlador33.x, 5);
        }
        else
        {
            // Example: controlador33 at (2, 1) puts the trigger at (2, 4); while salta holds, it
            // stays at (2, 5).
            transform.position = new Vector2(controlador33.x, controlador33.y + 3);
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
        if (other.name == "poderrobot(Clone)")
        {
            if (controlador33.salto == false && controlador33.cubrio == false)
            {
                controlador33.golpeadopoder = true;
                Destroy(other.gameObject);
            }
            if (controlador33.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                // Spawned exactly at this object's position at z 0, and removed at the next
                // one-second mark of Tiempo.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y , 0), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
