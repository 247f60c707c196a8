/*
 * Draws the start screen: a full-screen image and three stacked buttons. Start loads scene index
 * 1, Credits loads scene index 10, and Exit quits.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	

	public Texture phantom;

	void OnGUI()
	{
		GUIStyle guiStyleButton = new GUIStyle(GUI.skin.button);
		// The button font is the mean of width/28 and height/28 in integer division, so it matches
		// Botao's and Creditos' buttons at the same resolution.
		guiStyleButton.fontSize = (Screen.width/28 + Screen.height/28)/2;
		GUIStyle guiStyleImagem = new GUIStyle(GUI.skin.label);
		guiStyleImagem.alignment = TextAnchor.MiddleCenter;
		
		GUI.BeginGroup(new Rect(0, 0, Screen.width/1f, Screen.height/1f));
		
		
		GUI.Label(new Rect(0, 0, Screen.width/1f, Screen.height/1f), phantom, guiStyleImagem);
		
		// Botao Start
		if (GUI.Button(new Rect(Screen.width/1.5f, Screen.height/3f, Screen.width/3.46f, Screen.height/14f), "Start", guiStyleButton)) 
		{
			Application.LoadLevel (1);
		}

		// Botao Credits
		if (GUI.Button(new Rect(Screen.width/1.5f, Screen.height/2f, Screen.width/3.46f, Screen.height/14f), "Credits", guiStyleButton)) 
		{
			Application.LoadLevel (10);
		}

		//Botao Exit
		if (GUI.Button(new Rect(Screen.width/1.5f, Screen.height/1.5f, Screen.width/3.46f, Screen.height/14f), "Exit", guiStyleButton)) 
		{
			// Application.Quit ends a built player; inside the Unity Editor it has no effect.
			Application.Quit ();
		}

		
		GUI.EndGroup();
	}
}
