// 2D Toolkit stand-in (a sprite renderer, not rebuilt): sprites keep the id and colour they are
// given and nothing is drawn.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;
	public int GetSpriteIdByName(string name) => Array.IndexOf(spriteNames, name);
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Color color = new Color(1, 1, 1);

	// The sprite brings its Renderer onto its object.
	void Awake() => gameObject.AddComponent<Renderer>();

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
		Debug.Log(name + " sprite set to " + Collection.spriteNames[newSpriteId]);
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }
	public void Play() => Playing = true;
	public void Stop() => Playing = false;
}

// Marks a tappable object; the host sends the tap as the button does.
public class tk2dButton : MonoBehaviour { }
