using UnityEngine;

/// <summary>
/// Pulses a draggable part. The pulse is an iTween on the part, so the drag handlers pause, resume
/// and stop it with iTween.Pause, Resume and Stop.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f,"time",0.6f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
}
