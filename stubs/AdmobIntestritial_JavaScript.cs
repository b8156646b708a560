// Stand-in for the AdMob interstitial, an ad service that is not rebuilt: it only logs that an ad was shown.
using UnityEngine;

public class AdmobIntestritial_JavaScript : MonoBehaviour
{
	public static void showInterstitial()
	{
		Debug.Log("Interstitial shown");
	}
}
