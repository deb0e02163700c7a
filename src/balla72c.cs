/*
 * Keeps this object above controlador72: at a fixed height of 5.0 while salta is set, and 3 units
 * above its y otherwise. When a "poderice2(Clone)" enters the trigger, it updates controlador72's
 * flags, removes the projectile on a cubrio hit or when neither salto nor cubrio is set, and shows
 * one explosion for up to a second.
 */
using UnityEngine;

public class balla72c : MonoBehaviour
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
        if (controlador72.salta)
        {
            transform.position = new Vector2(controlador72.x, 5.0f);
        }
        else
        {
            transform.position = new Vector2(controlador72.x, controlador72.y + 3.0f);
        }
        Tiempo = Tiempo + 1.0f * Time.deltaTime;
        // The explosion's lifetime depends on where this free-running timer is when it spawns: an
        // explosion spawned at Tiempo 0.6 lasts about 0.4 s.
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
        if (other.name == "poderice2(Clone)")
        {
            {
                if (!controlador72.salto && !controlador72.cubrio )
                {
                    controlador72.golpeadopoder = true;
                    Destroy(other.gameObject);
                }
                if (controlador72.cubrio)
                {
                    Destroy(other.gameObject);
                }
            }
            if (explosiondestruida)
            {
                // Spawned at this object's own x and y.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y, -3.0f), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }


}
