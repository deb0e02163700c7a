/*
 * Rides 2 units above controlador7's static position. On a "poderrobot(Clone)" hit it sets
 * controlador7.golpeadopoder when neither salto nor cubrio is set, destroys the projectile unless
 * only salto is set, and spawns one explosion.
 */
using UnityEngine;

public class balla7c : MonoBehaviour
{
    public GameObject explotar;
    public GameObject explotarbase;
    private GameObject explota;
    private float Tiempo;
    /// <summary>
    /// Cleared when an explosion spawns and set again when the timer destroys explota, which limits
    /// this component to one live explosion at a time.
    /// </summary>
    private bool explosiondestruida = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        transform.position = new Vector2(controlador7.x, controlador7.y + 2.0f);

        Tiempo = Tiempo + 1.0f * Time.deltaTime;
        if (Tiempo >= 1.0f && Tiempo < 2.0f)
        {
            if (!explosiondestruida)
            {
                Destroy(explota);
                explosiondestruida = true;
            }
            Tiempo = 0.0f;
        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "poderrobot(Clone)")
        {
            {
                if (!controlador7.salto && !controlador7.cubrio )
                {
                    controlador7.golpeadopoder = true;
                    Destroy(other.gameObject);
                }
                if (controlador7.cubrio)
                {
                    Destroy(other.gameObject);
                }
            }
            if (explosiondestruida)
            {
                // Spawned exactly at this object's x and y, at z = 0.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y, 0.0f), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }


}
