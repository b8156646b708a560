/*
 * Counts objects tagged "Enemy2" every frame and, once none remain, sets pass. When pass is set,
 * OnGUI draws a full-screen background, shows an interstitial ad once, and offers one button that
 * loads scene 3 and another that reloads the current scene. Clearing also writes level unlock keys
 * to PlayerPrefs based on the loaded scene index.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemylength1 : MonoBehaviour
{
    public GameObject[] enemy = default;
    
    [NonSerialized]
    public static int enemycount = new int();
    
    [NonSerialized]
    public static bool track = false;
    
    public int counter = 0;
    
    public AdmobIntestritial_JavaScript x = default;
    
    public bool isClearAds = true;
    
    public Texture mainMenuBG = default;
    
    public bool pass = false;
    
    public GUISkin mySkin = default;

    public virtual void Start()
    {
        track = false;
        enemy = GameObject.FindGameObjectsWithTag("Enemy2");
    }

    public virtual void Update()
    {
        // The tag search runs every frame, and finding zero objects, even in a scene that starts
        // with none, counts as cleared.
        enemy = GameObject.FindGameObjectsWithTag("Enemy2");
        enemycount = Extensions.get_length((Array)enemy);
        if (enemycount <= 0)
        {
            pass = true;
            // The scene's unlock flag is written again every frame while no enemies remain.
            if (Application.loadedLevel == 2)
                PlayerPrefs.SetInt("level2", 1);
            if (Application.loadedLevel == 3)
                PlayerPrefs.SetInt("level3", 1);
            // counter ensures track is set true only on the first cleared frame; Start resets
            // track.
            if (counter == 0)
            {
                track = true;
                counter = 1;
            }
        }
        print(enemycount);
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        
        if (pass)
        {
            if (Application.loadedLevel == 1)
                PlayerPrefs.SetInt("level", 1);
            if (Application.loadedLevel == 2)
                PlayerPrefs.SetInt("level2", 1);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), (Texture)mainMenuBG);
            if (isClearAds)
            {
                // isClearAds limits the ad call to the first OnGUI pass after clearing.
                AdmobIntestritial_JavaScript.showInterstitial();
                isClearAds = false;
            }
            // Buttons are placed as fractions of the screen, so on 1920x1080 this one sits at
            // (921.6, 735.48) with size 480x129.6. It uses customStyles[5] and the reload button
            // uses [3], so mySkin needs at least six custom styles.
            if (GUI.Button(new Rect((0.48f * Screen.width), (0.681f * Screen.height), (0.25f * Screen.width), (0.12f * Screen.height)), string.Empty, mySkin.customStyles[5]))
            {
                Application.LoadLevel(3);
            }
        }
        
        if (pass)
        {
            if (GUI.Button(new Rect((0.18f * Screen.width), (0.681f * Screen.height), (0.25f * Screen.width), (0.12f * Screen.height)), string.Empty, mySkin.customStyles[3]))
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }
    }

    public virtual void Main()
    {
    }
}
