/*
 * Moves this trigger each frame to enemy31.x and enemy31.y, and reacts to poderrobot clones either
 * by flagging enemy31.golpeadopoder or by just absorbing the shot, spawning an explosion whenever
 * none is alive.
 */
using UnityEngine;

public class balla31 : MonoBehaviour
{
    public GameObject explotar;
    public GameObject explotarbase;

    GameObject explota;

    float Tiempo = 0;
    /// <summary>
    /// Shared between both methods: OnTriggerEnter2D clears it when it spawns explota, and Update
    /// sets it again after destroying it.
    /// </summary>
    bool explosiondestruida = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(enemy31.x, enemy31.y);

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
        // Unity gives instantiated copies a "(Clone)" suffix, so this matches spawned projectiles,
        // not the prefab's plain name.
        if (other.name == "poderrobot(Clone)")
        {
            if (enemy31.salto == false && enemy31.cubrio == false)
            {
                enemy31.golpeadopoder = true;
                Destroy(other.gameObject);
                controles.kameja1 = false;

            }
            if (enemy31.cubrio == true)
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
