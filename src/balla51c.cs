/*
 * Follows controlador51 two units up, or at height 5 while salta is set; when a poderverde clone
 * enters, it marks controlador51.golpeadopoder unless salto or cubrio is set, then shows an
 * explosion for the rest of the current second.
 */
using UnityEngine;

public class balla51c : MonoBehaviour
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
        // salta picks the position only; the hit logic below reads salto.
        if (controlador51.salta == true)
        {
            transform.position = new Vector2(controlador51.x, 5);
        }
        else
        {
            transform.position = new Vector2(controlador51.x, controlador51.y + 2);
        }

       
        Tiempo += 1 * Time.deltaTime;
        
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

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "poderverde(Clone)")
        {
            if (controlador51.salto == false && controlador51.cubrio == false)
            {
                controlador51.golpeadopoder = true;
                Destroy(other.gameObject);
              

            }
            // Blocked hits still remove the shot but leave golpeadopoder alone.
            if (controlador51.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                // One unit above this object, so controlador51 at (1, 1) puts the trigger at (1,
                // 3) and the explosion at (1, 4, -3).
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y+1, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }

        }
    }
}
