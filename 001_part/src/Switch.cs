/*
 * Keeps the player camera on for 3.9 s, then shows the parachute and turns off both cameras; 10 s
 * later StopSecondCamera enables the parachute camera. Invoke calls these methods by name.
 */
using UnityEngine;
[System.Serializable]
public class Switch : MonoBehaviour {
public GameObject CameraPlayer;
public GameObject	 CameraParachute;
public GameObject Parachute;

// Use this for initialization
void Start () {
	Parachute.SetActive(false);
	CameraPlayer.SetActive(true);
	Invoke("Parachute_Active",3.9f);
	}

// Update is called once per frame
void Update () {
	}

public void Parachute_Active ()
{	Parachute.SetActive(true);
	CameraParachute.SetActive(false);
	CameraPlayer.SetActive(false);
	Invoke("StopSecondCamera",10f);
}
	

public void StopSecondCamera()
{
	CameraParachute.SetActive(true);
}

}
