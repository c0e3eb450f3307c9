/*
 * Pickup: a car01-tagged collider entering it adds one to crys_portal.crystal and destroys the
 * pickup.
 */
using UnityEngine;

public class crystal : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
		void OnTriggerEnter(Collider other) {
		if (other.CompareTag("car01")) {
			crys_portal.crystal++;
			Destroy(gameObject);
		}
	}
}
