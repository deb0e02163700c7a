/*
 * Places this trigger at enemy51.x and enemy51.y each frame; a rayohielo clone entering it either
 * sets enemy51.golpeadopoder or is just absorbed when cubrio is set, clearing controles.kameja1 in
 * both cases, and one explosion spawns at a time.
 */
using UnityEngine;

public class balla51 : MonoBehaviour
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
        transform.position = new Vector2(enemy51.x, enemy51.y);

        Tiempo += 1 * Time.deltaTime;

        // Nothing resets Tiempo between spawns, so the moment of destruction follows this cycle,
        // not the time of the hit.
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
        if (other.name == "rayohielo(Clone)")
        {
            if (enemy51.salto == false && enemy51.cubrio == false)
            {
                enemy51.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;


            }
            if (enemy51.cubrio == true)
            {
                Destroy(other.gameObject);
                controles.kameja1 = false;
            }
            // Checked after the flag branches, so the explosion appears even when salto let the
            // shot through.
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }

    }

}
