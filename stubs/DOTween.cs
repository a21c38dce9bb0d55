// Stand-in for DOTween (DG.Tweening), which no registry serves: the shortcuts the scripts call, each
// a tween component on the tweened object. A tween starts in the frame after it is made, from where
// the object is then, moves linearly (easing is not rebuilt) and lands exactly on its end value.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear, OutBack }
	
	public class Tween : MonoBehaviour
	{
		/// <summary>
		/// 0 tweens the position, 1 the scale, 2 the rotation.
		/// </summary>
		public int kind;
		
		/// <summary>
		/// The end value, worked out from the start value when the tween starts.
		/// </summary>
		public Func<Vector3, Vector3> end;
		
		/// <summary>
		/// A speed, where set, gives the duration from the distance.
		/// </summary>
		public float duration = 1f, speed, jumpPower;
		public int numJumps;
		public bool loop;
		bool playing;
		float elapsed;
		Vector3 from, to;
		
		public Tween SetEase(Ease ease)
		{
			return this;
		}
		
		Vector3 value
		{
			get { return kind == 0 ? transform.position : kind == 1 ? transform.localScale : transform.eulerAngles; }
			set
			{
				if (kind == 0)
					transform.position = value;
				else if (kind == 1)
					transform.localScale = value;
				else
					transform.eulerAngles = value;
			}
		}
		
		void Update()
		{
			if (!playing)
			{
				playing = true;
				from = value;
				to = end(from);
				if (speed > 0)
					duration = Vector3.Distance(from, to) / speed;
			}
			elapsed += Time.deltaTime;
			if (elapsed < duration)
			{
				float p = elapsed / duration, q = p * numJumps % 1;
				value = Vector3.Lerp(from, to, p) + new Vector3(0, jumpPower * 4 * q * (1 - q));
				return;
			}
			value = to;
			elapsed = 0;
			if (!loop)
				Destroy(this);
		}
	}
	
	public static class ShortcutExtensions
	{
		public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			Tween tween = DOMove(target, endValue, duration);
			tween.jumpPower = jumpPower;
			tween.numJumps = numJumps;
			return tween;
		}
		
		public static Tween DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Add(target, 0, duration, from => endValue);
		}
		
		public static Tween DOMoveX(this Transform target, float endValue, float duration)
		{
			return Add(target, 0, duration, from => new Vector3(endValue, from.y, from.z));
		}
		
		public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Add(target, 1, duration, from => endValue);
		}
		
		static Tween Add(Transform target, int kind, float duration, Func<Vector3, Vector3> end)
		{
			Tween tween = target.gameObject.AddComponent<Tween>();
			tween.kind = kind;
			tween.duration = duration;
			tween.end = end;
			return tween;
		}
	}
}
