using UnityEngine;

public class choquepodert : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only the three named projectile clones are destroyed; everything else passes through.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "poderr(Clone)") 
		{
			Destroy(other.gameObject);
		}
		if (other.name == "poderg(Clone)") 
		{
			Destroy(other.gameObject);
		}
		if (other.name == "poders(Clone)") 
		{
			Destroy(other.gameObject);
		}
		
	}
}
