/*
 * Runs one scene as a chain of iTween animations in which each tween's oncomplete names the next
 * method to run on this object, so control passes by method name rather than by direct calls. Four
 * parts slide in one at a time and are made draggable. After the fourth, the camera pans to a test
 * stage that blinks lights and reports a result five seconds later. Two rounds send the camera
 * back for a part swap, steered by the counters testCheck and check, and a third round leads to
 * fitting a cover and showing a next button. The public entry points are nextobj, drop, drop2,
 * fix, fix2 and finished.
 */
using UnityEngine;
using System.Collections;

public class s4_Testing : MonoBehaviour {

	/// <summary>
	/// Counts returns from the test stage in error1: 1 selects the ram swap and 2 the card swap,
	/// and changeItem and shwPointer2 branch on the same value.
	/// </summary>
	private int check;
	/// <summary>
	/// Counts arrivals at the test stage in testing: 1 and 2 lead to a swap round and 3 to the
	/// finishing sequence. errorFound reads it again five seconds later, so it must not change in
	/// between.
	/// </summary>
	private int testCheck;
	/// <summary>
	/// Index of the current part, used to build the names part1 to part4; a value above 4 means all
	/// four parts have come through.
	/// </summary>
	int pc;

	/// <summary>
	/// Resets both counters and clears the four GameManager flags, then slides the shelf into a
	/// local position and chains to itemIn.
	/// </summary>
	void Start ()
	{
		check = 0;
		testCheck = 0;
		// pc must be 1 before dragPcs runs, because dragPcs and nextobj build the part name from
		// it.
		pc = 1;

		// These four shared flags start false each time this object starts; error1 later sets
		// rect1Check and rect3Check, and shwPointer2 sets rect2Check and rect4Check.
		GameManager.Instance.rect1Check = false;
		GameManager.Instance.rect2Check = false;

		GameManager.Instance.rect3Check = false;
		GameManager.Instance.rect4Check = false;
		
		// With oncompletetarget set to this object, iTween calls itemIn by name when the 0.8 s
		// move ends; easeOutBack overshoots slightly before it settles.
		iTween.MoveTo (GameObject.Find ("shelf"), iTween.Hash ("x", -3.69f, "y", 0.00f, "islocal", true,"time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "itemIn", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Brings part1 to the work spot at local (-3.7, 0.19), then dragPcs makes it draggable.
	/// </summary>
	void itemIn()
	{
		iTween.MoveTo (GameObject.Find ("part1"), iTween.Hash ("x", -3.7f, "y", 0.19f, "islocal", true,"time", 0.8f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "dragPcs", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Runs each time a part reaches the work spot: it halts the running effects and makes the
	/// current part draggable.
	/// </summary>
	void dragPcs()
	{
	// The lines animation and the sixteen wheel tweens are started and stopped together throughout
	// this class. Every wheel1 to wheel16 object must exist and be active, because GameObject.Find
	// returns null otherwise.
	GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Stop ();
		
		// iTween.Stop removes every tween on the object, which ends the looping RotateTo started
		// elsewhere.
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

		// The name comes from pc, so with pc = 2 this is part2; AddComponent attaches a new
		// component on each call.
		GameObject.Find ("part" + pc).AddComponent<s4_drag> ();
		GameObject.Find ("part" + pc).AddComponent<ScaleBtnEffect> ();

	}
	/// <summary>
	/// Public step that advances pc. Calls that take pc to 2, 3 and 4 bring in the next part. The
	/// call that takes pc from 4 to 5 reveals the assembled item and pans to the test stage.
	/// </summary>
	public void nextobj()
	{
		pc++;
		
		// The test is pc > 4 rather than pc == 5, so any later call runs this branch again.
		if(pc>4)
		{
			Debug.Log("e n d");

			// For i = 1 to 4, the sprites part1a to part4a are raised to sorting order 12 and
			// given alpha 0.
			for(int i=1;i<=4;i++)
			{
			GameObject.Find ("part" + i+"a").GetComponent<tk2dSprite>().SortingOrder = 12;

			GameObject.Find ("part" + i+"a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}

			// Alpha 1 reveals these four sprites. Throughout this class, colour alpha 0 hides a
			// sprite and alpha 1 shows it, with the tint left white.
			GameObject.Find ("board").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("modem").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("ram").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("card").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			

			GameObject.Find ("shine").GetComponent<ParticleSystem>().Play ();


			// The pan waits 0.5 s, lasts 2 s and calls testing on arrival, which begins the first
			// test round.
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 5.46f, "y",0f,"delay",0.5f,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","testing","oncompletetarget",this.gameObject));
			
			// Restarts the effects halted in dragPcs; testing halts them again when the pan ends.
			GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Play ();
			
			// Rotating to z = -1080 over 2 s is three full turns, or 1.5 turns per second.
			// LoopType.loop restarts each rotation from its start, so the wheels keep spinning
			// until iTween.Stop.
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
			// This move has no islocal, so its target is in world coordinates, whereas itemIn
			// moves part1 in local coordinates; dragPcs follows, as it does for part1.
			iTween.MoveTo (GameObject.Find ("part"+pc), iTween.Hash ("x", -3.7f, "y", 0.19f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack,  "oncomplete", "dragPcs", "oncompletetarget", this.gameObject));
		}
	}
	/// <summary>
	/// Runs on each camera arrival at the test stage, from nextobj, fix or fix2. It increments
	/// testCheck and, for values 1 to 3, starts the light blinking, halts the effects and schedules
	/// errorFound five seconds later. From the fourth arrival on, no branch matches and nothing
	/// happens.
	/// </summary>
	void testing()
	{
		testCheck ++;
		if (testCheck == 1) 
		{
						// Testing restarts itself, so the blinking continues until
						// StopAllCoroutines runs in error1 or compMoves.
						StartCoroutine (Testing ());
						// Halts the effects that ran during the pan; errorFound starts them again
						// for the next pan.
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

						// Invoke calls errorFound by name after 5 s, by which time 25 blink cycles
						// of 0.2 s have run.
						Invoke ("errorFound", 5f);

		}
		if (testCheck == 2) 
		{
			// Swaps the text sprite by looking up the id of a named sprite in the sprite's own
			// collection, so that name must exist there. In the first round the sprite is left as
			// the scene set it.
			GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("text").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("graphic card problem"));
			StartCoroutine (Testing ());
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
			Invoke ("errorFound", 5f);

		}
		if (testCheck == 3) 
		{
			// The third round shows the ok sprite, and errorFound then takes its finishing branch
			// instead of a return trip.
			GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("text").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ok"));
			StartCoroutine (Testing ());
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
			Invoke ("errorFound", 5f);

		}	
	}
	/// <summary>
	/// Blinks the lights sprite, visible for 0.1 s and hidden for 0.1 s, then starts a new copy of
	/// itself. That gives 5 blinks per second, and the loop has no exit of its own.
	/// </summary>
	IEnumerator Testing()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lights").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lights").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		StartCoroutine (Testing ());
	}
	/// <summary>
	/// Blinks the text sprite on a 1.8 s cycle, shown for 0.8 s and then hidden for 1 s, and
	/// restarts itself as Testing does. Each StartCoroutine adds another independent loop, and all
	/// of them run until StopAllCoroutines.
	/// </summary>
	IEnumerator Error()
	{
		yield return new WaitForSeconds (0.8f);
		GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		yield return new WaitForSeconds (1f);
		GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		StartCoroutine (Error ());
	}
	/// <summary>
	/// Reports the current round five seconds after testing, branching on testCheck. Rounds 1 and 2
	/// play the error sound and pan the camera back to x = 0, with error1 as the next step. Round 3
	/// plays the welldone sound and pans on to x = 9.60, with compMoves next. Each branch restarts
	/// the effects for the length of the pan.
	/// </summary>
	void errorFound()
	{
		if (testCheck == 1) 
		{
			// The text is shown before Error starts because Error's first step is to wait 0.8 s
			// and then hide it.
			GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			StartCoroutine (Error ());
			GameObject.Find ("error").GetComponent<AudioSource> ().Play ();
			// A 1 s delay plus a 2 s pan means error1 runs about 3 s after the error text appears.
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 0.00f, "y",0f,"delay",1f,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","error1","oncompletetarget",this.gameObject));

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
		if (testCheck == 2) 
		{
			GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			StartCoroutine (Error ());
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 0.00f, "y",0f,"delay",1f,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","error1","oncompletetarget",this.gameObject));
			GameObject.Find ("error").GetComponent<AudioSource> ().Play ();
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
		if (testCheck == 3) 
		{
			GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			StartCoroutine (Error ());
			// Moves computer under the object named s4_Testing; assigning transform.parent keeps
			// the object's world position.
			GameObject.Find ("computer").transform.parent = GameObject.Find ("s4_Testing").transform;
			// Pans to x = 9.60 after a 1 s delay, and compMoves takes over when the pan ends.
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.60f, "y",0f,"delay",1f,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","compMoves","oncompletetarget",this.gameObject));

			// The welldone clip plays here in place of the error clip.
			GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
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
	/// Runs when the camera has returned from a failed round. It increments check and halts the
	/// error clip and the effects. check 1 opens the ram swap and check 2 the card swap: the
	/// message and lights are hidden, all coroutines stop, a pointer appears, a shared GameManager
	/// flag is set and the part gets s4_drag.
	/// </summary>
	void error1()
	{
		check++;
		// Stops the error clip that errorFound started.
		GameObject.Find ("error").GetComponent<AudioSource> ().Stop ();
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
		// Only check values 1 and 2 are handled; a third return would halt the effects and do
		// nothing more.
		if (check == 1)
		{
			GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lights").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			// StopAllCoroutines ends both the Testing and Error loops on this object, which would
			// otherwise keep re-showing the sprites just hidden.
			StopAllCoroutines();
			GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameManager.Instance.rect1Check = true;
			GameObject.Find("ram").AddComponent<s4_drag> ();
		}
		if (check == 2) 
		{
			GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lights").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			StopAllCoroutines();
			// In the card round, arrw3 and rect3Check take the place of arrw1 and rect1Check from
			// the ram round.
			GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameManager.Instance.rect3Check = true;
			GameObject.Find("card").AddComponent<s4_drag> ();
		}

	}
	/// <summary>
	/// Public: moves the given object to the swap spot with a bounce, then hands the same object to
	/// newRam.
	/// </summary>
	public void drop(GameObject obj)
	{
		// oncompleteparams passes obj as newRam's argument, which is how newRam gets the object to
		// slide away.
		iTween.MoveTo (obj, iTween.Hash ("x", -3.46f, "y",0.09f,"time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","newRam","oncompleteparams",obj,"oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Slides the dropped object out to x = -6.57 after 0.1 s, and changeItem then brings in the
	/// replacement.
	/// </summary>
	void newRam(GameObject part)
	{
		iTween.MoveTo (part, iTween.Hash ("x", -6.57f, "y",0.09f,"delay",0.1f,"time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","changeItem","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Picks the replacement by check, not by whether newRam or newCard ran: check 1 brings ram to
	/// the swap spot and check 2 brings card.
	/// </summary>
	void changeItem()
	{
		if (check == 1) 
		{
			// Both replacements go to (-3.46, 0.09), the same spot drop and drop2 use.
			iTween.MoveTo (GameObject.Find ("ram"), iTween.Hash ("x", -3.46f, "y",0.09f,"time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","shwPointer2","oncompletetarget",this.gameObject));
		}
		if (check == 2) 
		{
			iTween.MoveTo (GameObject.Find ("card"), iTween.Hash ("x", -3.46f, "y",0.09f,"time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","shwPointer2","oncompletetarget",this.gameObject));
		}
	}
	/// <summary>
	/// Runs once the replacement is in place. It sets rect2Check when check is 1 or rect4Check when
	/// check is 2, shows arrw2 and adds another s4_drag to the new part.
	/// </summary>
	void shwPointer2()
	{
		if (check == 1) 
		{
			GameManager.Instance.rect2Check = true;
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find("ram").AddComponent<s4_drag> ();
		}
		if (check == 2) {
						GameManager.Instance.rect4Check = true;
						// arrw2 serves both rounds; only the flag differs.
						GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
						GameObject.Find ("card").AddComponent<s4_drag> ();
		}
	}
	/// <summary>
	/// Public: pans the camera back to the test stage at x = 5.46 and restarts the effects. testing
	/// runs on arrival and moves testCheck on to the next round.
	/// </summary>
	public void fix()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 5.46f, "y",0f,"delay",1f,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","testing","oncompletetarget",this.gameObject));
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
	/// <summary>
	/// Counterpart of drop whose chain goes through newCard instead of newRam.
	/// </summary>
	public void drop2(GameObject obj)
	{
		iTween.MoveTo (obj, iTween.Hash ("x", -3.46f, "y",0.09f,"time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","newCard","oncompleteparams",obj,"oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Same slide-out as newRam; both end in changeItem.
	/// </summary>
	void newCard(GameObject part)
	{
		iTween.MoveTo (part, iTween.Hash ("x", -6.57f, "y",0.09f,"delay",0.1f,"time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","changeItem","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Same pan as fix, but it leaves the lines animation and wheels as they are.
	/// </summary>
	public void fix2()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 5.46f, "y",0f,"delay",1f,"time", 2f, "easetype", iTween.EaseType.linear,"oncomplete","testing","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Final stage after the third round. It stops all blinking loops, leaves the text shown and
	/// the lights hidden, halts the effects, moves computer to a fixed spot and then calls coverIn.
	/// </summary>
	void compMoves()
	{
				// StopAllCoroutines ends every Error loop started by errorFound, so the text keeps
				// the alpha 1 set two lines below.
				StopAllCoroutines ();
				GameObject.Find ("lights").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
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

						// Moves computer to (10.49, -0.13) over 2 s, and coverIn follows.
						iTween.MoveTo (GameObject.Find ("computer"), iTween.Hash ("x", 10.49f, "y", -0.13f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "coverIn", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Brings the cover to (12.99, -0.85) with easeInOutBack over 1 s, and dragCover follows.
	/// </summary>
	void coverIn()
	{
		iTween.MoveTo (GameObject.Find ("cover"), iTween.Hash ("x", 12.99f, "y",-0.85f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete","dragCover","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Makes the cover draggable and shows the arrw4 pointer.
	/// </summary>
	void dragCover()
	{
		GameObject.Find ("cover").AddComponent<s4_drag> ();
		GameObject.Find ("arrw4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	/// <summary>
	/// Public: scales the given object to (1, 1) after 0.2 s, and shwnext then shows the next
	/// button.
	/// </summary>
	public void finished(GameObject obj)
	{
		iTween.ScaleTo (obj, iTween.Hash ("x", 1f, "y", 1f, "delay", 0.2f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "shwnext", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Moves the next button in, plays the finalstars particles and sound together and chains to
	/// nextEffect.
	/// </summary>
	void shwnext()
	{
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 13.52f, "y", 0.14f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "nextEffect", "oncompletetarget", this.gameObject));
		
		GameObject.Find ("finalstars").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalstars").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Runs only after the move ends, so LeftArrowEffect is added to next at its final position.
	/// </summary>
	void nextEffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}
	/// <summary>
	/// Loads the scene at build index 5; nothing in this class calls it.
	/// </summary>
	void next()
	{
	Application.LoadLevel (5);
	}
	// Update is called once per frame
	void Update () 
	{
		// Reapplied every frame, which holds the screen in landscape-left while this object is
		// active.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
