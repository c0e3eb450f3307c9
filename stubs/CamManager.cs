// Stand-in for the camera's script CamManager, which the files use and do not hold: its camera work needs the engine's renderer, which is not rebuilt. Only the fields that menugarage sets.
using UnityEngine;

public class CamManager : MonoBehaviour {
	public bool camerachange;
	public int cameraChangeCount;
	public GameObject target;
}
