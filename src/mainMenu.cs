/*
 * Draws the title screen with a SOCCER ADVENTURE label and three buttons that load the "main" or
 * "tutorial" scene or quit, and quits on Escape.
 */
using System;
using UnityEngine;

[Serializable]
public class mainMenu : MonoBehaviour
{
	public GUISkin skin;
	
	public void Start () {
	}
	
	public void Update () {
		if(Input.GetKey(KeyCode.Escape))
			Application.Quit();
	}
	
	public void OnGUI() {
		GUI.skin = skin;
		// Font sizes scale with screen width so the menu keeps its proportions; a width of 1080
		// gives 40 for buttons.
		skin.button.fontSize = Screen.width/27;
		skin.label.fontSize = Screen.width/20;
		GUI.Label(new Rect(Screen.width/2.1f,0,Screen.width/2,Screen.height/2), "SOCCER\nADVENTURE");
		GUI.Box(new Rect(Screen.width/10,Screen.height/3.4f,Screen.width/3,Screen.height/1.7f),string.Empty);
		if(GUI.Button(new Rect(Screen.width/8,Screen.height/3.2f,Screen.width/3.5f,Screen.height/6),"PLAY")) {
			Application.LoadLevel("main");
		}
		// Each button row sits 1.15 button heights below the last, leaving a small gap.
		if(GUI.Button(new Rect(Screen.width/8,Screen.height/3.2f+Screen.height/6*1.15f,Screen.width/3.5f,Screen.height/6),"TUTORIAL"))
			Application.LoadLevel("tutorial");
		if(GUI.Button(new Rect(Screen.width/8,Screen.height/3.2f+Screen.height/6*2.3f,Screen.width/3.5f,Screen.height/6),"EXIT"))
			Application.Quit();
	}
}
