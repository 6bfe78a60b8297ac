/*
 * When a spin item arrives from any source other than application launch, it sets the source to
 * ApplicationLaunch and shows the spin prompt again.
 */
using UnityEngine;

public class SpinAgainPurchased : MonoBehaviour
{
	public void OnStoreItemPurchased( StoreItem storeItem ){
		StoreItemSpin storeItemSpin		= storeItem as StoreItemSpin;

		if ( storeItemSpin != null ){
			if ( storeItemSpin.source != StoreItemSpin.SpinSource.ApplicationLaunch ){
				InfoBox.Log("storeitem", "spin again after ShowSpin");
				// Setting the source before showing means the same item cannot reopen the prompt
				// on a later purchase event.
				storeItemSpin.source			= StoreItemSpin.SpinSource.ApplicationLaunch;
				GetComponent<ShowSpinPrompt>().ShowSpin();
			}
		}
	}
}
