/*
 * Pins this trigger to enemy7.x and enemy7.y each frame; a poderrobot clone entering it sets
 * enemy7.golpeadopoder or is absorbed when cubrio is set, clearing controlador7.kameja1 in both
 * cases, and spawns one explosion at a time.
 */
using UnityEngine;

public class balla7 : MonoBehaviour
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
        transform.position = new Vector2(enemy7.x, enemy7.y);

        Tiempo += 1 * Time.deltaTime;

        // A hit at Tiempo 0.25 keeps the explosion for about 0.75 s before this branch destroys
        // it.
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
        if (other.name == "poderrobot(Clone)")
        {
            if (enemy7.salto == false && enemy7.cubrio == false)
            {
                enemy7.golpeadopoder = true;
                Destroy(other.gameObject);
                controlador7.kameja1 = false;

            }
            if (enemy7.cubrio == true)
            {
                Destroy(other.gameObject);
                controlador7.kameja1 = false;
            }
            // The explosion appears even if salto let the shot pass; a second hit waits until the
            // timer clears explota.
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, 0), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
