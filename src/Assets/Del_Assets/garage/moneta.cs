using UnityEngine;

public class moneta : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only a car01-tagged collider collects the coin. The coin is saved and then destroyed, so it
	/// counts once.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		
		if (other.CompareTag("car01"))
		{					
			menugarage.coins = menugarage.coins + 1;			
			PlayerPrefs.SetFloat("coins", menugarage.coins);
			Destroy(gameObject);
			}
		}
}
