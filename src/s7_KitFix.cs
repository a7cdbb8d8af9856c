/*
 * Runs a two-press kit-making animation as a chain of iTween tweens, where each tween's oncomplete
 * names the next method to call on this object. Start slides screen1 in while the belt lines
 * animate and the 16 wheels spin, and stop then halts them and enables the presser. Each press
 * lowers machine2, bounces the presser, raises both and reveals a kit, with the shared pieces
 * counter choosing the branch. The first press sends the sheets round to stop again for a second
 * press. The second press ends in shwnext, which shows the next arrow and the final stars.
 */
using UnityEngine;

public class s7_KitFix : MonoBehaviour {

	/// <summary>
	/// Number of completed press cycles. It selects kit1 or kit2 and decides whether sheetMoves
	/// loops back for another press or finishes.
	/// </summary>
	int pieces;

	// Use this for initialization
	void Start () {

		pieces=0;

		// The oncomplete callback "stop" is sent to this gameObject once the 2-second slide ends,
		// so the belt and wheels run exactly while the sheet travels.
		iTween.MoveTo(GameObject.Find("screen1"),iTween.Hash("x",-0.7f,"y",-1.29f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","stop","oncompletetarget",gameObject));
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		// The presser stays disabled until stop enables it, so Press cannot start before the sheet
		// is in place.
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled=false;

		for(int i=1; i<=16; i++){
			// Rotating to -1080 degrees over 2 seconds with loop means three turns every 2
			// seconds, repeated until iTween.Stop is called on that wheel.
			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}

	void stop(){
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();

		for(int i=1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
		
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled=true;

	}

	void Press(){
		// Disabling the presser first keeps a second press from starting a new tween chain on top
		// of the running one.
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.MoveTo(GameObject.Find("machine2"),iTween.Hash("x",-0.04f,"y",-1.87f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","presserDown","oncompletetarget",gameObject));
	}

	void presserDown(){
		iTween.MoveTo(GameObject.Find("presser"),iTween.Hash("x",0.04f,"y",-1.01f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","movePresserUp","oncompletetarget",gameObject));
	}

	void movePresserUp(){
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		GameObject.Find("presssound").GetComponent<AudioSource>().Play();
		// Random.Range with int arguments excludes the upper bound, so this plays one of voice1 to
		// voice4.
		GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("presser"),iTween.Hash("x",0.04f,"y",-0.82f,"islocal",true,"delay",0.2f,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","moveMachine2Up","oncompletetarget",gameObject));
	}

	void moveMachine2Up(){
		// Trace: the first cycle makes pieces 1 and shows kit1; the second makes it 2 and shows
		// kit2, and any later cycle also lands on kit2.
		pieces = pieces+1;

		if(pieces>1){
			GameObject.Find("kit2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}else{
			GameObject.Find("kit1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}


		iTween.MoveTo(GameObject.Find("machine2"),iTween.Hash("x",-0.04f,"y",-0.76f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","sheetMoves","oncompletetarget",gameObject));
	}

	void sheetMoves(){

		// With pieces at 2, screen2 and screen1 both move off to the right and the chain ends in
		// shwnext. With pieces at 1, the chain ends in stop, which re-enables the presser for the
		// second press.
		if(pieces>1){
			iTween.MoveTo(GameObject.Find("screen2"),iTween.Hash("x",3.23f,"y",-1.32f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","shwnext","oncompletetarget",gameObject));
			iTween.MoveTo(GameObject.Find("screen1"),iTween.Hash("x",6f,"y",-1.29f,"time",2f,"easetype",iTween.EaseType.linear));

			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1; i<=16; i++){
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
		}else{
			iTween.MoveTo(GameObject.Find("screen1"),iTween.Hash("x",3.75f,"y",-1.29f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","stop","oncompletetarget",gameObject));
			iTween.MoveTo(GameObject.Find("screen2"),iTween.Hash("x",-0.56f,"y",-1.37f,"time",2f,"easetype",iTween.EaseType.linear));

	
			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1; i<=16; i++){
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
		}
	}

	void shwnext(){

		// Stops the belt and wheels that sheetMoves left looping, since RotateTo with loop never
		// ends by itself.
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}

		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.64f,"y",0.02f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","nextEffect","oncompletetarget",gameObject));

		GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalstars").GetComponent<AudioSource>().Play();

	}

	void nextEffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}

	void next(){
		// Loads the scene at build index 9.
		Application.LoadLevel(9);
	}


	// Update is called once per frame
	void Update () {

		// Set every frame, so the scene stays in LandscapeLeft even if the orientation is changed
		// elsewhere.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		
	}
}
