/*
 * Counts the objects tagged Enemy2 on every frame, and once none remain it marks the level as
 * passed and writes unlock flags to PlayerPrefs. Update sets pass and the static track flag. OnGUI
 * reads pass to draw a full-screen texture, request a single interstitial ad, and show two
 * buttons: one loads scene 4 and the other reloads the current scene. Because enemycount and track
 * are static, every instance and every other class that reads them shares the same values.
 */
using UnityEngine;

public class enemylength2 : MonoBehaviour {
	
	public GameObject[] enemy;
	public static int enemycount;
	public static bool track;
	public int counter =0;
	public AdmobIntestritial_JavaScript x;
	public Texture mainMenuBG;
	public bool pass ;
	public bool isClearAds = true ;
	public GUISkin mySkin;
	// Use this for initialization
	void Start () {
		track = false;
		enemy=GameObject.FindGameObjectsWithTag("Enemy2");
		
	}
	
	// Update is called once per frame
	void Update () {
		enemy=GameObject.FindGameObjectsWithTag("Enemy2");
		enemycount=enemy.Length;
		if(enemycount<=0)
		{
			pass=true;
			if(Application.loadedLevel==1)
			{
			
			}
			else if(Application.loadedLevel==2)
			{
				PlayerPrefs.SetInt("level2",1);
			}
			else if(Application.loadedLevel==3)
			{
				PlayerPrefs.SetInt("level3",1);
			}
			// The counter latch makes track turn true only on the first frame with no enemies
			// left. Start resets track, but counter is reset only when a new instance is created.
			if(counter==0)
			{
				track=true;
				counter=1;
			}
			
		}
		
		print(enemycount);
	}
	void OnGUI()
	{
		GUI.skin=mySkin;
		if(pass)
		{
		if(Application.loadedLevel==1)
			{
			PlayerPrefs.SetInt("level",1);
			}
			else if(Application.loadedLevel==2)
			{
				PlayerPrefs.SetInt("level2",1);
			}
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),mainMenuBG);
		
			
			// OnGUI can run several times per frame, so this flag limits showInterstitial to one
			// call per instance.
			if(isClearAds)
			{
				AdmobIntestritial_JavaScript.showInterstitial();
				isClearAds=false;
			}
			
			
			
			
			if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.681f,Screen.width*0.25f,Screen.height*0.12f),"",mySkin.customStyles[5]))
			{
				Application.LoadLevel(4);
			}
		}
		if(pass)
		{
		if(GUI.Button(new Rect(Screen.width*0.18f,Screen.height*0.681f,Screen.width*0.25f,Screen.height*0.12f),"",mySkin.customStyles[3]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		
	}
}
