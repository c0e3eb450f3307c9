// Plays Unity's part for the game's scene: the objects, the scripts on them and the references the editor would give them.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class GameScene {
	public static void Build() {
		// Clearing first empties the object list, pending Invokes and started scripts and sets
		// Time.time to 0, so building twice gives one scene rather than two copies.
		FrameLoop.Clear();
		Screen.width = 800;
		Screen.height = 480;
		// The garage comes first in the scene's order, so its GUI is drawn before the car's.
		GameObject garage = new GameObject("garage");
		GameObject car01 = new GameObject("car01");
		car01.tag = "car01";
		// Program's touch and leave commands look up this Collider and pass it to the target's
		// trigger and collision handlers as the other body.
		car01.AddComponent<Collider>();
		GameObject car01garage = new GameObject("car01garage");
		CarControllerV2 control = car01.AddComponent<CarControllerV2>();
		// These values are the same as level 0 of the garage's upgrade table set on shop below.
		control.EngineTorque = 100;
		control.maxSpeed = 60;
		GameObject wheels0 = WheelSet("wheels0", car01), wheels1 = WheelSet("wheels1", car01), wheels2 = WheelSet("wheels2", car01);
		// Each set holds itself, then its front left, front right, rear left and rear right wheels.
		Transform[] own = wheels0.transform.GetComponentsInChildren<Transform>(), set1 = wheels1.transform.GetComponentsInChildren<Transform>(), set2 = wheels2.transform.GetComponentsInChildren<Transform>();
		// Index 0 is skipped because it is the set's own Transform. Indices 1 to 4 follow the
		// order in which WheelSet creates the FL, FR, RL and RR children.
		control.FrontLeftWheelT = own[1]; control.FrontRightWheelT = own[2]; control.RearLeftWheelT = own[3]; control.RearRightWheelT = own[4];
		control.FLWheelTransform1 = set1[1]; control.FRWheelTransform1 = set1[2]; control.RLWheelTransform1 = set1[3]; control.RRWheelTransform1 = set1[4];
		control.FLWheelTransform2 = set2[1]; control.FRWheelTransform2 = set2[2]; control.RLWheelTransform2 = set2[3]; control.RRWheelTransform2 = set2[4];
		car01.AddComponent<evacuation>();
		GameObject sirena = new GameObject("sirena");
		// Parenting the siren to the car makes its activeInHierarchy follow the car's.
		sirena.transform.parent = car01.transform;
		car01.AddComponent<migalka>().sirena = sirena;

		GameObject camera = new GameObject("camera");
		camera.AddComponent<CamManager>();

		// Every reference below is assigned before Program runs the first frame. That frame is
		// where FrameLoop calls Awake and Start, so those methods already see the editor-style
		// links.
		menugarage shop = garage.AddComponent<menugarage>();
		shop.car01 = car01;
		shop.car01garage = car01garage;
		shop.cargarage = new GameObject("cargarage");
		shop.mobileControl = new GameObject("mobileControl");
		shop.camera = camera;
		shop.wheels0 = wheels0; shop.wheels1 = wheels1; shop.wheels2 = wheels2;
		// The garage copies live under car01garage. WheelSet's StartsWith check makes
		// wheels0garage active, like wheels0, while the level 1 and 2 sets start inactive.
		shop.wheels0garage = WheelSet("wheels0garage", car01garage); shop.wheels1garage = WheelSet("wheels1garage", car01garage); shop.wheels2garage = WheelSet("wheels2garage", car01garage);
		shop.car01mat = new Material { name = "car01mat" };
		// Torque climbs in steps of 50 from 100 to 250, and maximum speed in steps of 20 from 60
		// to 120.
		shop.EngineTorqueLvl_0 = 100; shop.EngineTorqueLvl_1 = 150; shop.EngineTorqueLvl_2 = 200; shop.EngineTorqueLvl_3 = 250;
		shop.MaxSpeedLvl_0 = 60; shop.MaxSpeedLvl_1 = 80; shop.MaxSpeedLvl_2 = 100; shop.MaxSpeedLvl_3 = 120;

		new GameObject("AdmobVNTIS").AddComponent<AdmobVNTIS_Interstitial>();
		// The names coin1 to coin3 and crystal1 to crystal6 matter because Program's touch and
		// press commands find their target with GameObject.Find by name.
		for (int i = 1; i <= 3; i++) new GameObject("coin" + i).AddComponent<moneta>();
		for (int i = 1; i <= 6; i++) new GameObject("crystal" + i).AddComponent<crystal>();
		GameObject portal = new GameObject("portal");
		portal.AddComponent<portal>();
		new GameObject("crystals").AddComponent<crys_portal>().Portalenter = portal;

		stolb_RB_Destroy stolb = new GameObject("stolb").AddComponent<stolb_RB_Destroy>();
		stolb.destroytime = 3;
		stolb.DestroySound = new AudioClip { name = "DestroySound" };

		GameObject houses = new GameObject("houses");
		houses.transform.position = new Vector3(10, 0, 0);
		Material wall = new Material { name = "wall" };
		House("house1", houses, new Vector3(1, 0, 0), wall);
		House("house2", houses, new Vector3(0, 0, 5), wall);
		// CombineChildren is added after both houses exist, so each house mesh is in place when
		// the first frame starts the script.
		houses.AddComponent<CombineChildren>();

		GameObject play = new GameObject("play");
		play.AddComponent<GUITexture>();
		play.AddComponent<play>();
		GameObject play_night = new GameObject("play_night");
		play_night.AddComponent<GUITexture>();
		play_night.AddComponent<play_night>();
		GameObject warning = new GameObject("warning");
		warning.AddComponent<GUIText>();
		warning.AddComponent<NoAdsInUnityEditorWarningLogic>().displayWarningText = true;
		new GameObject("panel").AddComponent<gui>();
		new GameObject("loading").AddComponent<loadlevel>();
		new GameObject("loading_night").AddComponent<loadlevel_night>();

		// Styles and textures left empty get one named after the field, as Unity's serializer fills them with the scene's art.
		foreach (GameObject root in FrameLoop.objects.Where(o => o.transform.parent == null))
			foreach (MonoBehaviour script in root.transform.GetComponentsInChildren<MonoBehaviour>())
				foreach (FieldInfo field in script.GetType().GetFields())
					if (field.GetValue(script) != null) continue;
					else if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
					else if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D { name = field.Name });
	}

	// A set of four wheels (front left, front right, rear left, rear right) under the car; only wheels0 is fitted at first.
	static GameObject WheelSet(string name, GameObject car) {
		GameObject set = new GameObject(name);
		set.transform.parent = car.transform;
		// For example, wheels0 and wheels0garage start active, while wheels1, wheels2 and their
		// garage copies start inactive.
		set.active = name.StartsWith("wheels0");
		foreach (string wheel in new[] { "FL", "FR", "RL", "RR" })
			new GameObject(name + wheel).transform.parent = set.transform;
		return set;
	}

	static void House(string name, GameObject houses, Vector3 place, Material material) {
		GameObject house = new GameObject(name);
		house.transform.parent = houses.transform;
		house.transform.localPosition = place;
		// Each house gets a three-vertex triangle so that combining has points to merge. For
		// house1 these are (0,0,0), (1,0,0) and (0,2,0) before any offset.
		house.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, new Vector3(1, 0, 0), new Vector3(0, 2, 0) } };
		// Both houses share the one wall material passed in.
		house.AddComponent<MeshRenderer>().sharedMaterials = new[] { material };
	}
}
