/*
 * Destroys some projectile clones that enter this object's 2D trigger, matched by exact instance
 * name. Two of them also clear controles.kameja1, so controles can fire its power again before its
 * own one-second reset.
 */
using UnityEngine;

public class barreras : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}
		void OnTriggerEnter2D(Collider2D other)
		{
			if (other.name == "poderice2(Clone)") 
			{
				controles.kameja1=false;
				Destroy(other.gameObject);
			}
			if (other.name == "poder-fuego(Clone)") 
			{
				controles.kameja1=false;
				Destroy(other.gameObject);
			}
			if (other.name == "poderrobot(Clone)") 
			{
				Destroy(other.gameObject);
			}
			if (other.name == "podert(Clone)") 
			{
				Destroy(other.gameObject);
			}
			if (other.name == "podere2(Clone)") 
			{
				Destroy(other.gameObject);
			}
			if (other.name == "poderverde(Clone)") 
			{
				Destroy(other.gameObject);
			}
		}
}
