/*
 * Toggles a siren object with an on-screen button. Each press moves migalkaChangeCount between 0
 * and 1, wrapping 2 back to 0, and Update sets sirena's active state from that count every frame.
 */
using UnityEngine;

public class migalka : MonoBehaviour {
	public GameObject sirena;	

	public Texture2D  button_changemigalka;
	
	public int migalkaChangeCount;
	
	public bool migalkachange = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		switch (migalkaChangeCount)
        	{
            case 0:
				sirena.active = false;
                break;
            case 1:
                sirena.active = true;
                break;				
            case 2:
				break;
			}	
	}
	
	void OnGUI ()
    {	
		if(migalkachange == true)
		{
			if (GUI.Button (new Rect (Screen.width-100,250,80,80), button_changemigalka, "")) 
			{
				migalkaChangeCount++;
				if(migalkaChangeCount == 2){ migalkaChangeCount = 0;}
			};	
		}
	}
}
