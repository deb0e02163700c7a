/*
 * Tracks enemy71's static x and y. When a "rayoM(Clone)" enters the trigger, it updates enemy71
 * and controles.kameja1 and shows a single explosion that Update removes on the next one-second
 * tick.
 */
using UnityEngine;

public class balla71 : MonoBehaviour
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
        // A Vector2 assigned to position gets z = 0, so the object is moved onto the z = 0 plane
        // each frame.
        transform.position = new Vector2(enemy71.x, enemy71.y);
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
        if (other.name == "rayoM(Clone)")
        {
            {
                if (!enemy71.salto && !enemy71.cubrio )
                {
                    enemy71.golpeadopoder = true;
                    Destroy(other.gameObject);
                    controles.kameja1 = false;
                }
                if (enemy71.cubrio)
                {
                    Destroy(other.gameObject);
                    controles.kameja1 = false;
                }
            }
            if (explosiondestruida)
            {
                // Offset one unit left and one unit up from this object at z = 0, with the
                // rotation taken from explotarbase.
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1.0f, transform.position.y + 1.0f, 0.0f), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }


}
