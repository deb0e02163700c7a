/*
 * Pins this trigger to enemy4.x and enemy4.y every frame; a poderg clone entering it sets
 * enemy4.golpeadopoder or is absorbed by cubrio, clearing controlador4.kameja1, and spawns one
 * explosion at a time.
 */
using UnityEngine;

public class balla4 : MonoBehaviour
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
        transform.position = new Vector2(enemy4.x, enemy4.y);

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
        if (other.name == "poderg(Clone)")
        {
            // When salto is true and cubrio false, the projectile is left untouched.
            if (enemy4.salto == false && enemy4.cubrio == false)
            {
                enemy4.golpeadopoder = true;
                Destroy(other.gameObject);
                // This script clears controlador4's kameja1, not controles' as balla3 does.
                controlador4.kameja1 = false;

            }
            if (enemy4.cubrio == true)
            {
                Destroy(other.gameObject);
                controlador4.kameja1 = false;
            }
            if (explosiondestruida)
            {
                // z is 0 here rather than -3; the explosion's lifetime is set by the Update timer,
                // not by this call.
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, 0), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }
}
