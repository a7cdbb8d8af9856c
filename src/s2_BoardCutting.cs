/*
 * Plays a scripted scene in which a sheet travels along a belt through three stations, and each
 * station is started by one button. Steps are chained through iTween "oncomplete" callbacks, which
 * iTween calls by method name on this object, so the end of each tween starts the next method and
 * renaming one breaks the chain. btn1, btn3 and btn5 start disabled and are enabled one at a time
 * as the sheet reaches each station. The belt runs only while the sheet moves.
 */
using UnityEngine;
using Ts;

public class s2_BoardCutting : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// These three stage buttons stay disabled until shwArrw, shwArrw2 and press3 each enable
		// one of them.
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btn3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btn5").GetComponent<tk2dButton>().enabled = false;
		
		// When this 2-second move of sheet ends, iTween calls shwArrw on this object.
		iTween.MoveTo(GameObject.Find("sheet"), iTween.Hash("x",-4.92f,"y",-0.91f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","shwArrw","oncompletetarget",gameObject));
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		// A target of -1080 degrees over 2 s is three full turns per cycle. The loop type repeats
		// it, so wheel1 to wheel16 keep spinning until iTween.Stop is called on each.
		for(int i = 1; i<=16; i++){
			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash ("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		
		TsAdsManager.InitializeAdmobInterstitial();

	
	}
	
	void shwArrw(){
		// An alpha of 1 shows the arrow, and alpha 0 in the button handlers hides it again.
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		// Stops the belt effect so the wheels only turn while a sheet is travelling.
		for(int i = 1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
	}
	
	void Btn1(){
		// btn1 is disabled first so a second press cannot restart the press while it moves. Its
		// sprite is then swapped out for btn2's.
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		GameObject.Find("light1").GetComponent<tk2dSpriteAnimator>().Play();
		// press1 goes down to y -0.42, then moveBack raises it to 0.810. Each leg takes 2 s, so
		// the stroke lasts 4 s before moveBelt runs.
		iTween.MoveTo(GameObject.Find("press1"), iTween.Hash("x",-0.02f,"y",-0.42f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","moveBack","oncompletetarget",gameObject));
	}
	
	void moveBack(){
		iTween.MoveTo(GameObject.Find("press1"), iTween.Hash("x",-0.02f,"y",0.810f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","moveBelt","oncompletetarget",gameObject));
	}
	
	void moveBelt(){
		
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		// With int bounds Random.Range excludes the maximum, so one of voice1 to voice4 is played.
		GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		
		// No "islocal" key is given, so the camera's world position is tweened to x 5.69 after a
		// 0.3 s delay.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",5.69f,"y",0f,"delay",0.3f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","beltMoves","oncompletetarget",gameObject));
	}
	
	void beltMoves(){
		
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i = 1; i<=16; i++){
			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash ("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		// The cut sheet slides to local x 11.67 while the belt spins. On arrival shwArrw2 stops
		// the belt and enables the next button.
		iTween.MoveTo(GameObject.Find("sheetcut"), iTween.Hash("x",11.67f,"y",0f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","shwArrw2","oncompletetarget",gameObject));
	}
	
	void shwArrw2(){
		
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btn3").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i = 1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
	}
	
	void Btn2(){
		// Disables btn3, the button enabled by shwArrw2, so this stage cannot start twice.
		GameObject.Find("btn3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("laser").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		GameObject.Find("light2").GetComponent<tk2dSpriteAnimator>().Play();
		// The drill makes four 1-second moves through step1 to step3: (-0.4,-1.24) to (0.8,-1.24)
		// to (0.8,-0.71) to (-0.4,-0.74). Flare1 plays for the whole 4 s pass.
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x",-0.4f,"y",-1.24f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
		
		GameObject.Find("Flare1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Flare1").GetComponent<AudioSource>().Play();
	}
	
	void step1(){
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x",0.8f,"y",-1.24f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
	}
	void step2(){
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x",0.8f,"y",-0.71f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));
	}
	void step3(){
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x",-0.4f,"y",-0.74f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step4","oncompletetarget",gameObject));
	}
	
	void step4(){
		
		GameObject.Find("Flare1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Flare1").GetComponent<AudioSource>().Stop();
		
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		// Shine is reused here and moved to the second station's local position.
		GameObject.Find("shine").transform.localPosition = new Vector3(5.72f,-1.28f);
		GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		
		// Only alpha is swapped: sheetform becomes visible and sheetcut and laser are hidden.
		GameObject.Find("sheetform").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("sheetcut").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("laser").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("light2").GetComponent<tk2dSpriteAnimator>().Stop();
		
		// The camera pans to world x 9.6 for the third station, and BeltMovesAgain runs when the
		// pan ends.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",9.6f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","BeltMovesAgain","oncompletetarget",gameObject));
		
	}
	
	void BeltMovesAgain(){
		
		
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i = 1; i<=16; i++){
			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash ("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		iTween.MoveTo(GameObject.Find("sheetform"), iTween.Hash("x",5.73f,"y",-0.91f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","press3","oncompletetarget",gameObject));
	}
	
	void press3(){
		
		GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// Enables the last stage button, which Btn3 disables again on use.
		GameObject.Find("btn5").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i = 1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
	}
	
	void Btn3(){
		
		GameObject.Find("btn5").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn6").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		GameObject.Find("light3").GetComponent<tk2dSpriteAnimator>().Play();
		// press3 descends to local y -0.48, and press3Back then lifts it to 0.86, taking 2 s each
		// way.
		iTween.MoveTo(GameObject.Find("press3"), iTween.Hash("x",0f,"y",-0.48f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","press3Back","oncompletetarget",gameObject));
		
	}
	
	void press3Back(){
		
		GameObject.Find("light3").GetComponent<tk2dSpriteAnimator>().Stop();
		
		GameObject.Find("presssound").GetComponent<AudioSource>().Play();
		// Changes sheetform's sprite to "ready sheet", looked up by name in its current sprite
		// collection.
		GameObject.Find("sheetform").GetComponent<tk2dSprite>().SetSprite(
			GameObject.Find("sheetform").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ready sheet"));
		
		iTween.MoveTo(GameObject.Find("press3"), iTween.Hash("x",-0.02f,"y",0.86f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","shwnext","oncompletetarget",gameObject));
		
	}
	
	void shwnext(){
		
		GameObject.Find("shine").transform.localPosition = new Vector3(11.32f,-1.28f);
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		// A bouncing ease brings the next object into view. When it ends, nextEffect adds
		// LeftArrowEffect to it.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",13.63f,"y",-0.04f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","nextEffect","oncompletetarget",gameObject));
		
		GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalstars").GetComponent<AudioSource>().Play();
	}
	
	void nextEffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	/// <summary>
	/// Not called from this class; it loads scene build index 3.
	/// </summary>
	void next(){
		Application.LoadLevel(3);
	}
	
	// Update is called once per frame
	void Update () {
		// Landscape-left orientation is set again on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
