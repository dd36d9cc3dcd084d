/*
 * Shows the AdMob banner while this component is enabled, hiding it otherwise.
 */
using UnityEngine;

public class AdOnOff : MonoBehaviour {

	void OnEnable () {
		AdMobPlugin.ShowBannerView();
	}
	void OnDisable(){
		AdMobPlugin.HideBannerView();
	}
		
}
