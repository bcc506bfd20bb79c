// Stand-in for the in-app billing plug-in behind the "IAPPersistentObject" object. Billing can't be
// had here: every purchase and restore answers unpaid, and nothing is saved.
using UnityEngine;

public class IAPStandIn : MonoBehaviour
{
	public void TryToConsumeProduct (string productId)
	{
		print ("Purchase of " + productId + " not completed (billing stand-in)");
	}

	public void TryToRestorePurchases ()
	{
		print ("No purchases restored: none completed (billing stand-in)");
	}
}
