/*
 * Runs a two-stroke press sequence through iTween callbacks, each tween's oncomplete naming the
 * next method on this object. The sheet slides in under the running effects, and stop halts them
 * and re-enables the presser button. Press lowers machine2, drops the presser, lifts it and raises
 * machine2 again. The pieces counter then decides what follows: after the first stroke pc1 and the
 * sheet advance and stop runs again, and after the second pc2 leaves and the next button appears.
 */
using UnityEngine;

public class s6_Screen : MonoBehaviour {

	/// <summary>
	/// Completed strokes: moveMachine2Up increments it and sheetMoves reads it, 1 after the first
	/// stroke and 2 after the second.
	/// </summary>
	int pieces;
	void Start () 
	{
		pieces = 0;
		// The sheet moves in world coordinates to x = -4.42 over 2 s, matching one wheel loop, and
		// stop runs on arrival.
		iTween.MoveTo (GameObject.Find ("sheet"), iTween.Hash ("x",-4.42f, "y", -1.37f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stop", "oncompletetarget", this.gameObject));
		GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Play ();

		// Kept disabled while the sheet moves in; stop enables it.
		GameObject.Find ("presser").GetComponent<tk2dButton>().enabled = false;
		
		iTween.RotateTo(GameObject.Find("wheel" + 1), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 2), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 3), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 4), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 5), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 6), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 7), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 8), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 9), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 10),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 11),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 12),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 13),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 14),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 15),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel" + 16),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}
	/// <summary>
	/// Shared end point for the sheet's entry in Start and pc1's exit in sheetMoves: it halts the
	/// effects, shows the arrw pointer and enables the presser button.
	/// </summary>
	void stop()
	{
		GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Stop ();
		
		iTween.Stop(GameObject.Find("wheel" + 1));
		iTween.Stop(GameObject.Find("wheel" + 2));
		iTween.Stop(GameObject.Find("wheel" + 3));
		iTween.Stop(GameObject.Find("wheel" + 4));
		iTween.Stop(GameObject.Find("wheel" + 5));
		iTween.Stop(GameObject.Find("wheel" + 6));
		iTween.Stop(GameObject.Find("wheel" + 7));
		iTween.Stop(GameObject.Find("wheel" + 8));
		iTween.Stop(GameObject.Find("wheel" + 9));
		iTween.Stop(GameObject.Find("wheel" + 10));
		iTween.Stop(GameObject.Find("wheel" + 11));
		iTween.Stop(GameObject.Find("wheel" + 12));
		iTween.Stop(GameObject.Find("wheel" + 13));
		iTween.Stop(GameObject.Find("wheel" + 14));
		iTween.Stop(GameObject.Find("wheel" + 15));
		iTween.Stop(GameObject.Find("wheel" + 16));
		GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		// Enabling the button component here re-arms the presser after each movement; Press
		// disables it again.
		GameObject.Find ("presser").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Starts one stroke by disabling the presser button and hiding the pointer, then lowers
	/// machine2 to a local spot over 1 s and chains to presserDown.
	/// </summary>
	void Press()
	{
		GameObject.Find ("presser").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.MoveTo (GameObject.Find ("machine2"), iTween.Hash ("x",-0.04f, "y", -1.87f, "islocal", true,"time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "presserDown", "oncompletetarget", this.gameObject));
	}
	void presserDown()
	{
		// The presser drops with a bounce to local y = -1.01, and movePresserUp follows.
		iTween.MoveTo (GameObject.Find ("presser"), iTween.Hash ("x",0.04f, "y", -1.01f, "islocal", true,"time", 0.7f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "movePresserUp", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Plays the shine particles and the press sound, then one of four voice clips chosen at
	/// random.
	/// </summary>
	void movePresserUp()
	{
		GameObject.Find ("shine").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("presssound").GetComponent<AudioSource> ().Play ();
		// Random.Range with int arguments excludes the upper bound, so (1, 5) yields 1 to 4, and
		// voice1 to voice4 must all exist.
		GameObject.Find ("voice" + Random.Range(1,5)).GetComponent<AudioSource> ().Play ();

		// Lifts the presser 0.19 units, from local y = -1.01 to -0.82, after 0.2 s.
		iTween.MoveTo (GameObject.Find ("presser"), iTween.Hash ("x",0.04f, "y", -0.82f, "islocal", true,"delay",0.2f,"time", 0.7f, "easetype", iTween.EaseType.linear, "oncomplete", "moveMachine2Up", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Counts the stroke, hides the matching piece sprite and raises machine2 back to local y =
	/// -0.76.
	/// </summary>
	void moveMachine2Up()
	{
		pieces++;
		// On the first stroke pieces = 1, so p1 is hidden; on the second pieces = 2, so p2 is
		// hidden, and any later stroke also hides p2.
		if (pieces > 1) {
						GameObject.Find ("p2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
				} else {
						GameObject.Find ("p1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
				}
		iTween.MoveTo (GameObject.Find ("machine2"), iTween.Hash ("x",-0.04f, "y",-0.76f, "islocal", true,"time", 0.7f, "easetype", iTween.EaseType.linear, "oncomplete", "sheetMoves", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// After stroke 1, pc1 moves out, the sheet advances 1.53 units from x = -4.42 to -2.89, and
	/// stop re-arms the presser. After stroke 2, pc2 moves out and shwnext ends the scene. Both
	/// branches restart the effects, and the callback that ends each branch stops them.
	/// </summary>
	void sheetMoves()
	{
		if (pieces > 1) 
		{
			iTween.MoveTo (GameObject.Find ("pc2"), iTween.Hash ("x",7.01f, "y",0.04f, "islocal", true,"time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "shwnext", "oncompletetarget", this.gameObject));
											
						// Restarts the effects for pc2's 2 s exit; shwnext halts them.
						GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Play ();
						
						iTween.RotateTo(GameObject.Find("wheel" + 1), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 2), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 3), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 4), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 5), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 6), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 7), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 8), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 9), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 10),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 11),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 12),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 13),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 14),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 15),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
						iTween.RotateTo(GameObject.Find("wheel" + 16),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		else
		{
			iTween.MoveTo (GameObject.Find ("pc1"), iTween.Hash ("x",5.59f, "y",0.02f, "islocal", true,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","stop","oncompletetarget",this.gameObject));
			// This tween has no oncomplete; pc1's move of the same 2 s drives the next step.
			iTween.MoveTo (GameObject.Find ("sheet"), iTween.Hash ("x",-2.89f, "y", -1.37f, "time", 2f, "easetype", iTween.EaseType.linear));
			
			GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Play ();
			
			iTween.RotateTo(GameObject.Find("wheel" + 1), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 2), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 3), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 4), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 5), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 6), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 7), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 8), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 9), iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 10),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 11),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 12),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 13),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 14),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 15),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("wheel" + 16),iTween.Hash("z",-1080f,  "time",2f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

		}
	}
	/// <summary>
	/// Halts the effects, brings in the next button and plays the final stars; nextEffect adds the
	/// button effect once the button has arrived.
	/// </summary>
	void shwnext()
	{
		GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Stop ();
		
		iTween.Stop(GameObject.Find("wheel" + 1));
		iTween.Stop(GameObject.Find("wheel" + 2));
		iTween.Stop(GameObject.Find("wheel" + 3));
		iTween.Stop(GameObject.Find("wheel" + 4));
		iTween.Stop(GameObject.Find("wheel" + 5));
		iTween.Stop(GameObject.Find("wheel" + 6));
		iTween.Stop(GameObject.Find("wheel" + 7));
		iTween.Stop(GameObject.Find("wheel" + 8));
		iTween.Stop(GameObject.Find("wheel" + 9));
		iTween.Stop(GameObject.Find("wheel" + 10));
		iTween.Stop(GameObject.Find("wheel" + 11));
		iTween.Stop(GameObject.Find("wheel" + 12));
		iTween.Stop(GameObject.Find("wheel" + 13));
		iTween.Stop(GameObject.Find("wheel" + 14));
		iTween.Stop(GameObject.Find("wheel" + 15));
		iTween.Stop(GameObject.Find("wheel" + 16));

		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.64f, "y", 0.02f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "nextEffect", "oncompletetarget", this.gameObject));
		GameObject.Find ("finalstars").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalstars").GetComponent<AudioSource> ().Play ();
	}
	void nextEffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}
	/// <summary>
	/// Loads the scene at build index 8; nothing in this class calls it.
	/// </summary>
	void next()
	{
		Application.LoadLevel (8);
	}
	// Update is called once per frame
	void Update () 
	{
		// Reapplied every frame to hold the screen in landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
