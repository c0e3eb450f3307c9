/*
 * Runs a garage screen, drawn with Unity's immediate-mode GUI, where the player spends coins on
 * engine, transmission, wheel and paint upgrades for one car and switches between the garage and
 * driving. Start loads the coin balance and upgrade levels from PlayerPrefs, applies them to the
 * car's CarControllerV2 and opens the garage. OnGUI then redraws the screen on every GUI call,
 * branching on the garage, nocoins and coins_buy flags. Each purchase saves its new level and the
 * balance at once. Coins also arrive from AdColony rewarded videos through UpdateCurrencyText.
 */
using UnityEngine;
using System;

public class menugarage : MonoBehaviour {	
	public GameObject  car01;
	/// <summary>
	/// Garage display model. Its local position is reset to one fixed point after each engine,
	/// transmission or wheel purchase.
	/// </summary>
	public GameObject  car01garage;
	/// <summary>
	/// Camera target while the garage is open. car01 becomes the target again when the player
	/// returns to driving.
	/// </summary>
	public GameObject  cargarage;
	/// <summary>
	/// Touch controls, hidden while the garage is open and shown again on return.
	/// </summary>
	public GameObject mobileControl;
	
	/// <summary>
	/// Wheel visuals for the driving car and the garage model. For WheelLvl 1 or 2, exactly one set
	/// of each trio is left active.
	/// </summary>
	public GameObject wheels0;
	public GameObject wheels1;
	public GameObject wheels2;	
	public GameObject wheels0garage;
	public GameObject wheels1garage;
	public GameObject wheels2garage;
	
	public Texture2D PanelTexture;
	public Texture2D button_garage;
	public Texture2D garageclosetex;
	
	public GameObject camera;
	
	private GUIStyle garageText = new GUIStyle();
	/// <summary>
	/// Material that the paint button recolours. The colour is not written to PlayerPrefs.
	/// </summary>
	public Material car01mat;
	
	/// <summary>
	/// Shows the small button that reopens the garage. It is false while the garage is open.
	/// </summary>
	private bool buttongarage = true;
	
	// Define app ID
	public String appVersion = "1.0";
	/// <summary>
	/// ConfigureZoneString overwrites both ids in Start, so values set in the inspector do not
	/// reach AdColony.Configure.
	/// </summary>
	public String appId = string.Empty;
	public String zoneId = string.Empty;
	
	/// <summary>
	/// Static, so every script shares one balance. It is a float but is displayed rounded up, and
	/// prices are whole numbers.
	/// </summary>
	public static float coins = 0;
	/// <summary>
	/// True only while AdColony reports this script's zone as available. It chooses between the
	/// watch button and the unavailable button.
	/// </summary>
	private bool reclam = false;
	
	/// <summary>
	/// Upgrade tiers, stored as floats under keys such as "EngineLVL". Engine and transmission go
	/// from 0 to 3, and wheels from 0 to 2.
	/// </summary>
	public float EngineLvl;
	public float TransLvl;
	public float WheelLvl;
	public float ColorLvl;
	
	/// <summary>
	/// Engine torque for each tier. The shown code never assigns the level 0 value.
	/// </summary>
	public float EngineTorqueLvl_0;
	public float EngineTorqueLvl_1;
	public float EngineTorqueLvl_2;
	public float EngineTorqueLvl_3;	
	
	/// <summary>
	/// Top speed for each transmission tier, written to the car's maxSpeed.
	/// </summary>
	public float MaxSpeedLvl_0;
	public float MaxSpeedLvl_1;
	public float MaxSpeedLvl_2;
	public float MaxSpeedLvl_3;	
	
	public GUIStyle line;
	
	public GUIStyle engine_but;	
	public GUIStyle trans_but;	
	public GUIStyle wheel_but;	
	public GUIStyle color_but;
	
	public GUIStyle engine_but_lvl;
	public GUIStyle engine_but_buy;
	
	public GUIStyle trans_but_lvl;
	public GUIStyle trans_but_buy;
	
	public GUIStyle wheel_but_lvl;
	public GUIStyle wheel_but_buy;
	

	public GUIStyle upline;
	
	public GUIStyle coins_label;
	public GUIStyle buycoins;
	public GUIStyle backtogame;
	
	public GUIStyle label1;
	public GUIStyle label2;
	public GUIStyle label_coin;
	
	/// <summary>
	/// Set when a purchase is refused. It opens the out-of-coins dialog and blocks further
	/// purchases until it is cleared.
	/// </summary>
	private bool nocoins;
	/// <summary>
	/// Opens the reward-video dialog. While it is set, purchases are blocked as well.
	/// </summary>
	private bool coins_buy;
	
	/// <summary>
	/// True while the garage UI is drawn and driving is disabled.
	/// </summary>
	public bool garage;
	
	/// <summary>
	/// Builds a colour from three independent Random.value draws in [0,1]. The alpha is 1.
	/// </summary>
	Color RandomColour()
	{
		float r,g,b;
		r = UnityEngine.Random.value;
		b = UnityEngine.Random.value;
		g = UnityEngine.Random.value;
	
		return new Color (r,b,g);
	}
	
	/// <summary>
	/// The interstitial handler is attached only if a GameObject named "AdmobVNTIS" exists. The
	/// AdColony ids must be set before Configure runs.
	/// </summary>
	void Start () {		
		// interstitial
		AdmobVNTIS_Interstitial instance = AdmobVNTIS_Interstitial._get();
		// You need if you want to use callback method for interstitial
		if(instance != null){
			instance.OnAdOpened += callThisMethodWhenAdOpened;
		}
		//
		// Configure String 
		ConfigureZoneString();
		// Change configure
		AdColony.Configure(appVersion, appId, zoneId); 
		// These callbacks are assigned, not added, so they replace any handler already stored
		// there.
		AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
		AdColony.OnV4VCResult = UpdateCurrencyText;	
		
		// A missing key counts as 0, so a first run starts with no coins and every upgrade at tier
		// 0.
		if (PlayerPrefs.HasKey("coins")) {
            		coins = PlayerPrefs.GetFloat("coins");} else {coins = 0;}
		
		if (PlayerPrefs.HasKey("EngineLVL")) {
            		EngineLvl = PlayerPrefs.GetFloat("EngineLVL");} else {EngineLvl = 0;}
		if (PlayerPrefs.HasKey("TransLVL")) {
            		TransLvl = PlayerPrefs.GetFloat("TransLVL");} else {TransLvl = 0;}
		if (PlayerPrefs.HasKey("WheelLVL")) {
            		WheelLvl = PlayerPrefs.GetFloat("WheelLVL");} else {WheelLvl = 0;}
		if (PlayerPrefs.HasKey("ColorLVL")) {
            		ColorLvl = PlayerPrefs.GetFloat("ColorLVL");} else {ColorLvl = 0;}
		// saved levels on the car
		CarControllerV2 car = car01.GetComponent<CarControllerV2>();
		// Only tiers above 0 change the car, so tier 0 keeps the prefab's own values. For example,
		// a saved EngineLvl of 2 sets EngineTorque to EngineTorqueLvl_2.
		if(EngineLvl == 1) car.EngineTorque = EngineTorqueLvl_1;
		if(EngineLvl == 2) car.EngineTorque = EngineTorqueLvl_2;
		if(EngineLvl == 3) car.EngineTorque = EngineTorqueLvl_3;
		if(TransLvl == 1) car.maxSpeed = MaxSpeedLvl_1;
		if(TransLvl == 2) car.maxSpeed = MaxSpeedLvl_2;
		if(TransLvl == 3) car.maxSpeed = MaxSpeedLvl_3;
		if(WheelLvl == 1) {car.FrontLeftWheelT = car.FLWheelTransform1; car.FrontRightWheelT = car.FRWheelTransform1; car.RearLeftWheelT = car.RLWheelTransform1; car.RearRightWheelT = car.RRWheelTransform1;}
		if(WheelLvl == 2) {car.FrontLeftWheelT = car.FLWheelTransform2; car.FrontRightWheelT = car.FRWheelTransform2; car.RearLeftWheelT = car.RLWheelTransform2; car.RearRightWheelT = car.RRWheelTransform2;}
		// For a saved wheel tier, the stock sets are hidden and the matching set is shown on both
		// models. WheelLvl 1 leaves only wheels1 and wheels1garage active.
		if(WheelLvl > 0) {wheels0.active = wheels0garage.active = false; wheels1.active = wheels1garage.active = WheelLvl == 1; wheels2.active = wheels2garage.active = WheelLvl == 2;}
		//Car button			
		garage = true;	
		// The game starts inside the garage, with the reopen button hidden until the player goes
		// back to driving.
		buttongarage = false;
		
		
	}
	
	void Update () {
	}
	
	/// <summary>
	/// Replaces appId and zoneId with fixed strings. Start calls this before AdColony.Configure.
	/// </summary>
	public void ConfigureZoneString()
	{
		appId = "YOUR_ADCOLONY_APP_ID";
	
		zoneId = "YOUR_ADCOLONY_ZONE_ID";
	}
	
	/// Event: Update the availability of ad.
	public void OnAdAvailabilityChange(bool available, string zoneIdChanged)
	{
		// Only this zone counts. A change reported for any other zone sets reclam to false, even
		// if that zone became available.
		reclam = available && zoneId == zoneIdChanged;
		
	}
	
	/// Event: Update the currency balance.
	public void UpdateCurrencyText(bool success, string currencyName, int currencyAwarded)
	{
		// Only a successful view pays out. The awarded amount is added and saved at once, and the
		// currency name is ignored.
		if(success)
		{
		coins = coins + currencyAwarded;
		PlayerPrefs.SetFloat("coins", coins);
		}
		
		
	}
	
	
	/// <summary>
	/// Unity can call this several times per frame. All state lives in the fields, so the garage
	/// block re-applies the camera and control settings on every call while garage is true.
	/// </summary>
	void OnGUI ()
    {	

		// The balance is always drawn, rounded up, so 2.3 coins shows as 3.
		GUI.Label(new Rect(Screen.width - 210, 10, 400, 50), "coins: "+Mathf.CeilToInt(coins));
		
		if(buttongarage == true)
		{
			if (GUI.Button (new Rect (Screen.width-100,50,80,80), button_garage, "")) 
			{
				garage = true;
				buttongarage=false;
			};	
		}
		
		if(garage == true){
			
			// garage
			car01.GetComponent<evacuation>().evac = false;			
			// Garage mode, applied on every call: evacuation off, camera switching stopped with
			// its count reset to 0, player and mobile control off, the camera aimed at the garage
			// model, and touch controls hidden.
			camera.GetComponent<CamManager>().camerachange=false;
			camera.GetComponent<CamManager>().cameraChangeCount=0;	
			car01.GetComponent<CarControllerV2>().canControl=false;
			car01.GetComponent<CarControllerV2>().mobileController=false;
			camera.GetComponent<CamManager>().enabled=true;
			camera.GetComponent<CamManager>().target=cargarage;
			mobileControl.active=false;
			
			GUI.Label (new Rect (0,0,Screen.width,Screen.height/8) , "" , upline);
			// coins
			GUI.Label (new Rect (Screen.width/2.2f,10,Screen.width/8,Screen.height/12) , "" + Mathf.CeilToInt(coins) , coins_label);
			
			// Opens the reward-video dialog directly, without waiting for a failed purchase.
			if (GUI.Button (new Rect (Screen.width/1.65f,10,Screen.height/12,Screen.height/12) , "" , buycoins)) 
			{
				coins_buy = true;
			};
			
			// Leaving the garage reverses garage mode, except that cameraChangeCount is not reset.
			// It then requests an interstitial each time.
			if (GUI.Button (new Rect (Screen.width/1.17f,10,Screen.width/8,Screen.height/12) , "" , backtogame))
			{
				
			// play 
			car01.GetComponent<evacuation>().evac = true;			
			camera.GetComponent<CamManager>().camerachange=true;	
			car01.GetComponent<CarControllerV2>().canControl=true;
			car01.GetComponent<CarControllerV2>().mobileController=true;
			camera.GetComponent<CamManager>().enabled=true;
			camera.GetComponent<CamManager>().target=car01;
			garage = false;
			buttongarage = true;
			mobileControl.active=true;
				
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
			};
			
			//engine
			GUI.Label (new Rect (Screen.width/15,0,Screen.width/7,Screen.height) , "" , line);
			
			// Each engine tier costs its own number, so 0→1 costs 1, 1→2 costs 2 and 2→3 costs 3,
			// six coins in all. The checks are separate ifs, not else-if, so after a purchase the
			// block for the new tier is drawn in the same call.
			if(EngineLvl == 0)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/20,Screen.width/10,Screen.width/10), "", engine_but)) 
				{
					// A purchase needs enough coins and no open dialog; otherwise nocoins opens
					// the out-of-coins dialog. With 1.5 coins and a price of 2 it fails, even
					// though the balance shows 2.
					if(coins >= 1 && nocoins == false && coins_buy == false)
					{	
					EngineLvl = 1;
					car01.GetComponent<CarControllerV2>().EngineTorque = EngineTorqueLvl_1;
					coins = coins - 1;
					
						// The level and the balance are saved together right after the change, so
						// quitting just after a purchase keeps both.
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("EngineLVL", EngineLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				// Draws the price of the next tier, then the current tier.
				GUI.Label (new Rect (Screen.width/9,Screen.height/50,Screen.width/17,Screen.height/15), "1", engine_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/6,Screen.width/30,Screen.height/20), "0", engine_but_lvl);
			}
			if(EngineLvl == 1)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/20,Screen.width/10,Screen.width/10), "", engine_but)) 
				{
					if(coins >= 2 && nocoins == false && coins_buy == false)
					{
					EngineLvl = 2;
					car01.GetComponent<CarControllerV2>().EngineTorque = EngineTorqueLvl_2;
					coins = coins - 2;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("EngineLVL", EngineLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/50,Screen.width/17,Screen.height/15), "2", engine_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/6,Screen.width/30,Screen.height/20), "1", engine_but_lvl);
			}
			if(EngineLvl == 2)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/20,Screen.width/10,Screen.width/10), "", engine_but)) 
				{
					if(coins >= 3 && nocoins == false && coins_buy == false)
					{
					EngineLvl = 3;
					car01.GetComponent<CarControllerV2>().EngineTorque = EngineTorqueLvl_3;
					coins = coins - 3;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("EngineLVL", EngineLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/50,Screen.width/17,Screen.height/15), "3", engine_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/6,Screen.width/30,Screen.height/20), "2", engine_but_lvl);
			}
			// Top tier: the button is still drawn but does nothing, and no price is shown.
			if(EngineLvl == 3)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/20,Screen.width/10,Screen.width/10), "", engine_but)) 
				{
					
				}
				GUI.Label (new Rect (Screen.width/6,Screen.height/6,Screen.width/30,Screen.height/20), "3", engine_but_lvl);
			}
			
			//trans
			if(TransLvl == 0)
			{
				// Transmission follows the same 1, 2, 3 price ladder as the engine but raises
				// maxSpeed instead of torque.
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/3.5f,Screen.width/10,Screen.width/10), "", trans_but)) 
				{
					if(coins >= 1 && nocoins == false && coins_buy == false)
					{
					TransLvl = 1;
					car01.GetComponent<CarControllerV2>().maxSpeed = MaxSpeedLvl_1;
					coins = coins - 1;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("TransLVL", TransLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/3.9f,Screen.width/17,Screen.height/15), "1", trans_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/2.5f,Screen.width/30,Screen.height/20), "0", trans_but_lvl);
			}
			if(TransLvl == 1)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/3.5f,Screen.width/10,Screen.width/10), "", trans_but)) 
				{
					if(coins >= 2 && nocoins == false && coins_buy == false)
					{
					TransLvl = 2;
					car01.GetComponent<CarControllerV2>().maxSpeed = MaxSpeedLvl_2;
					coins = coins - 2;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("TransLVL", TransLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/3.9f,Screen.width/17,Screen.height/15), "2", trans_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/2.5f,Screen.width/30,Screen.height/20), "1", trans_but_lvl);
			}
			if(TransLvl == 2)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/3.5f,Screen.width/10,Screen.width/10), "", trans_but)) 
				{
					if(coins >= 3 && nocoins == false && coins_buy == false)
					{
					TransLvl = 3;
					car01.GetComponent<CarControllerV2>().maxSpeed = MaxSpeedLvl_3;
					coins = coins - 3;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("TransLVL", TransLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/3.9f,Screen.width/17,Screen.height/15), "3", trans_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/2.5f,Screen.width/30,Screen.height/20), "2", trans_but_lvl);
			}
			// Top transmission tier: the button does nothing.
			if(TransLvl == 3)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/3.5f,Screen.width/10,Screen.width/10), "", trans_but)) 
				{
					
				}
				GUI.Label (new Rect (Screen.width/6,Screen.height/2.5f,Screen.width/30,Screen.height/20), "3", trans_but_lvl);
			}	
			
			// wheels
			if(WheelLvl == 0)
			{
				// Wheels have two paid tiers, costing 1 and then 2. Each one changes both the
				// controller's wheel transforms and the visible wheel sets.
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/1.9f,Screen.width/10,Screen.width/10), "", wheel_but)) 
				{
					if(coins >= 1 && nocoins == false && coins_buy == false)
					{
					WheelLvl = 1;
					
					// The controller is pointed at the tier's wheel transforms along with the mesh
					// swap below, so both change together.
					car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
					car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
					car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
					car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;
					
					wheels0.active = false;
						wheels1.active = true;
						wheels2.active = false;
						
						wheels0garage.active = false;
						wheels1garage.active = true;
						wheels2garage.active = false;
					coins = coins - 1;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("WheelLVL", WheelLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/2,Screen.width/17,Screen.height/15), "1", wheel_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/1.56f,Screen.width/30,Screen.height/20), "0", wheel_but_lvl);
			}
			if(WheelLvl == 1)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/1.9f,Screen.width/10,Screen.width/10), "", wheel_but)) 
				{
					if(coins >= 2 && nocoins == false && coins_buy == false)
					{
					WheelLvl = 2;
					
					car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
					car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
					car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
					car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;
					
					wheels0.active = false;
						wheels1.active = false;
						wheels2.active = true;
						wheels0garage.active = false;
						wheels1garage.active = false;
						wheels2garage.active = true;
					coins = coins - 2;
					
						car01garage.transform.localPosition = new Vector3(1242.5f,-26.5f,2161.05f);				
						PlayerPrefs.SetFloat("WheelLVL", WheelLvl);						
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
				}
				GUI.Label (new Rect (Screen.width/9,Screen.height/2,Screen.width/17,Screen.height/15), "2", wheel_but_buy);
				GUI.Label (new Rect (Screen.width/6,Screen.height/1.56f,Screen.width/30,Screen.height/20), "1", wheel_but_lvl);
			}
			// Top wheel tier: the button does nothing.
			if(WheelLvl == 2)
			{
				if (GUI.Button (new Rect (Screen.width/11,Screen.height/1.9f,Screen.width/10,Screen.width/10), "", wheel_but)) 
				{
					
				}
				GUI.Label (new Rect (Screen.width/6,Screen.height/1.56f,Screen.width/30,Screen.height/20), "2", wheel_but_lvl);
			}	
			
			// color
			if (GUI.Button (new Rect (Screen.width/11,Screen.height/1.3f,Screen.width/10,Screen.width/10), "", color_but)) 
			{		
			// Paint can be bought any number of times at 1 coin each. No tier is recorded; only
			// the new balance is saved.
			if(coins >= 1 && nocoins == false && coins_buy == false)
					{	
					car01mat.color = RandomColour();
					coins = coins - 1;
						PlayerPrefs.SetFloat("coins", coins);
					}
					else
					{			
				      nocoins = true;
					}
			}
					// Paint price label.
					GUI.Label (new Rect (Screen.width/9,Screen.height/1.35f,Screen.width/17,Screen.height/15), "1", engine_but_buy);
				
			// Full-screen dialog drawn over the garage. One button switches to the reward dialog,
			// and the other only closes this one.
			if(nocoins == true)
			{	
			// Фон
			GUI.Label (new Rect (0,0,Screen.width,Screen.height),"",upline);
			// сообщение 
			GUI.Label (new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - Screen.height/4,Screen.width/2,Screen.height/3) ,"недостаточно запчастей, хотите больше?",label1);
			// кнопка да
			if(GUI.Button(new Rect (Screen.width/1.82f,Screen.height/1.6f,Screen.width/5,Screen.width/10), "Да" , label1))
			{
				// Swaps the out-of-coins dialog for the reward dialog.
				coins_buy = true;
      			nocoins = false;
			}
			// кнопка нет
			if(GUI.Button(new Rect (Screen.width/4,Screen.height/1.6f,Screen.width/5,Screen.width/10), "Нет" , label1))
			{
				nocoins = false;
			}		
			}
			
			
			// reward add	
			if(coins_buy == true)
			{	
			// Фон
			GUI.Label (new Rect (0,0,Screen.width,Screen.height),"",upline);
			// сообщение 
			GUI.Label (new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - Screen.height/4,Screen.width/2,Screen.height/3) ,"Смотреть видео. БЕСПЛАТНО",label1);
			// coin +1
			GUI.Label (new Rect (Screen.width/2,Screen.height/2.3f,Screen.height/10,Screen.height/10) ,"+ 1",label_coin);
			
			// The watch button appears only while reclam is set. A click checks availability again
			// before offering the video, and the reward arrives later through UpdateCurrencyText.
			if(reclam == true)
		{
			
			if(GUI.Button(new Rect (Screen.width/4,Screen.height/1.6f,Screen.width/5,Screen.width/10), "СМОТРЕТЬ" , label1))
			{
			if (AdColony.IsVideoAvailable (zoneId)) {	
				AdColony.OfferV4VC(true,zoneId);					
					}
			}
			
		}
		else
		{
			// Inert button with a label drawn in the same rectangle.
			if(GUI.Button(new Rect (Screen.width/4,Screen.height/1.6f,Screen.width/5,Screen.width/10), "Недоступно" , label1))
			{
				
			}	
			
			GUI.Label (new Rect (Screen.width/4,Screen.height/1.6f,Screen.width/5,Screen.width/10), "Попробуйте позже" , label2);
		}
			
			// кнопка назад
			if(GUI.Button(new Rect (Screen.width/1.82f,Screen.height/1.6f,Screen.width/5,Screen.width/10), "Назад" , label1))
			{
				// Clearing both flags closes the dialogs and allows purchases again.
				nocoins = false;
				coins_buy = false;
			}	
			}
		
		}
	}
	
	
	
	
	
	/// <summary>
	/// Attached to the interstitial's OnAdOpened in Start and does nothing.
	/// </summary>
	void callThisMethodWhenAdOpened () {
    }
	
	
}
