/*
 * Draws three image bars with immediate-mode GUI on every OnGUI pass, sized by static ints that
 * other scripts change: vida on the left, vida2 on the right, vida3 below the left bar.
 */
using UnityEngine;

public class barravidac : MonoBehaviour {
		public GUIStyle barravida;
		public Texture2D imagenfondo;
		public Texture2D imagenfrente;
		public GUIStyle barravida2;
		public Texture2D imagenfondo2;
		public Texture2D imagenfrente2;
		public static int   vida2;
		public GUIStyle barravida3;
		public Texture2D imagenfondo3;
		public Texture2D imagenfrente3;
		public static int vida = 256;
		public static int vidadec = 556;
		public static int vida3 = 256;
	
		void OnGUI()      
		{  

		GUI.BeginGroup (new Rect(0,Screen.height/5 ,256  ,40));
		GUI.Box(new Rect(0,0,256,40), imagenfondo,barravida);
		// This inner group is vida pixels wide and clips the 256-pixel foreground, so vida = 128
		// shows half of it.
		GUI.BeginGroup(new Rect(0,0,vida, 40));
		GUI.Box(new Rect(0,0,256,40), imagenfrente,barravida);
		GUI.EndGroup();
		GUI.EndGroup();
				
		GUI.BeginGroup (new Rect(Screen.width-256,Screen.height/5 ,Screen.width  ,40));
		GUI.Box(new Rect(0,0,256,40), imagenfondo2,barravida2);
		vidadec=556-vida2;

		// The foreground shifts right by vida2 while its left part is cut off by the screen edge;
		// vida2 = 100 leaves 156 of 256 pixels showing.
		GUI.BeginGroup(new Rect(vida2,0,vidadec, 40));
		GUI.Box(new Rect(0,0,256,40), imagenfrente2,barravida2);
		GUI.EndGroup();
		GUI.EndGroup();
   
		GUI.BeginGroup (new Rect(0,Screen.height/5+60 ,256  ,40));
		GUI.Box(new Rect(0,0,256,40), imagenfondo3,barravida3);
		GUI.BeginGroup(new Rect(0,0,vida3, 40));
		GUI.Box(new Rect(0,0,256,40), imagenfrente3,barravida3);
		GUI.EndGroup();
		GUI.EndGroup();
	}
}
