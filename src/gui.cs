/*
 * Draws a vertical bar and three icons each frame as styled labels with no text. Their sizes and
 * positions are fractions of screen width or height, so the layout scales with resolution.
 */
using UnityEngine;

public class gui : MonoBehaviour {
	public GUIStyle line;
	public GUIStyle engine_but;
	public GUIStyle trans_but;
	public GUIStyle wheel_but;
	public GUIStyle color_but;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnGUI()
	{
			GUI.Label(new Rect(Screen.width/15,0,Screen.width/7,Screen.height),string.Empty,line);
			GUI.Label(new Rect(Screen.width/11,Screen.width/20,Screen.width/10,Screen.width/10),string.Empty,engine_but);	
			GUI.Label(new Rect(Screen.width/11,Screen.width/5.5f,Screen.width/10,Screen.width/10),string.Empty,trans_but);
			GUI.Label(new Rect(Screen.width/11,Screen.width/3.15f,Screen.width/10,Screen.width/10),string.Empty,wheel_but);
								
	}
}
