/*
 * Runs a screen-building scene whose first part matches the kit press sequence. A sheet slides in,
 * the presser stamps twice, and each stamp lights lcd1 and then lcd2. After the second stamp the
 * tween chain does not return to stop. Instead machineOut stops the wheels, raises the rods and
 * brings in a shelf, and the stands slide in one at a time and are made draggable. The pc field
 * tracks which stand is active. nextobj, which is public so other components can call it, advances
 * pc and either brings the next stand or shows the next arrow.
 */
using UnityEngine;

public class s8_ScreenFix : MonoBehaviour {

	/// <summary>
	/// pieces counts press cycles. pc is the 1-based index of the stand currently offered for
	/// dragging.
	/// </summary>
	int pieces,pc;


	// Use this for initialization
	void Start () {

		pieces=0;
		pc=1;
		// Resets the shared GameManager counter, which dragPcs increments once per stand made
		// draggable in this scene.
		GameManager.Instance.arrwCheck=0;

		// When the slide-in completes, stop halts the belt and wheels and enables the presser.
		iTween.MoveTo(GameObject.Find("screen1"),iTween.Hash("x",-0.7f,"y",-1.29f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","stop","oncompletetarget",gameObject));
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled=false;
		
		for(int i=1; i<=16; i++){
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
		GameObject.Find("presser").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.MoveTo(GameObject.Find("machine2"),iTween.Hash("x",-0.04f,"y",-1.87f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","presserDown","oncompletetarget",gameObject));
	}

	void presserDown(){
		iTween.MoveTo(GameObject.Find("presser"),iTween.Hash("x",0.04f,"y",-1.01f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","movePresserUp","oncompletetarget",gameObject));

	}
	
	void movePresserUp(){
		// Unlike the kit scene, the counter is raised here, before the LCD reveal, so the first
		// stamp shows lcd1 and the second shows lcd2.
		pieces++;

		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		GameObject.Find("presssound").GetComponent<AudioSource>().Play();
		GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();

		if(pieces>1){
			GameObject.Find("lcd2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}else{
			GameObject.Find("lcd1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}



		// The 0.2 second delay holds the presser at the bottom briefly before it rises. Completion
		// hands off to moveMachine2Up.
		iTween.MoveTo(GameObject.Find("presser"),iTween.Hash("x",0.04f,"y",-0.82f,"islocal",true,"delay",0.2f,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","moveMachine2Up","oncompletetarget",gameObject));
	}
	
	void moveMachine2Up(){

		iTween.MoveTo(GameObject.Find("machine2"),iTween.Hash("x",-0.04f,"y",-0.76f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","sheetMoves","oncompletetarget",gameObject));
	}
	
	void sheetMoves(){
		
		// Trace: after the first stamp pieces is 1, so the else branch swaps the sheets and ends
		// in stop for a second press. After the second stamp pieces is 2, so screen2 moves on and
		// the chain continues into machineOut.
		if(pieces>1){
			iTween.MoveTo(GameObject.Find("screen2"),iTween.Hash("x",1.48f,"y",-1.32f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","machineOut","oncompletetarget",gameObject));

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

	void machineOut(){
		GameObject.Find("lines").GetComponent<tk2dSpriteAnimator>().Stop();
		
		for(int i=1; i<=16; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
		// Moving the rods up to y 6.27 clears them from the view, and only then does shelfIn bring
		// the shelf in.
		iTween.MoveTo(GameObject.Find("rods"),iTween.Hash("x",-0.6f,"y",6.27f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","shelfIn","oncompletetarget",gameObject));
	}

	void shelfIn(){
		iTween.MoveTo(GameObject.Find("shelf"),iTween.Hash("x",-3.69f,"y",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","dragStands","oncompletetarget",gameObject));
	}

	void dragStands(){
		// Only stand1 is brought in here. Later stands are slid in by nextobj.
		iTween.MoveTo(GameObject.Find("stand1"),iTween.Hash("x",-3.66f,"y",0f,"islocal",true,"time",0.8f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","dragPcs","oncompletetarget",gameObject));
	}

	void dragPcs(){
		// Counts each stand made draggable. The counter lives on the GameManager instance, so it
		// is shared beyond this object.
		GameManager.Instance.arrwCheck = GameManager.Instance.arrwCheck +1;
		if(GameManager.Instance.arrwCheck>1){
			// Attaches the drag behaviour and the scale effect to the stand currently indexed by
			// pc.
			GameObject.Find("stand"+pc).AddComponent<s8_drag>();
			GameObject.Find("stand"+pc).AddComponent<ScaleBtnEffect>();
		}else{
			GameObject.Find("stand"+pc).AddComponent<s8_drag>();
			GameObject.Find("stand"+pc).AddComponent<ScaleBtnEffect>();
		}
		

	}

	public void nextobj(){
		// Trace: from pc 1, the first call makes pc 2 and slides stand2 in, which ends in dragPcs.
		// The second call makes pc 3, which is above 2, so the next arrow bounces in instead.
		pc++;
		if(pc>2){
			print("e n d");
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.64f,"y",0.02f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","nextEffect","oncompletetarget",gameObject));
			
		}else{
			iTween.MoveTo(GameObject.Find("stand"+pc),iTween.Hash("x",-3.66f,"y",0f,"delay",0.2f,"time",0.8f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","dragPcs","oncompletetarget",gameObject));
		}
	}
	
	void shwnext(){
		
		// Brings in the next arrow and plays the final star particles and sound together.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.64f,"y",0.02f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","nextEffect","oncompletetarget",gameObject));
		
		GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalstars").GetComponent<AudioSource>().Play();
		
	}
	
	void nextEffect(){
		// Adds the arrow effect only after the bounce-in finishes, so the effect starts from the
		// arrow's resting position.
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next(){
		// Loads the scene at build index 10.
		Application.LoadLevel(10);
	}

	// Update is called once per frame
	void Update () {

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		
	}
}
