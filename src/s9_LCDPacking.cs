/*
 * Packs the two screens into a box, ships it by truck, and then offers home, replay and rate
 * buttons. A box drops in, the belt carries screen1 in, and dragPcs stops the belt and makes the
 * current screen draggable. nextobj advances the static pc, bringing in the next screen or, after
 * the second, closing the box and driving the truck in so the box can be dragged. finished slides
 * the dropped box onto the truck, which drives off. The end buttons then appear, the final stars
 * play and an ad is shown.
 */
using UnityEngine;
using Ts;

public class s9_LCDPacking : MonoBehaviour {

	/// <summary>
	/// Public and static, so it is shared by every instance and readable from other classes. It
	/// keeps its value across scene loads, which is why Start resets it.
	/// </summary>
	public static int pc;
	
	// Use this for initialization
	void Start () {

		pc = 1;

		// The box must land before itemIn starts the belt and the first screen.
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",-0.37f,"y",-1.69f,"islocal",true,"time",0.8f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","itemIn","oncompletetarget",gameObject));

	}

	void itemIn(){
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i=1; i<=16; i++){
			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}

		iTween.MoveTo(GameObject.Find("screen1"),iTween.Hash("x",-3.65f,"y",-0.72f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","dragPcs","oncompletetarget",gameObject));
	}

	void dragPcs(){

		// Stops the belt and wheels that itemIn or nextobj left looping once the screen has
		// arrived.
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		
		for(int i=1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
		GameObject.Find("screen"+pc).AddComponent<s9_drag>();
		GameObject.Find("screen"+pc).AddComponent<ScaleBtnEffect>();
	}

	public void nextobj(){
		pc++;
		// Trace: starting at 1, the first call makes pc 2 and carries screen2 in, and the second
		// makes pc 3, so the packing branch runs.
		if(pc>2){
			print("e n d");
			for(int i=1; i<=2; i++){
			// Sets sorting order 14 on screen1a and screen2a, and below on the lcd and stand
			// parts, so these sprites draw at that order once the box is closed.
			GameObject.Find("screen"+i+"a").GetComponent<tk2dSprite>().SortingOrder=14;
			}
			GameObject.Find("lcd1a").GetComponent<tk2dSprite>().SortingOrder=14;
			GameObject.Find("lcd2a").GetComponent<tk2dSprite>().SortingOrder=14;

			GameObject.Find("stand1a").GetComponent<tk2dSprite>().SortingOrder=14;
			GameObject.Find("stand2a").GetComponent<tk2dSprite>().SortingOrder=14;

			GameObject.Find("boxfront").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			// Swaps the box's sprite, by name from its own collection, to the one called "box",
			// after the boxfront overlay has been made fully transparent.
			GameObject.Find("box").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("box").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("box"));

			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",5.61f,"y",-0.91f,"delay",0.2f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","dragBox","oncompletetarget",gameObject));
			// The tire gets three turns over 4 seconds without looping. dragBox stops it when the
			// truck's 0.2 plus 2 second move completes.
			iTween.RotateTo(GameObject.Find("tire"),iTween.Hash("z",1080f,"time",4f,"easeType",iTween.EaseType.linear));

		}else{
			iTween.MoveTo(GameObject.Find("screen"+pc),iTween.Hash("x",-3.65f,"y",-0.72f,"delay",0.2f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","dragPcs","oncompletetarget",gameObject));

			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1; i<=16; i++){
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
		}
	}

	void dragBox(){
		GameObject.Find("box").AddComponent<s9_drag>();
		GameObject.Find("box").AddComponent<ScaleBtnEffect>();
		iTween.Stop(GameObject.Find("tire"));
				for(int i=1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
	}

	public void finished(GameObject obj){
		// Moves the given object to local position (-2.2, 0.68) with a bounce, then starts the
		// truck leaving.
		iTween.MoveTo(obj,iTween.Hash("x",-2.2f,"y",0.68f,"islocal",true,"delay",0.2f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","truckMoves","oncompletetarget",gameObject));
	}

	void truckMoves(){
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",9.72f,"y",-0.91f,"delay",0.2f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","truckStops","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("tire"),iTween.Hash("z",-1080f,"time",4f,"easeType",iTween.EaseType.linear));
	
	}

	void truckStops(){

		iTween.Stop(GameObject.Find("tire"));
		
		// Delays of 0.1, 0.3 and 0.5 seconds stagger the three buttons. Only the last one triggers
		// nextEffect, so the button effects start after all three have arrived.
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",3.09f,"y",1.16f,"delay",0.1f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",3.09f,"y",-0.19f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",3.09f,"y",-1.55f,"delay",0.5f,"time",1f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","nextEffect","oncompletetarget",gameObject));

		GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalstars").GetComponent<AudioSource>().Play();

		TsAdsManager.ShowChartboost();
	}

	void nextEffect(){
		GameObject.Find("home").AddComponent<ButtonEffect>();
		GameObject.Find("replay").AddComponent<ButtonEffect>();
		GameObject.Find("rate").AddComponent<ButtonEffect>();
	}

	void home(){
		// Each end button clears GameManager.levelCheck before it leaves or rates.
		GameManager.Instance.levelCheck=false;
		Application.LoadLevel(0);
	}
	void replay(){
		GameManager.Instance.levelCheck=false;
		// Replay loads build index 6, while home loads index 0.
		Application.LoadLevel(6);
	}
	void rate(){
		GameManager.Instance.levelCheck=false;
		TsAdsManager.RateUs();
	}

	// Update is called once per frame
	void Update () {

		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
