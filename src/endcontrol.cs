/*
 * Starts the fade when enabled, then keeps the full panel or the hidden bar visible according to
 * GameManager.GUIon.
 */
using UnityEngine;

public class endcontrol : MonoBehaviour {
	public GameObject endfade;
	public GameObject endfull;
	public GameObject endhide;
	void OnEnable () {
		endfade.SetActive(true);
	}
	void Update () {
		if(GameManager.GUIon == 1) {
			endfull.SetActive(true);
			endhide.SetActive(false);
		}
		if(GameManager.GUIon == 2) {
			endfull.SetActive(false);
			endhide.SetActive(true);
		}
	}
}
