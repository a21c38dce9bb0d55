// Stand-in for 2D Toolkit (tk2d), which no registry serves: sprites, text meshes, sprite animators
// and buttons, with the members the scripts call. The art is a blank placeholder: a sprite is only
// its id in one list of sprite names, which the start fills, and its colour.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;
}

public class tk2dSprite : Behaviour
{
	/// <summary>
	/// The sprite collection's names; a sprite id is an index into it.
	/// </summary>
	public static List<string> names = new List<string>();
	public Color color = new Color(1, 1, 1, 1);
	public int spriteId;
	
	public tk2dSpriteDefinition CurrentSprite { get { return new tk2dSpriteDefinition { name = names[spriteId] }; } }
	
	public void SetSprite(string spriteName)
	{
		if (names.Contains(spriteName))
			spriteId = names.IndexOf(spriteName);
		else
			Console.WriteLine("tk2dSprite: no sprite named " + spriteName);
	}
}

public class tk2dTextMesh : Behaviour
{
	public string text = "";
}

/// <summary>
/// With no art there are no frames to show: playing and stopping change nothing that can be seen.
/// </summary>
public class tk2dSpriteAnimator : Behaviour
{
	public void Play(string clipName = null)
	{
	}
	
	public void Stop()
	{
	}
}

/// <summary>
/// A press on the object's collider sends ActionDown to targetObject.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionDown = "";
	
	void Update()
	{
		if (!Input.GetMouseButtonDown(0) || targetObject == null)
			return;
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if (hit.collider != null && hit.collider.gameObject == gameObject)
			targetObject.SendMessage(ActionDown);
	}
}
