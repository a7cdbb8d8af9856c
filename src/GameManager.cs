/// <summary>
/// Flags that the scenes share. There is one instance, and it lives across scene loads.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager();

	/// <summary>
	/// Open drop zones of the testing scene: 1 and 2 for the ram, 3 and 4 for the card.
	/// </summary>
	public bool rect1Check;
	public bool rect2Check;
	public bool rect3Check;
	public bool rect4Check;
	/// <summary>
	/// Set when the packing scene is left, cleared when the last scene is.
	/// </summary>
	public bool levelCheck;
	/// <summary>
	/// How many stands the screen-fix scene has offered.
	/// </summary>
	public int arrwCheck;
}
