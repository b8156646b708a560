/*
 * On any key press, advances through waters so that only one entry stays active and all the others
 * are deactivated.
 */
using UnityEngine;

public class ChangeWater : MonoBehaviour {
	public GameObject[] waters;
	private int currentIndex = 0;
	// Update is called once per frame
	void Update () {
	    if ( Input.anyKeyDown  ){
	        // Wraps back to 0 after the last index, so three entries cycle 0, 1, 2, 0.
	        if ( (currentIndex < waters.Length-1)  )
			{
	            currentIndex++;	
			} 
			else
			{
	            currentIndex = 0;
	        	}
	        foreach(GameObject waterAsset in waters) {
	            waterAsset.SetActiveRecursively(false);
	        }
	        waters[currentIndex].SetActiveRecursively(true);
	    }
		}
}
