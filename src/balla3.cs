/*
 * Pins this trigger each frame to enemy3.x and enemy3.y; a poderice2 clone entering it sets enemy3
 * and controles flags and spawns one explosion, which the Update timer later destroys.
 */
using UnityEngine;

public class balla3 : MonoBehaviour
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
        transform.position = new Vector2(enemy3.x, enemy3.y);

        Tiempo += 1 * Time.deltaTime;

        // Tiempo is not reset when an explosion spawns, so the explosion lasts only until the next
        // one-second mark: spawned at Tiempo 0.7, it is removed about 0.3 s later.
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
        if (other.name == "poderice2(Clone)")
        {
            if (enemy3.salto == false && enemy3.cubrio == false)
            {
                enemy3.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;

            }
            // With salto true and cubrio false, neither branch runs, so the projectile stays in
            // the scene.
            if (enemy3.cubrio == true)
            {
                Destroy(other.gameObject);
                controles.kameja1 = false;
            }
            if (explosiondestruida)
            {
                explota = Instantiate(explotar, new Vector3(transform.position.x - 1, transform.position.y + 2, -3), explotarbase.transform.rotation);
                explosiondestruida = false;
            }
        }
    }

}
