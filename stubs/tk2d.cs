// Stand-in for 2D Toolkit (tk2d): sprites with a colour, sorting order and sprite id, a sprite
// collection in which each name asked for is a blank sprite with its own id, sprite animators, and
// buttons that send their message to their target while enabled.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	readonly List<string> names = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name))
			names.Add(name);
		return names.IndexOf(name);
	}

	public string GetSpriteName(int id)
	{
		return names[id];
	}
}

public class tk2dSprite : MonoBehaviour
{
	static readonly tk2dSpriteCollectionData blankSprites = new tk2dSpriteCollectionData();

	/// <summary>A blank sprite shows nothing until the game gives it a colour.</summary>
	public Color color = new Color(1f, 1f, 1f, 0f);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection = blankSprites;
	int spriteId = -1;

	public string spriteName => spriteId < 0 ? "blank" : Collection.GetSpriteName(spriteId);

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }
	public void Play() { Playing = true; }
	public void Stop() { Playing = false; }
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	/// <summary>Sent with the message when set.</summary>
	public object messageArgument;

	/// <summary>Does nothing while the button is disabled.</summary>
	public void Tap()
	{
		if (enabled)
			targetObject.SendMessage(messageName, messageArgument);
	}
}
