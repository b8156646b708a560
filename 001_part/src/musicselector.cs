using UnityEngine;

/// <summary>
/// Reads the preference every frame, so a change elsewhere shows up at once.
/// </summary>
public class musicselector : MonoBehaviour {
	public GameObject musicOff;
	
	// Update is called once per frame
	void Update () {
	 string bgsound = PlayerPrefs.GetString("Music On");
	// Only the exact string "True" hides musicOff; a missing key shows it.
	if(bgsound == "True")
		musicOff.SetActive(false);
		else
		musicOff.SetActive(true);
	
		}
	}
