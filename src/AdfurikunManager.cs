/*
 * Calls showBannerAd with 0 once, when this component first starts.
 */
using UnityEngine;

public class AdfurikunManager : MonoBehaviour {

	public AdfurikunUtility _AdfurikunUtility;
	
	void Start () {
		_AdfurikunUtility.showBannerAd(0);
	}
}
