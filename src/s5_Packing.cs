/*
 * Runs the packing scene as a chain of iTween callbacks in which each tween's oncomplete names the
 * next method on this object. The box lands, then pc1 to pc4 ride in one at a time with the
 * running effects on, and each is made draggable when it stops; public nextobj advances pc after
 * each one. After the fourth, the box closes, the truck drives up and the box becomes draggable.
 * Public finished then loads the box, the truck drives off and the next button appears.
 */
using UnityEngine;
using Ts;

public class s5_Packing : MonoBehaviour {

	/// <summary>
	/// Index of the current item, used to build the names pc1 to pc4; a value above 4 means all
	/// four have come through.
	/// </summary>
	int pc;
	void Start () 
	{
		// pc must start at 1 because dragPcs adds components to the object named from it.
		pc = 1;
		// Drops the box into a local position with a bounce, and itemIn runs when it lands.
		iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", -0.37f, "y", -1.69f, "islocal", true,"time", 0.8f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "itemIn", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Starts the running effects and moves pc1 to the loading spot over 2 s, the same length as
	/// one wheel loop; dragPcs runs on arrival.
	/// </summary>
	void itemIn()
	{
		GameObject.Find ("lines").GetComponent<tk2dSpriteAnimator> ().Play ();
		iTween.MoveTo (GameObject.Find ("pc1"), iTween.Hash ("x", -3.73f, "y", -0.72f, "islocal", true,"time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "dragPcs", "oncompletetarget", this.gameObject));
		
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
	/// Halts the effects started by itemIn or nextobj and makes the current item draggable; with pc
	/// = 3, for example, s5_drag and ScaleBtnEffect go on pc3.
	/// </summary>
	void dragPcs()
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

		GameObject.Find ("pc" + pc).AddComponent<s5_drag> ();
		GameObject.Find ("pc" + pc).AddComponent<ScaleBtnEffect> ();

	}
	/// <summary>
	/// Public step that advances pc. For 2 to 4 it brings in the next item with the effects
	/// running. The call that takes pc from 4 to 5 closes the box and brings the truck up.
	/// </summary>
	public void nextobj()
	{
		pc++;
		
		if(pc>4)
		{
			Debug.Log("e n d");
			for(int i=1;i<=4;i++)
			{
				// Raises pc1a to pc4a to sorting order 14.
				GameObject.Find ("pc" + i+"a").GetComponent<tk2dSprite>().SortingOrder = 14;
			}
			// Alpha 0 hides the front sprite.
			GameObject.Find ("front").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

			// Swaps the box to the sprite named box from its own collection.
			GameObject.Find ("box").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("box").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("box"));
		
			// The truck arrives after 0.2 s plus 2 s, and dragBox then makes the box draggable.
			iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 5.61f, "y", -0.91f, "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "dragBox", "oncompletetarget", this.gameObject));
			// This rotation is not looped: 1080 degrees over 4 s is three turns at 0.75 turns per
			// second. dragBox stops it when the truck arrives, about 1.8 s before the tween would
			// end.
			iTween.RotateTo (GameObject.Find ("tire"), iTween.Hash ("z", 1080f, "time", 4f, "easeType", iTween.EaseType.linear));
			// The shine particles and sound play once, after the fourth item.
			GameObject.Find("shine").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("shine").GetComponent<AudioSource>().Play ();
			
		}
		else
		{
			// Same loading spot and 2 s ride as itemIn, with a 0.2 s delay; dragPcs runs on
			// arrival.
			iTween.MoveTo (GameObject.Find ("pc"+pc), iTween.Hash ("x", -3.73f, "y", -0.72f, "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "dragPcs", "oncompletetarget", this.gameObject));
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
	/// Makes the box draggable and halts the tire and every wheel tween.
	/// </summary>
	void dragBox()
	{
		GameObject.Find ("box").AddComponent<s5_drag> ();
		GameObject.Find ("box").AddComponent<ScaleBtnEffect> ();
		iTween.Stop (GameObject.Find ("tire"));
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
	}
	/// <summary>
	/// Public: moves the given object to a local spot with a bounce, then truckMoves drives the
	/// truck away.
	/// </summary>
	public void finished(GameObject obj)
	{
		iTween.MoveTo (obj, iTween.Hash ("x", -2.20f, "y", 0.68f, "islocal", true,"delay", 0.2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "truckMoves", "oncompletetarget", this.gameObject));
	}
	void truckMoves()
	{
		// The truck leaves for x = 9.72 over 2 s after a 0.2 s delay, and truckStops follows.
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 9.72f, "y", -0.91f, "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "truckStops", "oncompletetarget", this.gameObject));
		// Turns the tire the other way from its arrival, -1080 over 4 s, until truckStops halts
		// it.
		iTween.RotateTo (GameObject.Find ("tire"), iTween.Hash ("z", -1080f, "time", 4f, "easeType", iTween.EaseType.linear));
	}
	/// <summary>
	/// Halts the tire, brings in the next button with the final stars and sound, then calls
	/// TsAdsManager.ShowUnityAd.
	/// </summary>
	void truckStops()
	{
		iTween.Stop (GameObject.Find ("tire"));
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.64f, "y", -2.27f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "nextEffect", "oncompletetarget", this.gameObject));
				GameObject.Find ("finalstars").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("finalstars").GetComponent<AudioSource> ().Play ();
		TsAdsManager.ShowUnityAd();
	}
	void nextEffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}
	/// <summary>
	/// Sets the shared GameManager.levelCheck flag before loading build index 6, so the flag is
	/// already set when the load begins.
	/// </summary>
	void next()
	{
		GameManager.Instance.levelCheck = true;
		Application.LoadLevel (6);
	}
	// Update is called once per frame
	void Update () 
	{
		// Reapplied every frame to hold the screen in landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
