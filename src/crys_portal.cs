using UnityEngine;

public class crys_portal : MonoBehaviour {
	
	public GameObject Portalenter;
	public static float crystal = 0;
	
	// Use this for initialization
	void Start () {
		// The static count is reset whenever this starts, so it does not carry across loads.
		crystal = 0;
		Portalenter.active = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The portal only opens on exactly six.
		if(crystal == 6)
		{
			Portalenter.active = true;
		}
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width - 200,10,400,50), "crystal: " + Mathf.CeilToInt(crystal) +"/6");
	}
}
