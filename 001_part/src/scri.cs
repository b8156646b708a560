/*
 * Draws a level-select screen with OnGUI. The first button is always shown, while the other two
 * appear only when the PlayerPrefs keys level and level2 equal 1; otherwise a lock texture takes
 * their place. The keys are read once in Start, so unlocks saved later appear only after this
 * object starts again.
 */
using UnityEngine;

public class scri : MonoBehaviour {
	
	public Texture background;
	public Texture levllock;
	public Texture levellock3;
	public int mision;
	public int mision1;
	public Texture level1;
	public Texture Level2;
	public Texture Level3;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so both gated buttons begin locked.
		mision=PlayerPrefs.GetInt("level");
		mision1=PlayerPrefs.GetInt("level2");
			}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI()
	{
			GUI. DrawTexture(new Rect(0,0,Screen.width,Screen.height),background);	
		
		if(GUI.Button(new Rect(Screen.width*0.08f,Screen.height*0.2f,Screen.width*0.2f,Screen.height*0.2f),level1))
		{
		
			// The level1 texture loads the scene named level2, Level2 loads level3, and Level3
			// loads level1.
			Application.LoadLevel("level2");	
		}
		if(mision==1)
		{
		if(GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.75f,Screen.width*0.2f,Screen.height*0.2f),Level2))
		{
		
			Application.LoadLevel("level3");	
		}
		}
		else
		{
			GUI. DrawTexture(new Rect(Screen.width*0.7f,Screen.height*0.75f,Screen.width*0.2f,Screen.height*0.2f),levllock);
		}
		
		if(mision1==1)
		{
		if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.5f,Screen.width*0.2f,Screen.height*0.2f),Level3))
		{
		
			Application.LoadLevel("level1");	
		}
		}
		else
		{
			GUI. DrawTexture(new Rect(Screen.width*0.4f,Screen.height*0.5f,Screen.width*0.2f,Screen.height*0.2f),levellock3);
		}
	}
	
}
