using UnityEngine;

/// <summary>
/// Empty component with no fields or behaviour; attaching it does nothing.
/// </summary>
public class balla8c : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
