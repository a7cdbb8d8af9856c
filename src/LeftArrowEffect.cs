using UnityEngine;

/// <summary>
/// Nudges the next button to the left, again and again, once it has landed.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {

	void Start () {
		Vector3 landed = transform.position;
		iTween.MoveTo(gameObject, iTween.Hash("x",landed.x-0.2f,"y",landed.y,"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop));
	}
}
