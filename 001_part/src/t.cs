/*
 * Each frame, moves _WaveAndDistance x up and y down by random steps scaled by its own w.
 */
using UnityEngine;

public class t : MonoBehaviour {
	void Start () {
		
	}
	
	void Update () {
	Vector4 waveAndOffset = renderer.material.GetVector("_WaveAndDistance");
	float speed = waveAndOffset.w;
	
	// w acts as the speed, so a w of 0 stops all drift.
	waveAndOffset.x += Time.deltaTime*0.1f*speed*Random.value;
	waveAndOffset.y -= Time.deltaTime*0.1f*speed*Random.value;
	
	renderer.material.SetVector("_WaveAndDistance", new Vector4(waveAndOffset.x, waveAndOffset.y,waveAndOffset.z, waveAndOffset.w) );
	}
} 
