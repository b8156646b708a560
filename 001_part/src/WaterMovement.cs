/*
 * Scrolls the main texture diagonally over time, and sets the alpha and tiling from the fields
 * again each frame.
 */
using UnityEngine;

public class WaterMovement : MonoBehaviour {

	public float speed = 0.7f;
	public float alpha = 0.5f;
	public  float waveScale = 3;
	void Update () {
	    float t = (Time.time);
	    // PingPong keeps t*speed between 0 and 100, so the offset swings between 0 and 15.
	    float x = Mathf.PingPong(t * speed, 100)*0.15f;
    	gameObject.renderer.material.mainTextureOffset = new Vector2(x,x);
	    Color color = gameObject.renderer.material.color;
	    color.a = alpha;
	    gameObject.renderer.material.color = color;
	    gameObject.renderer.material.mainTextureScale = new Vector2(waveScale, waveScale);
}
}
