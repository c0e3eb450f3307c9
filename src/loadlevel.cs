/*
 * Starts loading the scene at build index 1 asynchronously when this object starts.
 */
using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
   AsyncOperation async = Application.LoadLevelAsync(1);
   yield return async;
	}
	
}
