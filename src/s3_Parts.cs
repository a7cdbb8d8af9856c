/*
 * Runs a parts-placement scene in which each of six numbered buttons drops one part into place.
 * Btns records each placement in check1 to check6. Update polls these flags each frame and reacts
 * once per group of three, guarded by checkAll1 and checkAll2. The first group pans the camera and
 * then shows arrows 4 to 6. The second group carries the Parts object off on a spinning belt and
 * chains into shwnext.
 */
using UnityEngine;

public class s3_Parts : MonoBehaviour {
	
	bool check1;
	bool check2;
	bool check3;
	bool check4;
	bool check5;
	bool check6;
	
	bool checkAll1;
	bool checkAll2;
	
	// Use this for initialization
	void Start () {
		check1 = false;
		check2 = false;
		check3 = false;
		check4 = false;
		check5 = false;
		check6 = false;
		
		checkAll1 = false;
		checkAll2 = false;
		
		for(int i = 1; i<=3 ; i++){
			// Only arrows 1 to 3 show at first. nextarrws shows 4 to 6 after the camera pan.
			GameObject.Find("arrw"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
		
	}
	
	/// <summary>
	/// num pairs btnN with arrwN and hides both. A num from 1 to 6 also moves one part and sets its
	/// flag, and any other value sets no flag.
	/// </summary>
	void Btns(int num){
		
		GameObject.Find("arrw"+num).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn"+num).GetComponent<tk2dButton>().enabled = false;
		
		if(num == 1){
				iTween.MoveTo(GameObject.Find("cpu1"), iTween.Hash("x",-7.7f,"y",0.12f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				// The flag is set at once, not when the 1 s bounce ends, so Update may react while
				// the part is still falling.
				check1 = true;
			}
		if(num == 2){
				iTween.MoveTo(GameObject.Find("card1"), iTween.Hash("x",-5.04f,"y",0.16f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				check2 = true;
			}
		if(num == 3){
				iTween.MoveTo(GameObject.Find("modem1"), iTween.Hash("x",-2.38f,"y",0.13f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				check3 = true;
			}
		if(num == 4){
				iTween.MoveTo(GameObject.Find("cdrom1"), iTween.Hash("x",2.62f,"y",0.14f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				check4 = true;
			}
		if(num == 5){
				iTween.MoveTo(GameObject.Find("ram1"), iTween.Hash("x",5.28f,"y",0.05f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				check5 = true;
			}
		if(num == 6){
				iTween.MoveTo(GameObject.Find("processor1"), iTween.Hash("x",7.96f,"y",0.08f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				check6 = true;
			}
		
	}
	
	void shwnext(){
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",13.66f,"y",-1.09f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","nextEffect","oncompletetarget",gameObject));
		
		GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalstars").GetComponent<AudioSource>().Play();
		
		// Stops wheel1 to wheel12, which were set looping in Update.
		for(int i = 1; i<=12; i++){
			iTween.Stop(GameObject.Find("wheel"+i));
		}
	}
	
	void nextarrws(){
		
		for(int i = 4; i<=6 ; i++){
			GameObject.Find("arrw"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
	}
	
	void nextEffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next(){
		Application.LoadLevel(4);
	}

	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		#region DEBUGGER
		
		// Parts 1 to 3 complete the first group. Setting checkAll1 afterwards makes this block run
		// on a single frame only.
		if(check1 && check2 && check3 && !checkAll1){
			GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
			GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",9.6f,"y",0f,"delay",0.5f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","nextarrws","oncompletetarget",gameObject));
			
			checkAll1 = true;
		}
		
		// This block does not depend on checkAll1, so the second group is judged on its own three
		// flags.
		if(check4 && check5 && check6 && !checkAll2){
			
			Debug.Log("end");
			
			GameObject.Find("shine").transform.localPosition = new Vector3(10.23f,-1.08f);
			GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
			GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			
			// Parts moves to local (23.42,-1.86) over 4 s after a 0.7 s delay, and shwnext runs
			// when it ends.
			iTween.MoveTo(GameObject.Find("Parts"), iTween.Hash("x",23.42f,"y",-1.86f,"delay",0.7f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","shwnext","oncompletetarget",gameObject));
			
			for(int i = 1; i<=12; i++){
				// -1080 degrees per 2 s loop is three turns, and the wheels keep spinning until
				// shwnext stops them.
				iTween.RotateTo(GameObject.Find("wheel"+i),iTween.Hash ("z",-1080f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			
			checkAll2 = true;
		}
		#endregion
	}
}
