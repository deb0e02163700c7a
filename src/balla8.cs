/*
 * Pinned to enemy8's static x and y. When a "poderfuego3s(Clone)" touches the trigger, it updates
 * enemy8's flags, clears controlador8.kameja1 rather than controles.kameja1, and shows one
 * explosion until the next one-second tick.
 */
using UnityEngine;

public class balla8 : MonoBehaviour
{
    public GameObject explotar;
    public GameObject explotarbase;
    private GameObject explota;
    private float Tiempo;
    private bool explosiondestruida = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(enemy8.x, enemy8.y);
        Tiempo = Tiempo + 1.0f * Time.deltaTime;
        // Runs whether or not an explosion exists, so Tiempo wraps to 0 every second and each
        // explosion lives between 0 and 1 s.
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
        if (other.name == "poderfuego3s(Clone)")
        {
            {
                // Only in this case, with neither salto nor cubrio set, does the hit mark
                // enemy8.golpeadopoder.
                if (!enemy8.salto && !enemy8.cubrio )
                {
                    enemy8.golpeadopoder = true;
                    Destroy(other.gameObject);
                    controlador8.kameja1 = false;
                }
                if (enemy8.cubrio)
                {
                    Destroy(other.gameObject);
                    controlador8.kameja1 = false;
                }
            }
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1.0f, transform.position.y + 2.0f, 0.0f), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
