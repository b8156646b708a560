using UnityEngine;
using System.Collections;

public class MainMenuUI1 : MonoBehaviour {
	private string deviceName ;
	private  bool isMainMenu = true;
	private bool isGamePlay ;
	private bool isPause ;
	private bool isMainMenuHelp ;
	private bool isMissionSelection ;
	private bool isQuit;
	private bool Set_Bool;
	public GameObject Admob_Intestritial;
	
	public Texture mainMenuBG;
	private Texture2D mainMenuBtnBG ;
	private Texture texQuit;
	private Texture PlayBtn;
	private Texture helpBtn;
	public  Texture helpText;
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
	private int scrollVal;
	
	private int mainDialogX;
	private int mainDialogY;
	private int mainDialogWidth;
	private int mainDialogheight;
	
	
	private int mainButtonX;
	private int mainButtonY;
	private int mainButtonWidth;
	private int mainButtonHeight;
	
	int helpImageX; int helpImageY; int helpImageWidth; int helpImageHeight;
	int startButtonX; int startButtonY; int startButtonWidth; int startButtonHeight;
	int arrowButtonX; int arrowButtonY; int arrowButtonWidth; int arrowButtonHeight;
	
	
	private float SW;
	private float SH;
	
	
	public int i;
	public Texture [] leve1s;
	
	
	AudioSource[] allAudioSources;
	void Awake ()
	{
		allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
		SW = Screen.width;
		SH = Screen.height;
		rectTryMe = new Rect(0 , Screen.height - Screen.height * 0.256f , Screen.height * 0.256f , Screen.height * 0.256f);
		}
	
	public GameObject musicOff;
	
	public AudioClip btn_click;
	
	void Start () {
		
		if(PlayerPrefs.GetString("Sound Status") == "False")
		{
			PlayerPrefs.SetString ("Sound Status" , "False");
			PlayerPrefs.Save ();
		}
		else
		{
			PlayerPrefs.SetString ("Sound Status" , "True");
			PlayerPrefs.Save ();
		}
		
		
		Admob_Intestritial.SetActive(false);
		
		
		if (Application.loadedLevel == 0) {
			isMainMenu = true;
			isGamePlay = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
						}
		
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
		LoadMyResources();
		
		mainDialogWidth = Screen.width/2;
		mainDialogheight = Screen.height/2;
		
		mainDialogX = Screen.width/2 - mainDialogWidth/2;
		mainDialogY = Screen.height -  mainDialogheight;
		
		
		mainButtonWidth = (int)(mainDialogWidth/2.50f);
		mainButtonHeight = mainButtonWidth/2;
		mainButtonX = (int)(mainDialogX + mainDialogWidth/2 - mainButtonWidth/1.7f);
		mainButtonY = mainDialogY + mainButtonHeight/2;
		
		
		helpImageWidth = (int)(Screen.width/1.3f);
		helpImageHeight = (int)(Screen.height/1.3f);
		
		helpImageX = (int)(Screen.width/2 - helpImageWidth/1.7f);
		helpImageY = (int)(Screen.height/2 - helpImageHeight/1.8f);
		
		startButtonWidth = helpImageWidth/4;
		startButtonHeight = helpImageHeight/7;
		
		startButtonX = helpImageX + helpImageWidth/2 - startButtonWidth/2;
		startButtonY = (int)(helpImageY + helpImageHeight - startButtonHeight*1.2f);
		
		arrowButtonWidth = (int)(startButtonWidth/1.6f);
		arrowButtonHeight = (int)(helpImageHeight/1.5f);
		
		arrowButtonX = 0;
		arrowButtonY = helpImageY + helpImageHeight/2 - arrowButtonHeight/2;
		
		
		}
	
	Rect rectTryMe;
	bool istexTryMe = true;
	
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isQuit = !isQuit;
			if (PlayerPrefs.GetString("Sound Status")=="True")
				GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
		}
		
		
		
		}
	
	Texture texTitle;
	
	int imagecount = 1;
	public Camera MainCamera;
	public GameObject Anim_Camera , Anim_Camera2 , Anim_Camera3, Anim_Camera4;
	void OnGUI()
	{
		GUI.skin = mySkin;
		mySkin.customStyles[13].fontSize = Screen.width/20;
		mySkin.customStyles[32].fontSize = Screen.width/60;
		mySkin.customStyles[33].fontSize = Screen.width/30;
		mySkin.customStyles[34].fontSize = Screen.width/34;
		if(!isQuit)
		{	
			if(isMainMenuHelp)
			{
				print ("Help ---");
				GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height) , helpText);
				if(Input.anyKeyDown)
				{
					isMainMenuHelp = false;
					isMainMenu = true;
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
			}
			
			if(Set_Bool == true)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height) , mainMenuBG);
				
				
				GUI.Box(new Rect(Screen.width * 0.34f , Screen.height * 0.2f , Screen.width * 0.34f , Screen.height * 0.6f) , string.Empty , mySkin.customStyles[15]);
				
				string music = PlayerPrefs.GetString("Music On");
				if(music == "True")
				{
					if(GUI.Button(new Rect(Screen.width * 0.58f , Screen.height * 0.51f , Screen.width * 0.05f , Screen.height * 0.1f) , string.Empty , mySkin.customStyles[17]))
					{
						PlayerPrefs.SetString("Music On" , "False");
						
						musicOff.SetActive(true);
						
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
					}
				}
				else if(GUI.Button(new Rect(Screen.width * 0.58f , Screen.height * 0.51f , Screen.width * 0.05f , Screen.height * 0.1f) , string.Empty , mySkin.customStyles[16]))
				{
					PlayerPrefs.SetString("Music On" , "True");
					
					musicOff.SetActive(false);
					
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
				
				string sound = PlayerPrefs.GetString("Sound Status");
				if(sound == "True")
				{
					if(GUI.Button(new Rect(Screen.width * 0.36f , Screen.height * 0.51f , Screen.width * 0.05f , Screen.height * 0.1f) , string.Empty , mySkin.customStyles[18]))
					{
						PlayerPrefs.SetString("Sound Status" , "False");
						if (PlayerPrefs.GetString("Sound Status")=="True")
							GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
					}
				}
				else if(GUI.Button(new Rect(Screen.width * 0.36f , Screen.height * 0.51f , Screen.width * 0.05f , Screen.height * 0.1f) , string.Empty , mySkin.customStyles[19]))
				{
					PlayerPrefs.SetString("Sound Status" , "True");
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
				
				
				if(GUI.Button(new Rect(Screen.width * 0.49f , Screen.height * 0.52f , Screen.width * 0.039f , Screen.height * 0.09f) , string.Empty , mySkin.customStyles[20]))
				{
					
					Set_Bool = false;
					
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
			}
			
			if(isMainMenu)
			{
				if(Set_Bool == false)
				{
					GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height) , mainMenuBG);
					GUI.DrawTexture(new Rect(mainDialogX , mainDialogY, mainDialogWidth, mainDialogheight) , mainMenuBtnBG);
					
					GUI.Box(new Rect(Screen.width * 0.6f , Screen.height * 0.038f , Screen.width * 0.2f , Screen.height * 0.14f) , string.Empty , mySkin.customStyles[30]);
					
					
					GUI.Box(new Rect(Screen.width * 0.15f , Screen.height * 0.03f , Screen.width * 0.68f , Screen.height * 0.6f) , string.Empty , mySkin.customStyles[12]);				 
					
					GUI.Box(new Rect(Screen.width * 0.15f , Screen.height * 0.04f , Screen.width * 0.008f , Screen.height * 0.6f) , string.Empty , mySkin.customStyles[13]);
					
					GUI.Box(new Rect(Screen.width * 0.82f , Screen.height * 0.04f , Screen.width * 0.008f , Screen.height * 0.6f) , string.Empty , mySkin.customStyles[13]);
					
					GUI.Box(new Rect(Screen.width * 0.01f , Screen.height * 0.64f , Screen.width * 0.965f , Screen.height * 0.31f) , string.Empty , mySkin.customStyles[5]);
					
					
					
					
					if(GUI.Button(new Rect(Screen.width * 0.28f , Screen.height * 0.453f , Screen.width * 0.38f , Screen.height * 0.08f) , string.Empty , mySkin.customStyles[1]))
					{
						isMissionSelection = true;
						isMainMenu = false;
						MainCamera.enabled = false;
						
						if (PlayerPrefs.GetString("Sound Status")=="True")
							GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
						
						Admob_Intestritial.SetActive(true);
						
						
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.28f , Screen.height * 0.568f , Screen.width * 0.38f , Screen.height * 0.08f) , string.Empty , mySkin.customStyles[2]))
					{
						Application.OpenURL("https://play.google.com/store/apps/developer?id=QuadeTix%20Studios&hl=en");
						
						if (PlayerPrefs.GetString("Sound Status")=="True")
							GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.28f , Screen.height * 0.681f , Screen.width * 0.38f , Screen.height * 0.08f) , string.Empty , mySkin.customStyles[3]))
					{
						
						Set_Bool = true;
						
						if (PlayerPrefs.GetString("Sound Status")=="True")
							GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
					}
					
					
					if(GUI.Button(new Rect(Screen.width * 0.28f , Screen.height * 0.8f , Screen.width * 0.38f , Screen.height * 0.08f) , string.Empty , mySkin.customStyles[4]))
					{
						isMainMenuHelp = true;
						isMissionSelection = false;
						isMainMenu = false;
						
						if (PlayerPrefs.GetString("Sound Status")=="True")
							GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
					}
				}
				
				countincrement();
				
				if(Set_Bool == false)
				{
					switch (imagecount)
					{
					case 1:
						
						GUI.Box(new Rect(Screen.width * 0.16f , Screen.height * 0.21f , Screen.width * 0.13f , Screen.height * 0.36f) , string.Empty , mySkin.customStyles[6]);
						break;
					case 2:
						GUI.Box(new Rect(Screen.width * 0.16f , Screen.height * 0.21f , Screen.width * 0.13f , Screen.height * 0.36f) , string.Empty , mySkin.customStyles[9]);
						break;
					case 3:
						GUI.Box(new Rect(Screen.width * 0.16f , Screen.height * 0.21f , Screen.width * 0.13f , Screen.height * 0.36f) , string.Empty , mySkin.customStyles[7]);
						break;
					case 4:
						GUI.Box(new Rect(Screen.width * 0.16f , Screen.height * 0.21f , Screen.width * 0.13f , Screen.height * 0.36f) , string.Empty , mySkin.customStyles[10]);
						break;
					case 5:
						GUI.Box(new Rect(Screen.width * 0.16f , Screen.height * 0.21f , Screen.width * 0.13f , Screen.height * 0.36f) , string.Empty , mySkin.customStyles[8]);
						break;
					}
				}
			}
			if(isMissionSelection)
			{	    
					GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height) , leve1s[i]);
				
				if(GUI.Button(new Rect(Screen.width * 0.002f , Screen.height * 0.1f , Screen.width * 0.17f , Screen.height * 0.06f) ,string.Empty,mySkin.customStyles[31] ))
				{
					isMainMenuHelp = false;
					isMissionSelection = false;
					MainCamera.enabled = true;
					Anim_Camera.SetActive(false);
					Anim_Camera2.SetActive(false);
					Anim_Camera3.SetActive(false);
					Anim_Camera4.SetActive(false);
					
					isMainMenu = true;
					
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
				
				
				
				if(i == 0 && isMissionSelection == true)
				{
					GUI.Label(new Rect(Screen.width * 0.28f , Screen.height * 0.135f , Screen.width * 0.2f , Screen.height * 0.2f), "1" , mySkin.customStyles[24]);
					Anim_Camera.SetActive(true);
					Anim_Camera2.SetActive(false);
					Anim_Camera3.SetActive(false);
					Anim_Camera4.SetActive(false);
				}
				
				else if(i == 1 && isMissionSelection == true)
				{
					GUI.Label(new Rect(Screen.width * 0.28f , Screen.height * 0.135f , Screen.width * 0.2f , Screen.height * 0.2f), "2" , mySkin.customStyles[24]);
					Anim_Camera.SetActive(false);
					Anim_Camera2.SetActive(true);
					Anim_Camera3.SetActive(false);
					Anim_Camera4.SetActive(false);
				}
				
				else if(i == 2 && isMissionSelection == true)
				{
					GUI.Label(new Rect(Screen.width * 0.28f , Screen.height * 0.135f , Screen.width * 0.2f , Screen.height * 0.2f), "3" , mySkin.customStyles[24]);
					Anim_Camera.SetActive(false);
					Anim_Camera2.SetActive(false);
					Anim_Camera3.SetActive(true);
					Anim_Camera4.SetActive(false);
				}
				
				else if(i == 3 && isMissionSelection == true)
				{
					GUI.Label(new Rect(Screen.width * 0.28f , Screen.height * 0.135f , Screen.width * 0.2f , Screen.height * 0.2f), "4" , mySkin.customStyles[24]);
					Anim_Camera.SetActive(false);
					Anim_Camera2.SetActive(false);
					Anim_Camera3.SetActive(false);
					Anim_Camera4.SetActive(true);
				}
				
				int levelSel = PlayerPrefs.GetInt("LevelSel");
				
				if(i == 1 && levelSel < 2)
				{
					GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[25]);
				}
				if(i == 2 && levelSel < 3)
				{
					GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[25]);
				}
				if(i == 3 && levelSel < 4)
				{
					GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[25]);
				}
				
				if (i == 0 || i == 1 || i == 2 || i == 3)
				{
					if(i == 0)
					{
						if(GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[26]))
						{
							StartCoroutine(Load());
							
							Application.LoadLevel(i+1);
						}
					}
					
					else if(i == 1 && levelSel >= 2)
					{
						if(GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[26]))
						{
							StartCoroutine(Load());
							Application.LoadLevel(i+1);
						}
					}
					else if(i == 2 && levelSel >= 3)
					{
						if(GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[26]))
						{
							StartCoroutine(Load());
							Application.LoadLevel(i+1);
						}
					}
					else if(i == 3 && levelSel >= 4)
					{
						if(GUI.Button(new Rect(Screen.width * 0.42f , Screen.height * 0.4f , Screen.width * 0.14f , Screen.height * 0.12f) , string.Empty , mySkin.customStyles[26]))
						{
							StartCoroutine(Load());
							Application.LoadLevel(i+1);
						}
					}
				}			
				
				
				if(GUI.Button(new Rect(Screen.width * 0.015f , Screen.height * 0.33f , Screen.width * 0.17f , Screen.height * 0.26f) , string.Empty , mySkin.customStyles[28]))
				{
					i--;
					if(i <= 0)
						i = 0;
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.815f , Screen.height * 0.33f , Screen.width * 0.17f , Screen.height * 0.26f) , string.Empty , mySkin.customStyles[27]))
				{
					i++;
					if(i >= 3)
						i = 3;
					if (PlayerPrefs.GetString("Sound Status")=="True")
						GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
				}
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height) , mainMenuBG);
			GUI.Box(new Rect(Screen.width * 0.04f , Screen.height * 0.2f , Screen.width * 0.94f , Screen.height * 0.5f) , string.Empty , mySkin.customStyles[21]);
			
			if(GUI.Button(new Rect(Screen.width * 0.28f , Screen.height * 0.42f , Screen.width * 0.22f , Screen.height * 0.08f) , string.Empty , mySkin.customStyles[22]))
			{
				Application.Quit();
				if (PlayerPrefs.GetString("Sound Status")=="True")
					GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.56f , Screen.height * 0.42f , Screen.width * 0.22f , Screen.height * 0.08f) , string.Empty , mySkin.customStyles[23]))
			{
				isQuit = false;
				
				if (PlayerPrefs.GetString("Sound Status")=="True")
					GetComponent<AudioSource>().PlayOneShot(btn_click , 20);
			}
		}
		
		
		}
	
	public void LoadMyResources()
	{
		
		
		}
	public IEnumerator Load () {
		
		#if UNITY_ANDROID
		Handheld.SetActivityIndicatorStyle(  AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		#endif  
		
		
		
		
		yield return new WaitForSeconds(0);
		}
	
	void countincrement()
	{
		
		if(Event.current.type == EventType.Repaint && Time.frameCount % 19 == 0)
			if(imagecount == 5)
				imagecount = 1;
	else
		imagecount++;		
		}
	}
