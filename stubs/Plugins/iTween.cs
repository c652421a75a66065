/*
 * Stand-in for iTween, the Unity tweening plugin, not the plugin itself: each tween reaches its
 * target at once. MoveTo and ScaleTo set the coordinates they name, FadeTo the alpha of a
 * GUITexture's colour, and PunchScale leaves the scale as it was, as a punch ends.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutQuint, easeInCubic, easeOutElastic, spring }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static Vector3 Set(Vector3 v, Hashtable args)
	{
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	public static void MoveTo(GameObject target, Hashtable args) { target.transform.position = Set(target.transform.position, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { target.transform.localScale = Set(target.transform.localScale, args); }
	public static void PunchScale(GameObject target, Hashtable args) { }

	public static void FadeTo(GameObject target, Hashtable args)
	{
		GUITexture t = target.GetComponent<GUITexture>();
		if (t != null) t.color.a = Convert.ToSingle(args["alpha"]);
	}
}
