/*
 * Follows controlador31 and holds the height at 5 while salta is set; on a poder-fuego clone hit
 * it flags controlador31.golpeadopoder or only removes the shot, then shows a short-lived
 * explosion.
 */
using UnityEngine;

public class balla31c : MonoBehaviour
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
        // salta and salto are separate fields: salta only chooses the position here, while salto
        // gates the hit below.
        if (controlador31.salta == true)
        {
            transform.position = new Vector2(controlador31.x, 5);
        }
        else
        {
            transform.position = new Vector2(controlador31.x, controlador31.y);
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
            if (controlador31.salto == false && controlador31.cubrio == false)
            {
                controlador31.golpeadopoder = true;
                Destroy(other.gameObject);
              

            }
            // Neither branch touches any kameja1 flag, and an explosion still spawns when salto
            // blocks the hit.
            if (controlador31.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                // Placed one unit above this object, with the rotation taken from explotarbase
                // rather than from this object.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y+1, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
            
        }
    }
}
