/*
 * Keeps the player's health in the static PlayerDie, which Start sets to 1000 and other classes
 * such as healthbar read. Update raises Playermarna_bool once PlayerDie drops to 0 or below, hides
 * the four health objects, and schedules calls named Gameover and Playermarna_false after 0.3
 * seconds. While health stays at or below 0, OnGUI requests one interstitial ad, plays the death
 * clip, freezes time, and offers buttons to reload the level or load scene 0.
 */
using UnityEngine;

public class playerHealth : MonoBehaviour
{
	public static float PlayerDie;
	public GUISkin guiSkin;
	public GameObject Health1;
	public GameObject Health2;
	public GameObject Health3;
	public GameObject Health4;
	public static bool Playermarna_bool=false;
	public bool isDeathAds = true ;
	public static bool Playermarna_bool1=false;
	public Transform model;
				public AnimationClip deathAnim;
		public AnimationClip runAnim;
		public AnimationClip  AttackAnim;
		public AnimationClip  IdelAnim;
		public Texture  mainMenuBG;
	public AdmobIntestritial_JavaScript x;
	
	public GameObject EnemyDestroy ;
	public int maxHealthBarSize;
	
	void Start ()
	{    
	                Playermarna_bool=false;
	       PlayerDie = 1000;
	// The death clip holds on its last frame, while the run, attack and idle clips each play once.
	model.animation[deathAnim.name].wrapMode = WrapMode.ClampForever;
		model.animation[runAnim.name].wrapMode = WrapMode.Once;
		model.animation[AttackAnim.name].wrapMode = WrapMode.Once;
		model.animation[IdelAnim.name].wrapMode = WrapMode.Once;
// The cast truncates Health1's local z scale, so 2.7 becomes 2.
maxHealthBarSize = (int)Health1.transform.localScale.z;
	Health2.SetActive(false);
	Health3.SetActive(false);
	Health4.SetActive(false);
	}
	
	void Update ()
	{
		if(PlayerDie<=0)
		Playermarna_bool=true;
		if(Playermarna_bool)
		{
			Health1.SetActive(false);
			Health2.SetActive(false);
			Health3.SetActive(false);
			Health4.SetActive(false);
			// The check above sets the flag again on every frame while PlayerDie is 0 or less, so
			// these Invokes are queued again each frame.
			Invoke("Gameover",0.3f);
			Invoke("Playermarna_false",0.3f);
			
		}
	}
	
	void OnGUI()
	{   
	GUI.skin = guiSkin;
		if(PlayerDie<=0)
		{
           if(isDeathAds)
			{
				AdmobIntestritial_JavaScript.showInterstitial();
				isDeathAds=false;
			}
	
    	model.animation.Play(deathAnim.name,PlayMode.StopAll);
		model.animation[deathAnim.name].wrapMode = WrapMode.ClampForever;
		// timeScale 0 pauses scaled time. Each button restores it to 1 before loading, because the
		// value carries over across scene loads.
		Time.timeScale=0;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),mainMenuBG);
		if(GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.5f,Screen.width*0.2f,Screen.height*0.09f),"",guiSkin.customStyles[3]))
			{
        		Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel);
			}
		if(GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.09f),"",guiSkin.customStyles[4]))
			{
        		Time.timeScale=1;
				Application.LoadLevel(0);
			}
		}
      
	}
	
	/// <summary>
	/// Clears the flag that Update raised; it is called by name through Invoke.
	/// </summary>
	public void Playermarna_false() {
Playermarna_bool = false;
}
	
}
