// Stand-in for the ad plug-in behind the "ApplovinPersistentObject" object: no ad network here, so
// ShowAd prints that an ad was shown and counts it.
using UnityEngine;

public class AdStandIn : MonoBehaviour
{
	public int adsShown;

	public void ShowAd ()
	{
		adsShown++;
		print ("Ad shown (ad stand-in)");
	}
}
