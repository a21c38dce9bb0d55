// The start: does Unity's part for the scripts. It loads level 0 of the build order (Scenes.cs),
// then reads commands from standard input until it ends:
//   load N                  load level N
//   wait SECONDS            run the frames of that time
//   click X Y               press and release the pointer at a point of the world
//   drag X1 Y1 X2 Y2        press, move over several frames, release
//   key NAME                hold a key for one frame (Escape)
//   show                    every object of the level: name, position, scale, sprite, alpha, text
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static partial class Program
{
	public static void Main()
	{
		Command("load 0");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}
	
	public static void Command(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		float[] n = word.Skip(1).Select(w => { float v; float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out v); return v; }).ToArray();
		Console.WriteLine("> " + line);
		switch (word[0])
		{
		case "load":
			Application.LoadLevel((int)n[0]);
			Engine.Frame();
			break;
		case "wait":
			for (int f = 0; f < Math.Round(n[0] / Time.deltaTime); f++)
				Engine.Frame();
			break;
		case "click":
			Press(n[0], n[1]);
			Release();
			break;
		case "drag":
			Press(n[0], n[1]);
			for (int f = 1; f <= 10; f++)
			{
				Input.mousePosition = Vector3.Lerp(new Vector3(n[0], n[1]), new Vector3(n[2], n[3]), f / 10f);
				Engine.Frame();
			}
			Release();
			break;
		case "key":
			Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), word[1]));
			Engine.Frame();
			Input.keys.Clear();
			break;
		case "show":
			foreach (GameObject o in Engine.objects)
			{
				string shown = o.name + (o.activeInHierarchy ? "" : " (inactive)") + " at " + o.transform.position + " scale " + o.transform.localScale;
				tk2dSprite sprite = o.GetComponent<tk2dSprite>();
				if (sprite != null)
					shown += " sprite " + tk2dSprite.names[sprite.spriteId] + " alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture);
				tk2dTextMesh mesh = o.GetComponent<tk2dTextMesh>();
				if (mesh != null)
					shown += " text \"" + mesh.text + "\"";
				Console.WriteLine(shown);
			}
			break;
		default:
			Console.WriteLine("unknown command");
			break;
		}
	}
	
	static void Press(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y);
		Input.held = true;
		Engine.Frame();
	}
	
	static void Release()
	{
		Input.held = false;
		Engine.Frame();
	}
}
