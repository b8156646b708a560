/*
 * Draws the game's immediate-mode main menu, settings panel, help screen and quit confirmation,
 * choosing what to draw on each OnGUI pass from a few boolean flags. Start sets the flags from the
 * loaded scene index and works out layout rectangles from the screen size. Update flips the quit
 * flag on Escape, and OnGUI gives the quit screen priority over help, settings and the menu. Audio
 * choices are kept in PlayerPrefs as the strings "True" and "False", and each click sound plays
 * only while "Sound Status" reads "True". countincrement cycles a five-step menu animation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenuUI : MonoBehaviour {

	#region Variables
	private string deviceName;
	/// <summary>
	/// Starts true, so a scene index outside 0 to 4 still leaves the main menu active.
	/// </summary>
	private bool isMainMenu = true;
	private bool isGamePlay;
	private bool isPause;
	private bool isMainMenuHelp;
	private bool isMissionSelection;
	/// <summary>
	/// Set only by Escape in Update and by the quit screen's second button. While true, OnGUI draws
	/// nothing but the quit screen.
	/// </summary>
	private bool isQuit;
	/// <summary>
	/// True while the settings panel is open. The main menu's own drawing checks it, so settings
	/// replace the menu rather than being drawn over it.
	/// </summary>
	private bool Set_Bool;

	public Texture mainMenuBG;
	private Texture2D mainMenuBtnBG;
	private Texture texQuit;

	private Texture PlayBtn;

	private Texture helpBtn;
	public Texture helpText;
	private Texture okBtn;

	private Texture mission1BG;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture nextDisBtn;
	private Texture backBtn;
	private Texture lockText;
	private Texture backText;
	private Texture startDisBtn;
	private Texture musicOnText;
	private Texture musicOffText;
	private Texture soundFxOnText;
	private Texture soundFxOffText;
	private Texture texTryme;
	private Texture MoreApps;
	private Texture texShare;

	public GUISkin mySkin;

	private Texture[] MissionsThumbs = new Texture[5];



	float SW;
	float SH;
	public int i;
	private int scrollVal = 0;

	private int mainDialogX, mainDialogY, mainDialogWidth, mainDialogheight;
	private int mainButtonX, mainButtonY, mainButtonWidth, mainButtonHeight;

	private int helpImageX, helpImageY, helpImageWidth, helpImageHeight;
	private int startButtonX, startButtonY, startButtonWidth, startButtonHeight;

	private int arrowButtonX, arrowButtonY, arrowButtonWidth, arrowButtonHeight;


	public Texture[] leve1s;

	AudioSource[] allAudioSources ;
	public GameObject musicOff;
	public AudioClip btn_click;

	private Rect rectTryMe;
	private bool istexTryMe = true;

	private Texture texTitle;
	/// <summary>
	/// Current step of the menu animation, always in 1 to 5. countincrement wraps it and the switch
	/// in OnGUI maps it to a skin style.
	/// </summary>
	int imagecount=1;

	public Camera MainCamera;
	public GameObject Anim_Camera,Anim_Camera2,Anim_Camera3,Anim_Camera4;
	#endregion

	#region awake,start
	public virtual void Awake()
	{
		// Caches every AudioSource present in the scene when this object wakes.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		SW = Screen.width;
		SH = Screen.height;
		// Square in the bottom-left corner whose side is 25.6% of the screen height. At 1080
		// pixels high the side is 276.48 and the top edge is at 803.52.
		rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
	}

	// Use this for initialization
	 public virtual void Start () {

		// A stored "False" stays "False". Any other value, including the empty string returned for
		// a missing key, becomes "True", so sound effects start enabled on a first run.
		if (PlayerPrefs.GetString ("Sound Status") == "False") {
				
			PlayerPrefs.SetString ("Sound Status", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("Sound Status", "True");
			PlayerPrefs.Save ();
		}



		if (Application.loadedLevel == 0) {
			isMainMenu = true;
			isGamePlay = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		// Scenes 1 to 4 turn off the menu, help and mission flags, so in those scenes OnGUI draws
		// nothing unless Escape opens the quit screen.
		if (Application.loadedLevel == 1) {
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		if (Application.loadedLevel == 2) {
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		if (Application.loadedLevel == 3) {
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		if (Application.loadedLevel == 4) {
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		// Empty virtual hook, called after the flags are set and before the layout is computed.
		LoadMyResources ();


		// Worked example for a 1920x1080 screen: the dialog is 960x540 at (480, 540), covering the
		// lower half of the screen.
		mainDialogWidth = Screen.width / 2;
		mainDialogheight = Screen.height / 2;
		mainDialogX = Screen.width / 2 - mainDialogWidth / 2;
		mainDialogY = Screen.height - mainDialogheight;

		// With the 960-wide dialog, the button is (int)(960 / 2.5) = 384 wide and 192 high. Its X
		// is (int)(480 + 480 - 384 / 1.7) = 734.
		mainButtonWidth = (int)((int)mainDialogWidth / 2.5f);
		mainButtonHeight = (int)mainButtonWidth / 2;
		mainButtonX = (int)(mainDialogX + mainDialogWidth / 2 - mainButtonWidth / 1.7f);
		mainButtonY = mainDialogY + mainButtonHeight / 2; 

		// At 1920x1080 the help image is 1476x830. Its X is (int)(960 - 1476 / 1.7) = 91, so
		// dividing by 1.7 rather than 2 shifts it left of centre.
		helpImageWidth = (int)(Screen.width /1.3f);
		helpImageHeight = (int)(Screen.height /1.3f);
		helpImageX = (int)(Screen.width / 2 - helpImageWidth  / 1.7f);
		helpImageY = (int)(Screen.height / 2 - helpImageHeight / 1.8f);

		startButtonWidth = (int)(helpImageWidth / 4);
		startButtonHeight = (int)(helpImageHeight / 7);
		startButtonX = (int)(helpImageX + helpImageWidth / 2 - startButtonWidth / 2);
		startButtonY = (int)(helpImageY + helpImageHeight - startButtonHeight * 1.2f);

		// arrowButtonX is fixed at 0, so the arrow sits on the left edge, vertically centred on
		// the help image.
		arrowButtonWidth = (int)(startButtonWidth / 1.6f);
		arrowButtonHeight = (int)(helpImageHeight / 1.5f);
		arrowButtonX = 0;
		arrowButtonY = (int)(helpImageY + helpImageHeight / 2 - arrowButtonHeight / 2);

	}
	#endregion

	#region Update
	// Update is called once per frame
	public virtual void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// A second Escape press closes the quit screen again. On Android the back key arrives
			// as Escape.
			isQuit = !isQuit;
		}
	}
	#endregion

	#region Onguil
	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		// Font sizes are rescaled on every pass from the integer screen width. At 1920 wide, style
		// 13 gets 96 and style 32 gets 32.
		mySkin.customStyles[13].fontSize =Screen.width /20;
		mySkin.customStyles[32].fontSize =Screen.width /60;
		mySkin.customStyles[33].fontSize =Screen.width /30;
		mySkin.customStyles[34].fontSize =Screen.width /34;

		if (isQuit == false) {
			#region
			if (isMainMenuHelp) {
				print ("Help ---");
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), helpText);
				// Any key or touch down closes help and returns to the menu. Input.anyKeyDown is
				// true for the whole frame, so every OnGUI pass in that frame sees it.
				if (Input.anyKeyDown) {
					isMainMenuHelp = false;
					isMainMenu = true;
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
					}
				}
			}
			#endregion

			// The settings panel is drawn before the menu branch. Because the menu only draws
			// while Set_Bool is false, the two never appear together.
			if (Set_Bool) {
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), mainMenuBG);
				GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, mySkin.customStyles [15]);



						//Sound.......................

				string musicOn = PlayerPrefs.GetString ("Music On");
						// A missing "Music On" key reads as not "True", so the style 16 button
						// shows. Clicking it stores "True" and hides the musicOff object.
						if (musicOn == "True") {
							if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.508f, Screen.width * 0.099f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[17])) {
								PlayerPrefs.SetString ("Music On", "False");
								musicOff.SetActive (true);
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
									GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
								}
							}

						} else {
							if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.508f, Screen.width * 0.099f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[16])) {
								PlayerPrefs.SetString ("Music On", "True");
								musicOff.SetActive (false);
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
									GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
								}
							}

						}

		
				//Sound FX
				string soundStatus = PlayerPrefs.GetString ("Sound Status");
						if (soundStatus == "True") {
							if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.4f, Screen.width * 0.099f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[18])) {
								PlayerPrefs.SetString ("Sound Status", "False");
								// The preference is read again after the write, so turning sound
								// effects off is silent, while turning them on plays the click.
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
									GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
								}
							
							}
						} else {
							if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.4f, Screen.width * 0.099f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[19])) {
								PlayerPrefs.SetString ("Sound Status", "True");
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
									GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
								}
							}

						}

		


				//Back Button
				if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.78f, Screen.width * 0.25f, Screen.height * 0.12f), string.Empty, mySkin.customStyles[20])) {
						// Clearing the flag hands drawing back to the main menu on the next pass,
						// provided isMainMenu is still true.
						Set_Bool=false;
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
						}
				}
			}//end of if
			
			if (isMainMenu) {


				if(!Set_Bool)
				{
					GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), mainMenuBG);
					GUI.DrawTexture (new Rect (mainDialogX, mainDialogY, mainDialogWidth, mainDialogheight), mainMenuBtnBG);
					
					GUI.Box (new Rect (Screen.width * 0.6f, Screen.height * 0.038f, Screen.width * 0.2f, Screen.height * 0.14f), string.Empty, mySkin.customStyles[30]);
					GUI.Box (new Rect (Screen.width * 0.15f, Screen.height * 0.03f, Screen.width * 0.68f, Screen.height * 0.6f), string.Empty, mySkin.customStyles[12]);
					GUI.Box (new Rect (Screen.width * 0.15f, Screen.height * 0.04f, Screen.width * 0.008f, Screen.height * 0.6f), string.Empty, mySkin.customStyles[13]);
					GUI.Box (new Rect (Screen.width * 0.82f, Screen.height * 0.04f, Screen.width * 0.008f, Screen.height * 0.6f), string.Empty, mySkin.customStyles[13]);
					
					GUI.Box (new Rect (Screen.width * 0.01f, Screen.height * 0.64f, Screen.width * 0.965f, Screen.height * 0.31f), string.Empty, mySkin.customStyles[5]);
					
					#region
					// Loads scene 1. Start in that scene then switches to the gameplay flags.
					if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.27f, Screen.width * 0.25f, Screen.height * 0.12f), string.Empty, mySkin.customStyles[1])) {
						
						
						
						Application.LoadLevel(1);
					}

				#endregion
					
					if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.445f, Screen.width * 0.25f, Screen.height * 0.12f), string.Empty, mySkin.customStyles[2])) {
						
						// Opens an external store page in the platform's browser or store app.
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
						}
					}
					if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.62f, Screen.width * 0.25f, Screen.height * 0.12f), string.Empty, mySkin.customStyles[3])) {
            // Opens settings. From the next pass on, the menu is hidden and only the settings
            // panel draws.
            Set_Bool=true;

						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
						}
					}
					if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.1f, Screen.width * 0.25f, Screen.height * 0.12f), string.Empty, mySkin.customStyles[4])) {
						
						// Switches to help. The help branch at the top of OnGUI draws it on the
						// next pass.
						isMainMenuHelp = true;
						isMissionSelection = false;
						isMainMenu = false;
						
						
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
						}
					}
				}
				// Runs every OnGUI call while the main menu is active, including while settings
				// are open, so the animation keeps counting even when hidden. OnGUI can run
				// several times per frame; only the repaint counts, so a qualifying frame steps once.
				countincrement();

				if(!Set_Bool)
				{
					// Maps each step to a skin style: 1→6, 2→9, 3→7, 4→10, 5→8. The default case
					// draws nothing.
					switch(imagecount)
					{
					case 1:
						GUI.Box(new Rect(Screen.width*0.16f,Screen.height*0.21f,Screen.width*0.13f,Screen.height*0.36f),string.Empty,mySkin.customStyles[6]);
						break;
					case 2:
						GUI.Box(new Rect(Screen.width*0.16f,Screen.height*0.21f,Screen.width*0.13f,Screen.height*0.36f),string.Empty,mySkin.customStyles[9]);
						break;
					case 3:
						GUI.Box(new Rect(Screen.width*0.16f,Screen.height*0.21f,Screen.width*0.13f,Screen.height*0.36f),string.Empty,mySkin.customStyles[7]);
						break;
					case 4:
						GUI.Box(new Rect(Screen.width*0.16f,Screen.height*0.21f,Screen.width*0.13f,Screen.height*0.36f),string.Empty,mySkin.customStyles[10]);
						break;
					case 5:
						GUI.Box(new Rect(Screen.width*0.16f,Screen.height*0.21f,Screen.width*0.13f,Screen.height*0.36f),string.Empty,mySkin.customStyles[8]);
						break;
					default:
						break;
					}
				}


		}
	}

		else {
			// The quit screen redraws the menu background under its own overlay, and the menu,
			// help and settings are skipped while it shows.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), mainMenuBG);
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, mySkin.customStyles[21]);
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.48f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[22])) {
				
				
				// Quit is requested before the click sound. On platforms where Application.Quit
				// has no effect, such as the editor, the click still plays.
				Application.Quit ();
				if (PlayerPrefs.GetString ("Sound Status") == "True") {
					GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
				}
			}
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.7f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[23])) {
				isQuit = false;
				
				if (PlayerPrefs.GetString ("Sound Status") == "True") {
					GetComponent<AudioSource> ().PlayOneShot (btn_click, 20f);
				}
			}


		}

	}
	#endregion

	public virtual void LoadMyResources()
	{
	}

	/// <summary>
	/// Shows the large Android activity indicator and then yields once. Nothing in this class
	/// starts the coroutine or stops the indicator.
	/// </summary>
	public virtual IEnumerator  Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}

	public virtual void countincrement()
	{
		// Steps only on repaint events of frames whose count is a multiple of 19. At 60 frames per
		// second that is about every 0.32 seconds, and a full five-step loop takes about 1.6
		// seconds.
		if(Event.current.type == EventType.Repaint && Time.frameCount %19 ==0)
		{
			// Wraps from 5 back to 1, so imagecount stays within the switch cases.
			if(imagecount ==5)
			{
				imagecount =1;
			}
			else
			{
				imagecount++;
			}

		}
	}

	/// <summary>
	/// Empty virtual method that a subclass can override. Nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{

	}

}
