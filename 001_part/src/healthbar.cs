/*
 * Draws a health bar with OnGUI, using the static playerHealth.PlayerDie, which is kept between 0
 * and 1000. Awake caches the screen size and Start derives the bar geometry from it, so both must
 * run before the first OnGUI call.
 */
using UnityEngine;

public class healthbar : MonoBehaviour {
	public GUISkin  guiSkin;
	private  float SW;
	private float  SH;
	private float  btnHealthY;
	private float btnHealthWidth;
	private float btnHealthHeight;
	private float newBarWidth;
	public Texture  clockBG;
	public Texture clockFG;
	private float  clockBGWidth;
	public      float      currentHealth;
	public float clockFGMaxWidth;
	private float     btnHealthX;
	
	void Awake()
	{
		SW=Screen.width;  SH=Screen.height;
	}
	void Start ()
	{
		Debug.Log(currentHealth);
		currentHealth = 100;
		clockFGMaxWidth = clockFG.width;
		btnHealthWidth=SW*0.332f;btnHealthHeight=SH*0.043f;
		btnHealthX=SH*0.13f;btnHealthY=SH*0.048f;
	}
	void Update ()
	{
	}
	void OnGUI()
	{
		GUI.skin=guiSkin;
		if (playerHealth.PlayerDie <=1000 && playerHealth.PlayerDie>=0){
			clockBGWidth=Screen.width*0.292f/10;
			// When PlayerDie is 0, neither branch runs, and newBarWidth keeps its value from the
			// last draw.
			if(playerHealth.PlayerDie>0)
				if(playerHealth.PlayerDie==1000)
				{
					// At exactly 1000, currentHealth is still 100 from Start, so the width is
					// 100/100 × btnHealthWidth/1.5.
					newBarWidth = currentHealth/100 * btnHealthWidth/1.5f;
					clockBGWidth=newBarWidth;
				}
				else
				{
					currentHealth=playerHealth.PlayerDie;
					// Below 1000 the width scales by PlayerDie/1000; for example, 500 gives half
					// of btnHealthWidth/1.5.
					newBarWidth = currentHealth/1000 * btnHealthWidth/1.5f;
				}
			GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,Screen.width*0.25f,btnHealthHeight),clockBG);
			GUI.DrawTexture(new Rect(SW*0.11f,SH*0.065f + SH*0.029f*0.6f,newBarWidth,btnHealthHeight - btnHealthHeight*1.6f),clockFG);	
		}
	}
}
