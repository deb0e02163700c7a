using UnityEngine;

public class choquepoder : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Matches spawned projectiles by clone name; any other object passing through is ignored.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "podere1(Clone)") 
		{
			Destroy(other.gameObject);
		}
		if (other.name == "podere2(Clone)") 
		{
			Destroy(other.gameObject);
		}
		if (other.name == "podert(Clone)") 
		{
			Destroy(other.gameObject);
		}
		if (other.name == "poders(Clone)") 
		{
			Destroy(other.gameObject);
		}

	}
}
