/*
 * Shows the credits image across the screen, shifted up by a 25th of the screen height, with a
 * Back button that loads scene index 0.
 */
using UnityEngine;

public class Creditos : MonoBehaviour {

	public Texture creditos;
	

	void OnGUI()
	{
		GUIStyle guiStyleButton = new GUIStyle(GUI.skin.button);
		// Same font-size formula as the other screens' buttons, so text scales with resolution.
		guiStyleButton.fontSize = (Screen.width/28 + Screen.height/28)/2;
		GUIStyle guiStyleImagem = new GUIStyle(GUI.skin.label);
		guiStyleImagem.alignment = TextAnchor.MiddleCenter;
		
		GUI.BeginGroup(new Rect(0, 0, Screen.width/1f, Screen.height/1f));
		
		
		GUI.Label(new Rect(0, Screen.height/-25f, Screen.width/1f, Screen.height/1f), creditos, guiStyleImagem);
		
		
		// Botao Back
		if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/1.3f, Screen.width/3.46f, Screen.height/13f), "Back", guiStyleButton)) 
		{
			Application.LoadLevel (0);
		}
		
		GUI.EndGroup();
	}


}
