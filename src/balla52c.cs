/*
 * Follows controlador52 three units higher, or at height 5 while salta is set; a poderverde clone
 * entering it flags controlador52.golpeadopoder unless salto or cubrio is set, and a brief
 * explosion is spawned.
 */
using UnityEngine;

public class balla52c : MonoBehaviour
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
        if (controlador52.salta == true)
        {
            transform.position = new Vector2(controlador52.x, 5);
        }
        else
        {
            // Example: controlador52 at (0, 2) puts the trigger at (0, 5), the same height as in
            // the salta case.
            transform.position = new Vector2(controlador52.x, controlador52.y + 3);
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
            if (controlador52.salto == false && controlador52.cubrio == false)
            {
                controlador52.golpeadopoder = true;
                Destroy(other.gameObject);
              

            }
            // No kameja1 flag is touched in either branch here.
            if (controlador52.cubrio == true)
            {
                Destroy(other.gameObject);
            }
            if (explosiondestruida)
            {
                // One unit above this object at z -3; it stays until Update's timer next reaches
                // 1.
                explota = Instantiate(explotar, new Vector3(transform.position.x, transform.position.y + 1, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }

        }
    }
}
