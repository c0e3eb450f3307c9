/*
 * Shows a centred text while a collider tagged car01 is inside this trigger. Entering sets
 * portal_text, leaving clears it, and OnGUI draws the label while it is set.
 */
using UnityEngine;

public class portal : MonoBehaviour {
	public bool portal_text;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter (Collider other) {
		
		if (other.CompareTag("car01"))
		{					
			portal_text=true;
			}
		}
	void OnTriggerExit (Collider other) {
		
		if (other.CompareTag("car01"))
		{					
			portal_text=false;
			}
		}
	void OnGUI ()
    {
		if(portal_text==true)
		{
		GUI.Label (new Rect (Screen.width/2,Screen.height/2,500,100) , "TO BE CONTINUED...");
		}
	}
}
