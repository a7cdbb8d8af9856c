/*
 * Plays a scripted metal-working scene in stages: a sheet rides a conveyor under two lasers for
 * four cuts, then the player triggers a press four times, then runs two drilling rounds before the
 * end effects and an ad. Each step starts an iTween animation whose oncomplete names the next
 * method, which iTween calls on this GameObject by name, so the order of the chain is set by those
 * strings and renaming a method breaks it. Four int counters, one per stage, decide on each pass
 * which sprite to swap and where the sheet goes next. The player steps in only where a tk2dButton
 * is enabled, and each step turns its button off again as soon as it starts.
 */
using UnityEngine;
using Ts;

public class s1_MetalCutting : MonoBehaviour {
	/// <summary>
	/// Stage counters, each raised once on entry to its stage method: sheetForm counts finished
	/// laser cuts, sheetMove press strokes, sheet conveyor moves after a press, drill calls to
	/// shwSecArrw. Only Start resets them.
	/// </summary>
	int sheetForm, sheetMove, sheet, drill;

	/// <summary>
	/// Zeroes the counters, sends the sheet to its first cutting spot at x -5.3 with shwLaser as
	/// the callback, and starts the belt and the wheels.
	/// </summary>
	void Start () {
		sheetForm = 0;
		sheetMove = 0;
		sheet = 0;
		drill = 0;

		//sheet move 1st step
		iTween.MoveTo(GameObject.Find("sheet"), iTween.Hash("x",-5.3f,"y",-1.37f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"oncomplete","shwLaser","oncompletetarget",gameObject));
		//conveyor belt start move
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		// Wheels are found by the names wheel1 to wheel16; each turns to -1080 degrees on z in 2 s
		// and loops until iTween.Stop is called on it.
		for(int i=1;i<=16;i++)
		iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));
		//machine button disable
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled = false;
		// Both machine buttons stay off until their stage is reached: moveMachine2 enables presser
		// and shwSecArrw enables machine3.
		GameObject.Find("machine3").GetComponent<tk2dButton>().enabled = false;
	}

	/// <summary>
	/// One cutting pass: the belt and wheels stop while the sheet stands still, then both lasers
	/// are sent around a path, where step2, step3 and step4 each move them to the next corner in
	/// local coordinates, ending in sheetShape.
	/// </summary>
	void shwLaser(){
		//lazer start
		GameObject.Find("light1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		//stop belt
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=16;i++)
			iTween.Stop(GameObject.Find("wheel"+i));
		
		for(int i=1;i<=2;i++)
			GameObject.Find("lazer"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        iTween.MoveTo(GameObject.Find("lazer1"), iTween.Hash("x", -1.05f, "y", -1.51f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "step2", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("lazer2"), iTween.Hash("x", 1.05f, "y", -1.51f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "step2", "oncompletetarget", gameObject));
		GameObject.Find("Flare1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Flare2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Flare1").GetComponent<AudioSource>().Play();
		GameObject.Find("Flare2").GetComponent<AudioSource>().Play();
	}

	void step2(){
		iTween.MoveTo(GameObject.Find("lazer1"), iTween.Hash("x", 1.07f, "y", -1.51f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "step3", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("lazer2"), iTween.Hash("x", -1.05f, "y", -1.51f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "step3", "oncompletetarget", gameObject));
	}
	void step3(){
		iTween.MoveTo(GameObject.Find("lazer1"), iTween.Hash("x", 1.07f, "y", -0.64f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "step4", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("lazer2"), iTween.Hash("x", -1.05f, "y", -0.64f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "step4", "oncompletetarget", gameObject));
	}
	
	void step4(){
		// Only lazer2's tween carries a callback here, so sheetShape is started from this one
		// tween; both tweens take 1 s, so lazer1 lands at about the same time.
		iTween.MoveTo(GameObject.Find("lazer1"), iTween.Hash("x", -1.05f, "y", -0.77f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo(GameObject.Find("lazer2"), iTween.Hash("x", 1.07f, "y", -0.77f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "sheetShape", "oncompletetarget", gameObject));
		GameObject.Find("Flare1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Flare2").GetComponent<ParticleSystem>().Stop();
	}
	void sheetShape(){
		sheetForm ++;
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		// Random.Range with ints leaves out the upper bound, so this picks one of voice1 to
		// voice4.
		GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		GameObject.Find("Flare1").GetComponent<AudioSource>().Stop();
		GameObject.Find("Flare2").GetComponent<AudioSource>().Stop();
		// Passes 1 to 3 each swap in the next cut sprite and move the sheet to the next spot, x
		// -2.9, -0.52, then 2, about 2.4 apart, looping back to shwLaser; pass 4 ends the cutting
		// stage.
		if(sheetForm == 1){
		//1st shape of metal
			GameObject.Find("sheet1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("sheetcut1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			for(int i=1;i<=2;i++)
				GameObject.Find("lazer"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

			iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",-2.9f,"y",-1.37f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"oncomplete",	"shwLaser","oncompletetarget",gameObject));
			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1;i<=16;i++)
			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));

		}
		if(sheetForm == 2){
		//2nd shape of metal
			GameObject.Find("sheet2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("sheetcut2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			for(int i=1;i<=2;i++)
				GameObject.Find("lazer"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
			iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",-0.52f,"y",-1.37f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"oncomplete",	"shwLaser","oncompletetarget",gameObject));
			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1;i<=16;i++)
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));
		}
		if(sheetForm == 3){
		//3rd shape of metal
			GameObject.Find("sheet3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("sheetcut3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			for(int i=1;i<=2;i++)
				GameObject.Find("lazer"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
			iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",2f,"y",-1.37f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"oncomplete",	"shwLaser","oncompletetarget",gameObject));
			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1;i<=16;i++)
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));
		}
		if(sheetForm == 4){
		//4th shape of metal
			GameObject.Find("sheet4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("sheetcut4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			for(int i=1;i<=2;i++)
				GameObject.Find("lazer"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
			// After the fourth cut the camera pans to x 8.64 after a 0.2 s delay, and the press
			// stage begins in moveMachine2.
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",8.64f,"y",0f,"delay",0.2f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"oncomplete",	"moveMachine2","oncompletetarget",gameObject));
		}
	}
	/// <summary>
	/// Start of every press round: reached once from sheetShape and again from sheetMoves for
	/// rounds 2 to 4. It stops the belt and wheels and arms the presser button with its arrow.
	/// </summary>
	void moveMachine2(){
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=16;i++)
			iTween.Stop(GameObject.Find("wheel"+i));
	}
	void Press () {
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("light2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        // Press stroke chain: machine2 lowers to local y -2.01, presserDown springs the presser to
        // -0.95, movePresserUp lifts it to -0.82 after 0.2 s, moveMachine2Up raises machine2 to
        // -0.33, then sheetMoves runs.
        iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("x", -0.04f, "y", -2.01f, "islocal", true, "time",1, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "presserDown", "oncompletetarget", gameObject));
	}

    void presserDown() { 
        iTween.MoveTo(GameObject.Find("presser"), iTween.Hash("x", 0.04f, "y",-0.95f, "islocal", true, "time", 0.7f,"easetype",iTween.EaseType.spring,"oncomplete","movePresserUp","oncompletetarget",gameObject));
    
    }
	void movePresserUp(){
		// sheetMove picks which piece is formed: stroke n shows sheetform n and hides sheetcut n.
		sheetMove ++;
		// The shine particles are moved to the press before playing, so they burst there and not
		// at the spot used during cutting.
		GameObject.Find("shine").transform.localPosition = new Vector3(6.22f,-0.46f);
        GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
        GameObject.Find("voice" + Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        GameObject.Find("presssound").GetComponent<AudioSource>().Play();
		if(sheetMove == 1){
			GameObject.Find("sheetform1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sheetcut1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		if(sheetMove == 2){
			GameObject.Find("sheetform2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sheetcut2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		if(sheetMove == 3){
			GameObject.Find("sheetform3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sheetcut3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		if(sheetMove == 4){
			GameObject.Find("sheetform4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sheetcut4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		
        iTween.MoveTo(GameObject.Find("presser"), iTween.Hash("x", 0.04f, "y", -0.82f,"islocal",true, "delay",0.2f,"time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "moveMachine2Up", "oncompletetarget", gameObject));
    }

	void moveMachine2Up(){
		GameObject.Find("light2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("x", -0.04f, "y", -0.33f, "islocal", true, "time",0.7f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "sheetMoves", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Rounds 1 to 3 move the sheet to x 4.5, 6.9 and 8.8 and restart the belt, returning to
	/// moveMachine2 for the next press; round 4 pans the camera to x 9.57 and hands over to the
	/// drill stage.
	/// </summary>
	void sheetMoves(){
		sheet ++;
		if(sheet == 1 ){
        iTween.MoveTo(GameObject.Find("sheet"), iTween.Hash("x", 4.5f, "y", -1.37f, "time",2f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "moveMachine2", "oncompletetarget", gameObject));
    
	
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i=1;i<=16;i++)
 			iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));
		}
		if(sheet == 2){
			iTween.MoveTo(GameObject.Find("sheet"), iTween.Hash("x", 6.9f, "y", -1.37f, "time",2f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "moveMachine2", "oncompletetarget", gameObject));
			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			
			for(int i=1;i<=16;i++)
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));
		}
		if(sheet == 3){
			iTween.MoveTo(GameObject.Find("sheet"), iTween.Hash("x", 8.8f, "y", -1.37f, "time",2f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "moveMachine2", "oncompletetarget", gameObject));
			GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
			for(int i=1;i<=16;i++)
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash("z",-1080f,"time",2f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.loop));
		}
		if(sheet == 4){
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 9.57f,"y", 0f, "time",1f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "shwSecArrw", "oncompletetarget", gameObject));
		}
	}
	/// <summary>
	/// Entered once from sheetMoves and then after each drilling round from moveSheetAgain. With
	/// drill at 1 or 2 it arms machine3; the third call, drill 3, runs the ending, so the player
	/// drills twice.
	/// </summary>
	void shwSecArrw(){
		drill++;
		if(drill>2){
			Debug.Log("end");
			// The next sprite slides in with a spring ease, and nextEffect runs when it lands.
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 12.06f,"y", -0.31f, "time",1f, "easetype", iTween.EaseType.easeOutSpring, "oncomplete", "nextEffect", "oncompletetarget", gameObject));
			GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finalstars").GetComponent<AudioSource>().Play();
			showad();

		}else{
			GameObject.Find("machine3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
	}
	/// <summary>
	/// Starts one drilling round: the button is disabled and arrw1 hidden first, then machine3
	/// lowers to world y 2.15 with light3 on.
	/// </summary>
	void Machine3(){
		GameObject.Find("machine3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("x", 11.79f, "y", 2.15f, "time",0.7f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "machine3Up", "oncompletetarget", gameObject));
		GameObject.Find("light3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}

	void machine3Up(){
		
		for(int i=1;i<=2;i++)
			GameObject.Find("drill"+i).GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("light3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			
		GameObject.Find("drillsound").GetComponent<AudioSource>().Play();
		// Drilling lasts a fixed 2 s; Invoke calls stopDrill by name on this component.
		Invoke("stopDrill",2f);
	}

	void stopDrill(){
		
		for(int i=1;i<=2;i++)
			GameObject.Find("drill"+i).GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("drillsound").GetComponent<AudioSource>().Stop();
		
		// machine3 rises back to y 2.93 before the sheet is moved on.
		iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("x", 11.79f, "y", 2.93f, "time",1f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "moveSheetAgain", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// Turns light3 off and moves the sheet to x 13.66 in 1 s; shwSecArrw then chooses another
	/// round or the end.
	/// </summary>
	void moveSheetAgain(){
		GameObject.Find("light3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		iTween.MoveTo(GameObject.Find("sheet"), iTween.Hash("x", 13.66f, "y", -1.37f, "time",1f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "shwSecArrw", "oncompletetarget", gameObject));
	}


	void nextEffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	void next(){
		// Loads the scene at build index 2; no method in this class calls next.
		Application.LoadLevel(2);
	}
	public void showad(){
		// Called only from the ending branch of shwSecArrw.
		TsAdsManager.ShowAdmobInterstitial();
	}
	void Update(){
		// Setting landscape left on every frame forces the orientation back whenever anything else
		// changes it.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
