// Stand-in for iTween, which no registry serves: MoveTo, ScaleTo and RotateTo with the keys the
// scripts pass, each an iTween component on the tweened object, run as the DOTween stand-in's tween
// (one second unless a speed is given, linear, and a loop restarts it until it is stopped). A new
// tween replaces the one of the same kind already running on the object, as iTween does.
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class iTween : Tween
{
	public enum EaseType { linear, easeOutBack, easeOutBounce }
	
	public enum LoopType { loop }
	
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int n = 0; n < args.Length; n += 2)
			hash[args[n]] = args[n + 1];
		return hash;
	}
	
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, 0, args);
	}
	
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, 1, args);
	}
	
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, 2, args);
	}
	
	/// <summary>
	/// Stops every iTween on the object.
	/// </summary>
	public static void Stop(GameObject target)
	{
		Stop(target, -1);
	}
	
	static void Stop(GameObject target, int kind)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			if (kind < 0 || tween.kind == kind)
			{
				tween.enabled = false;
				Destroy(tween);
			}
		}
	}
	
	static void Launch(GameObject target, int kind, Hashtable args)
	{
		Stop(target, kind);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.end = from => new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		tween.speed = Get(args, "speed", 0);
		tween.loop = args.ContainsKey("looptype");
	}
	
	static float Get(Hashtable args, string key, float value)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}
}
