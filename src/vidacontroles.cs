using UnityEngine;

/// <summary>
/// Shows controles' health as text where barravidac draws the player's bar; controles writes it
/// to cadena after every hit.
/// </summary>
public class vidacontroles : MonoBehaviour {
		public static int cadena = 1000;

		void OnGUI()
		{
		GUI.Label(new Rect(0,Screen.height/5 ,256  ,40), cadena.ToString());
		}
}
