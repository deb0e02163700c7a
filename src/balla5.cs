/*
 * Each frame moves this trigger to enemy5.x and enemy5.y; a poderrobot clone entering it sets
 * enemy5.golpeadopoder or is destroyed by cubrio, clearing controlador5.kameja1, and shows one
 * explosion at a time.
 */
using UnityEngine;

public class balla5 : MonoBehaviour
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
        transform.position = new Vector2(enemy5.x, enemy5.y);

        Tiempo += 1 * Time.deltaTime;
        
        // An explosion created between ticks is destroyed at the next tick, so its lifetime is 1
        // minus the Tiempo at spawn, for example 0.4 s if hit at 0.6.
        if(Tiempo >= 1 && Tiempo < 2)
        {
            if (!explosiondestruida)
            {
                Destroy(explota);
                explosiondestruida = true;
            }

            Tiempo = 0;
        }
    }
    void OnTriggerEnter2D (Collider2D other)
    {
   if (other.name == "poderrobot(Clone)")
        {
            if (enemy5.salto == false && enemy5.cubrio == false)
            {
                enemy5.golpeadopoder = true;
                Destroy(other.gameObject);
                controlador5.kameja1 = false;

            }
            if (enemy5.cubrio == true)
            {
                Destroy(other.gameObject);
                controlador5.kameja1 = false;
            }
            // Later hits before the timer fires create nothing new.
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, 0), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
