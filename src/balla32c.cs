/*
 * Tracks controlador32 and pins y to 5 while salta is true; when a poder-fuego clone enters, it
 * sets controlador32.golpeadopoder unless salto or cubrio blocks it, spawning a temporary
 * explosion meanwhile.
 */
using UnityEngine;

public class balla32c : MonoBehaviour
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

        // Example: with controlador32 at (3, 1), the trigger sits at (3, 5) while salta is set and
        // at (3, 1) otherwise.
        if (controlador32.salta == true)
        {
            transform.position = new Vector2(controlador32.x, 5);
        }
        else
        {
            transform.position = new Vector2(controlador32.x, controlador32.y);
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
        if (other.name == "poder-fuego(Clone)")
        {
            // A cubrio hit still removes the projectile below; a salto hit leaves it in the scene.
            if (controlador32.salto == false && controlador32.cubrio == false)
            {
                controlador32.golpeadopoder = true;
                Destroy(other.gameObject);
               

            }
            if (controlador32.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                // Created two units above this object with explotarbase's rotation.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y+2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
