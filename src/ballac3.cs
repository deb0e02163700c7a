/*
 * Keeps this object 2 units above controlador3, or at a height of 5.0 while salta is set. It
 * handles "poderrobot(Clone)" trigger hits by updating controlador3's flags and spawning one
 * explosion that lives until the next one-second reset.
 */
using UnityEngine;

public class ballac3 : MonoBehaviour
{
    public GameObject explotar;
    /// <summary>
    /// Only its rotation is read, to orient the spawned explosion.
    /// </summary>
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
        if (controlador3.salta)
        {
            transform.position = new Vector2(controlador3.x, 5.0f);
        }
        else
        {
            transform.position = new Vector2(controlador3.x, controlador3.y + 2.0f);
        }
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
                // Raises golpeadopoder and removes the projectile only when neither salto nor
                // cubrio is set; a cubrio hit removes the projectile without raising
                // golpeadopoder.
                if (!controlador3.salto && !controlador3.cubrio )
                {
                    controlador3.golpeadopoder = true;
                    Destroy(other.gameObject);
                }
                if (controlador3.cubrio)
                {
                    Destroy(other.gameObject);
                }
            }
            if (explosiondestruida)
            {
                // Two units above this object, at z = -3.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y + 2.0f, -3.0f), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
