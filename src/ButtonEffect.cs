using UnityEngine;

/// <summary>
/// Pulses the home, replay and rate buttons, again and again.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.15f,"y",1.15f,"time",0.8f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop));
	}
}
