/*
 * Lets a user tune seven haptic material properties of the scene's Touchable objects with a haptic
 * device, and shows the values on screen. Awake sends each Touchable object's HapticProperties, or
 * fixed defaults, to the native plugin, using the object's position in the FindGameObjectsWithTag
 * array as its id. Each frame, Update copies the kept HapticProperties component into the button*
 * fields and runs one Control method per property. While that property's key is held, device
 * button 1 raises the value, button 2 lowers it, and the result is sent to every object id. OnGUI
 * formats the snapshot into the public static strings that Save exports, and toggles the help view
 * through the static exp flag.
 */
using UnityEngine;

public class Botao : MonoBehaviour {

	/// <summary>
	/// Per-frame copies of the kept component's values, taken at the start of Update. The Control
	/// methods test these copies rather than the live fields, and OnGUI displays them; they stay 0
	/// if no component was kept.
	/// </summary>
	private float buttonStiffness;
	private float buttonDamping;
	private float buttonStaticFriction;
	private float buttonDynamicFriction;
	private float buttonPopThrough;
	private float buttonPuncturedStaticFriction;
	private float buttonPuncturedDynamicFriction;

	/// <summary>
	/// Two-decimal text of the button* snapshot, rewritten on every OnGUI call. Save reads these
	/// statics when it builds its export, so they hold values only after this component has drawn
	/// at least once.
	/// </summary>
	public static string Stiffness;
	public static string Damping;
	public static string StaticFriction;
	public static string DynamicFriction;
	public static string PopThrough;
	public static string PuncturedStaticFriction;
	public static string PuncturedDynamicFriction;

	/// <summary>
	/// The first Touchable-tagged object found in Awake. Its name is the on-screen heading, and
	/// Save uses it as the material name and default file name. The edited HapticProperties comes
	/// from the last listed object that has one, which may be a different object.
	/// </summary>
	public static GameObject ObjCena;

	//Variaveis de Texto
	public Texture imagem;
	public Texture helpImagem;

	/// <summary>
	/// The component whose values the controls edit. ReadHapticProperties sets it; it stays null
	/// when no Touchable object has the component, and then Update does nothing.
	/// </summary>
	private HapticProperties myHapticPropertiesScript;

	//Variaveis do Botao Help e Back
	public static int exp = 1;
	/// <summary>
	/// Layout rects computed from the screen size when the component is created. Hiding a rect sets
	/// its x to Screen.width / 0.2, five screen widths to the right, so toggling help changes only
	/// x values. rectBckHelp and rectHelpImage start hidden.
	/// </summary>
	private Rect rectHelp = new Rect(Screen.width / 1.464f, Screen.height / 1.25f, Screen.width / 3.46f, Screen.height / 12f);
	private Rect rectBckHelp = new Rect(Screen.width / 0.2f, Screen.height / 1.1f, Screen.width / 3.46f, Screen.height / 12f);
	private Rect rectGroup = new Rect(0, 0, Screen.width / 1f, Screen.height / 1f);
	private Rect rectHelpImage = new Rect(Screen.width / 0.2f, -50, Screen.width / 1f, Screen.height / 1f);

	/// <summary>
	/// Runs before the first Update, so the edited component is chosen before any key input is
	/// handled.
	/// </summary>
	void Awake(){
		
		ObjCena = GameObject.FindGameObjectWithTag ("Touchable");
		
		// The array index becomes the plugin object id. The Control methods send to ids 0 to
		// Length - 1 of a fresh lookup, so they reach the same ids as long as the number of
		// Touchable objects does not change.
		GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
		int ObjCount = 0;
		foreach (GameObject obj in listaObjetosScene) {
			ReadHapticProperties(ObjCount, obj);
			ObjCount++;
		}
	}
	
	/// <summary>
	/// Registers one object with the plugin under ObjId. Without a HapticProperties component, the
	/// object gets stiffness 1 and every other property 0. With one, each of its seven values is
	/// sent by property name through SetHapticProperty.
	/// </summary>
	public void ReadHapticProperties(int ObjId, GameObject obj){

		HapticProperties hapticPropertiesScript = obj.transform.GetComponent<HapticProperties> (); //Get the HapticProperties Scrip into Objeto

		// Defaults go through the per-property setters, while component values go through the
		// name-keyed setter, so both paths cover all seven properties.
		if (hapticPropertiesScript == null) {
			PluginImport.SetStiffness (ObjId, 1.0f);
			PluginImport.SetDamping (ObjId, 0.0f);
			PluginImport.SetStaticFriction (ObjId, 0.0f);
			PluginImport.SetDynamicFriction (ObjId, 0.0f);
			PluginImport.SetPopThrough (ObjId, 0.0f);
			PluginImport.SetPuncturedStaticFriction (ObjId, 0.0f);
			PluginImport.SetPuncturedDynamicFriction (ObjId, 0.0f);
			Debug.Log ("Haptic Characteristics not set for " + obj.name);			
		} else {
			// Overwritten for every object that has the component, so after Awake's loop the last
			// such object in the array is the one edited at runtime.
			myHapticPropertiesScript = hapticPropertiesScript;
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("stiffness"), myHapticPropertiesScript.stiffness);
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("damping"), myHapticPropertiesScript.damping);
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("staticFriction"), myHapticPropertiesScript.staticFriction);
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("dynamicFriction"), myHapticPropertiesScript.dynamicFriction); 
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("popThrough"), myHapticPropertiesScript.popThrough);
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("puncturedStaticFriction"), myHapticPropertiesScript.puncturedStaticFriction);
			PluginImport.SetHapticProperty (ObjId, ConverterClass.ConvertStringToByteToIntPtr ("puncturedDynamicFriction"), myHapticPropertiesScript.puncturedDynamicFriction);
		}
	}
	
	
	

	//Funçao de loop
	void Update () {

		// With no kept component there is nothing to edit; OnGUI still runs and shows 0.00 for
		// every property.
		if (myHapticPropertiesScript == null) {
			return;
		}

		//Get the Material properties into local variables
		buttonStiffness = myHapticPropertiesScript.stiffness;
		buttonDamping = myHapticPropertiesScript.damping;
		buttonStaticFriction = myHapticPropertiesScript.staticFriction;
		buttonDynamicFriction = myHapticPropertiesScript.dynamicFriction;
		buttonPopThrough = myHapticPropertiesScript.popThrough;
		buttonPuncturedStaticFriction = myHapticPropertiesScript.puncturedStaticFriction;
		buttonPuncturedDynamicFriction = myHapticPropertiesScript.puncturedDynamicFriction;

		// Each method listens on its own key (Q, W, E, R, A, S, D) and changes only its own
		// property, so holding several keys adjusts several properties in the same frame.
		ControlStiffness ();
		ControlDamping ();
		ControlStaticFriction ();
		ControlDynamicFriction ();
		ControlPopThrough ();
		ControlPuncturedStaticFriction ();
		ControlPuncturedDynamicFriction ();
	}

	//Stiffness
	void ControlStiffness ()
	{
		// Both halves run in the same frame while Q is held. The step is 0.05 per second scaled by
		// Time.deltaTime: at 60 fps one frame adds about 0.05 × 0.0167 ≈ 0.00083, so going from 0
		// to 1 takes about 20 seconds of holding button 1. Holding both device buttons adds and
		// removes the same step, leaving the value about unchanged.
		if (Input.GetKey (KeyCode.Q)) {
			if (buttonStiffness < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.stiffness = myHapticPropertiesScript.stiffness + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						// Every Touchable id gets this one value from the kept component, whatever
						// each object was given in Awake.
						PluginImport.SetStiffness (ObjId, myHapticPropertiesScript.stiffness);
					}
				}
			} else {
				// Reached when the snapshot is already 1 or more, even without button 1; the value
				// is pinned to 1 and resent. Because the check uses the snapshot, one step can
				// carry the value a little past 1, e.g. 0.9995 + 0.00083 = 1.00033. This branch
				// pins it back on the next frame that Q is held.
				myHapticPropertiesScript.stiffness = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetStiffness (ObjId, myHapticPropertiesScript.stiffness);
				}
			}
			
			// Mirror of the upper limit: button 2 lowers the value while the snapshot is 0 or
			// more, and a snapshot below 0 is pinned to 0. At exactly 0 this check still passes,
			// so one step can reach about -0.00083 until the next held frame resets it.
			if (buttonStiffness >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.stiffness = myHapticPropertiesScript.stiffness - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetStiffness (ObjId, myHapticPropertiesScript.stiffness);
					}
				}
			} else {
				myHapticPropertiesScript.stiffness = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetStiffness (ObjId, myHapticPropertiesScript.stiffness);
				}
			}
		}
	}
	
	
	//Damping
	void ControlDamping ()
	{
		// Same scheme as ControlStiffness, applied to damping on key W, with the same
		// 0.05-per-second step and the same 0 to 1 pinning.
		if (Input.GetKey (KeyCode.W)) {
			if (buttonDamping < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.damping = myHapticPropertiesScript.damping + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetDamping (ObjId, myHapticPropertiesScript.damping);
					}
				}
			} else {
				myHapticPropertiesScript.damping = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetDamping (ObjId, myHapticPropertiesScript.damping);
				}
			}
			
			if (buttonDamping >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.damping = myHapticPropertiesScript.damping - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetDamping (ObjId, myHapticPropertiesScript.damping);
					}
				}
			} else {
				myHapticPropertiesScript.damping = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetDamping (ObjId, myHapticPropertiesScript.damping);
				}
			}
		}
	}
	
	
	//StaticFriction
	void ControlStaticFriction ()
	{
		// Same scheme, for static friction on key E.
		if (Input.GetKey (KeyCode.E)) {
			if (buttonStaticFriction < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.staticFriction = myHapticPropertiesScript.staticFriction + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetStaticFriction (ObjId, myHapticPropertiesScript.staticFriction);
					}
				}
			} else {
				myHapticPropertiesScript.staticFriction = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetStaticFriction (ObjId, myHapticPropertiesScript.staticFriction);
				}
			}
			
			if (buttonStaticFriction >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.staticFriction = myHapticPropertiesScript.staticFriction - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetStaticFriction (ObjId, myHapticPropertiesScript.staticFriction);
					}
				}
			} else {
				myHapticPropertiesScript.staticFriction = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetStaticFriction (ObjId, myHapticPropertiesScript.staticFriction);
				}
			}
		}
	}
	
	
	//DynamicFriction
	void ControlDynamicFriction ()
	{
		// Same scheme, for dynamic friction on key R.
		if (Input.GetKey (KeyCode.R)) {
			if (buttonDynamicFriction < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.dynamicFriction = myHapticPropertiesScript.dynamicFriction + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetDynamicFriction (ObjId, myHapticPropertiesScript.dynamicFriction);
					}
				}
			} else {
				myHapticPropertiesScript.dynamicFriction = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetDynamicFriction (ObjId, myHapticPropertiesScript.dynamicFriction);
				}
			}
			
			if (buttonDynamicFriction >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.dynamicFriction = myHapticPropertiesScript.dynamicFriction - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetDynamicFriction (ObjId, myHapticPropertiesScript.dynamicFriction);
					}
				}
			} else {
				myHapticPropertiesScript.dynamicFriction = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetDynamicFriction (ObjId, myHapticPropertiesScript.dynamicFriction);
				}
			}
		}
	}
	
	
	//PopThrough
	void ControlPopThrough ()
	{
		// Same scheme, for pop-through on key A.
		if (Input.GetKey (KeyCode.A)) {
			if (buttonPopThrough < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.popThrough = myHapticPropertiesScript.popThrough + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetPopThrough (ObjId, myHapticPropertiesScript.popThrough);
					}
				}
			} else {
				myHapticPropertiesScript.popThrough = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetPopThrough (ObjId, myHapticPropertiesScript.popThrough);
				}
			}
			
			if (buttonPopThrough >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.popThrough = myHapticPropertiesScript.popThrough - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetPopThrough (ObjId, myHapticPropertiesScript.popThrough);
					}
				}
			} else {
				myHapticPropertiesScript.popThrough = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetPopThrough (ObjId, myHapticPropertiesScript.popThrough);
				}
			}
		}
	}
	
	
	//PuncturedStaticFriction
	void ControlPuncturedStaticFriction ()
	{
		// Same scheme, for punctured static friction on key S.
		if (Input.GetKey (KeyCode.S)) {
			if (buttonPuncturedStaticFriction < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.puncturedStaticFriction = myHapticPropertiesScript.puncturedStaticFriction + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetPuncturedStaticFriction (ObjId, myHapticPropertiesScript.puncturedStaticFriction);
					}
				}
			} else {
				myHapticPropertiesScript.puncturedStaticFriction = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetPuncturedStaticFriction (ObjId, myHapticPropertiesScript.puncturedStaticFriction);
				}
			}
			
			if (buttonPuncturedStaticFriction >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.puncturedStaticFriction = myHapticPropertiesScript.puncturedStaticFriction - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetPuncturedStaticFriction (ObjId, myHapticPropertiesScript.puncturedStaticFriction);
					}
				}
			} else {
				myHapticPropertiesScript.puncturedStaticFriction = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetPuncturedStaticFriction (ObjId, myHapticPropertiesScript.puncturedStaticFriction);
				}
			}
		}
	}
	
	
	//PuncturedDynamicFriction
	void ControlPuncturedDynamicFriction ()
	{
		// Same scheme, for punctured dynamic friction on key D.
		if (Input.GetKey (KeyCode.D)) {
			if (buttonPuncturedDynamicFriction < 1) {
				if (PluginImport.GetButton1State ()) {
					myHapticPropertiesScript.puncturedDynamicFriction = myHapticPropertiesScript.puncturedDynamicFriction + 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetPuncturedDynamicFriction (ObjId, myHapticPropertiesScript.puncturedDynamicFriction);
					}
				}
			} else {
				myHapticPropertiesScript.puncturedDynamicFriction = 1;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetPuncturedDynamicFriction (ObjId, myHapticPropertiesScript.puncturedDynamicFriction);
				}
			}
			
			if (buttonPuncturedDynamicFriction >= 0) {
				if (PluginImport.GetButton2State ()) {
					myHapticPropertiesScript.puncturedDynamicFriction = myHapticPropertiesScript.puncturedDynamicFriction - 0.05f * Time.deltaTime;
					GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
					for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
						PluginImport.SetPuncturedDynamicFriction (ObjId, myHapticPropertiesScript.puncturedDynamicFriction);
					}
				}
			} else {
				myHapticPropertiesScript.puncturedDynamicFriction = 0;
				GameObject[] listaObjetosScene = GameObject.FindGameObjectsWithTag ("Touchable");
				for (int ObjId = 0; ObjId < listaObjetosScene.Length; ObjId++) {
					PluginImport.SetPuncturedDynamicFriction (ObjId, myHapticPropertiesScript.puncturedDynamicFriction);
				}
			}
		}
	}
	
	//UI
	void OnGUI()
	{
		//Style guiStyleButton help
		GUIStyle guiStyleHelp = new GUIStyle(GUI.skin.button);
		// The font size is the mean of width/28 and height/28, using integer division. For
		// example, 1920×1080 gives (68 + 38) / 2 = 53.
		guiStyleHelp.fontSize = (Screen.width / 28 + Screen.height / 28) / 2;
		guiStyleHelp.normal.textColor = Color.white;
		
		//Style guiStyleLabel name
		GUIStyle guiStyle = new GUIStyle(GUI.skin.label);
		// The object-name heading uses a divisor of 14, about twice the button font; at 1920×1080
		// it is (137 + 77) / 2 = 107.
		guiStyle.fontSize = (Screen.width / 14 + Screen.height / 14) / 2;
		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.alignment = GUI.skin.button.alignment;
		
		//Style guiStyleLabel info
		GUIStyle guiStyleLabels = new GUIStyle(GUI.skin.label);
		guiStyleLabels.fontSize = (Screen.width / 42 + Screen.height / 42) / 2;
		guiStyleLabels.alignment = TextAnchor.MiddleCenter;
		
		//Style guiStyleBoxs title
		GUIStyle guiStyleBoxs = new GUIStyle(GUI.skin.label);
		guiStyleBoxs.fontSize = (Screen.width / 42 + Screen.height / 42) / 2;
		guiStyleBoxs.alignment = TextAnchor.MiddleLeft;
		guiStyleBoxs.border.left = 5;
		
		//Style guiStyleBoxs values
		GUIStyle guiStyleBoxsV = new GUIStyle(GUI.skin.label);
		guiStyleBoxsV.fontSize = (Screen.width / 42 + Screen.height / 42) / 2;
		guiStyleBoxsV.alignment = TextAnchor.MiddleRight;
		guiStyleBoxsV.border.right = 5;
		
		//Imagem Button Style
		GUIStyle guiStyleImagem = new GUIStyle(GUI.skin.label);
		guiStyleImagem.alignment = TextAnchor.MiddleCenter;
		
		// N2 keeps two decimals in the current culture's format, so 0.4567 becomes 0.46. Save
		// writes these same strings, so exported values carry the screen's rounding.
		Stiffness = string.Format("{0:N2}", buttonStiffness);
		Damping = string.Format("{0:N2}", buttonDamping);
		StaticFriction = string.Format("{0:N2}", buttonStaticFriction);
		DynamicFriction = string.Format("{0:N2}", buttonDynamicFriction);
		PopThrough = string.Format("{0:N2}", buttonPopThrough);
		PuncturedStaticFriction = string.Format("{0:N2}", buttonPuncturedStaticFriction);
		PuncturedDynamicFriction = string.Format("{0:N2}", buttonPuncturedDynamicFriction);
		// With no Touchable object in the scene, ObjCena is null and reading its name throws here.
		string objecto = ObjCena.name;
		
		string header = "Values (0-1)" + "\n"+ "\n"+ "\n"+ "\n"+ "\n"+ "\n"+ "\n";
		string propertyNames = "\n(q) Stiffness: " + "\n(w) Damping: " + "\n(e) Static Friction: " + "\n(r) Dynamic Friction: " + "\n(a) Pop Through: " + "\n(s) Punctured Static Friction: " + "\n(d) Punctured Dynamic Friction: ";
		// Values must stay in the same order as propertyNames, or rows would pair a name with
		// another property's value.
		string values = "\n" + Stiffness + "\n" + Damping + "\n" + StaticFriction + "\n" + DynamicFriction + "\n" + PopThrough + "\n" + PuncturedStaticFriction + "\n" + PuncturedDynamicFriction;
		
		//Begin group rectGroup
		GUI.BeginGroup(rectGroup);
		
		//Imagem popup
		GUI.Label(new Rect(Screen.width / 1.9f, 0, Screen.width / 2.3f, Screen.height / 2.4f), imagem, guiStyleImagem);
		// These coordinates are relative to rectGroup, so moving rectGroup.x moves the image, the
		// three boxes, the heading and Back together. The three boxes overlap on purpose: the
		// title is centred, names are left-aligned and values right-aligned.
		GUI.Box(new Rect(Screen.width / 1.9f,  0, Screen.width / 2.3f, Screen.height / 0.9f), header, guiStyleLabels);
		GUI.Box(new Rect(Screen.width / 1.9f,  0, Screen.width / 2.3f, Screen.height / 0.9f), propertyNames, guiStyleBoxs);
		GUI.Box(new Rect(Screen.width / 1.9f,  0, Screen.width / 2.3f, Screen.height / 0.9f), values, guiStyleBoxsV);

		//Nome do objeto
		GUI.Box(new Rect(Screen.width / 20f, Screen.height / 25, Screen.width / 3.46f, Screen.height / 13f), objecto, guiStyle);

		//Botao Back
		if (GUI.Button(new Rect(Screen.width / 38f, Screen.height / 1.1f, Screen.width / 3.46f, Screen.height / 12f), "Back", guiStyleHelp)) 
		{
			// Loads scene index 1, the same scene that Menu's Start button and Save's "Yes" answer
			// load.
			Application.LoadLevel (1);
		}
		GUI.EndGroup();

		// Help moves the group and its own button five screen widths to the right, brings Quit
		// Help and the help image on screen, and sets exp to 0 so that Save hides Export.
		if (GUI.Button(rectHelp, "Help", guiStyleHelp)) 
		{
			rectHelp.x = Screen.width / 0.2f;
			rectBckHelp.x = Screen.width / 38f;
			rectGroup.x = Screen.width / 0.2f;
			rectHelpImage.x = 0;
			exp = 0;
		}

		// Drawn every frame, but visible only while rectHelpImage.x is 0.
		GUI.Label(rectHelpImage, helpImagem, guiStyleImagem);

		//Botao Quit Help
		if (GUI.Button(rectBckHelp, "Quit Help", guiStyleHelp)) 
		{
			// Undoes each move made by Help, restoring the original x values, and sets exp back to
			// 1 so Export reappears.
			rectHelp.x = Screen.width / 1.464f;
			rectBckHelp.x = Screen.width / 0.2f;
			rectGroup.x = 0;
			rectHelpImage.x = Screen.width / 0.2f;
			exp = 1;
			
		}

	}
}
