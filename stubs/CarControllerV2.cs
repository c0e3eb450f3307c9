// Stand-in for the car's script CarControllerV2, which the files use and do not hold: its driving needs the engine's physics, which is not rebuilt. Only the fields that menugarage sets and reads.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour {
	public bool canControl = true;
	public bool mobileController = true;
	public float EngineTorque;
	public float maxSpeed;

	public Transform FrontLeftWheelT, FrontRightWheelT, RearLeftWheelT, RearRightWheelT;
	public Transform FLWheelTransform1, FRWheelTransform1, RLWheelTransform1, RRWheelTransform1;
	public Transform FLWheelTransform2, FRWheelTransform2, RLWheelTransform2, RRWheelTransform2;
}
