/*
 * Stand-in for Facebook's Unity SDK, not the SDK itself: the loader bases that hand FB its
 * platform implementation when they start, the component factory, and the platform classes as
 * plain components that do nothing.
 */
using System;
using System.Linq;
using UnityEngine;
using Facebook;

public sealed class FB
{
	/// <summary>The platform implementation a loader handed on.</summary>
	public static IFacebook facebook;

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }
		void Start() { facebook = fb; Destroy(this); }
	}

	/// <summary>Loads the implementation class it names (the SDK downloads it; here it is in the stand-in).</summary>
	public abstract class RemoteFacebookLoader : MonoBehaviour
	{
		protected abstract string className { get; }
		void Start()
		{
			Type type = typeof(IFacebook).Assembly.GetTypes().First(t => t.Name == className);
			facebook = (IFacebook)FBComponentFactory.GetComponent(type);
			Destroy(this);
		}
	}
}

namespace Facebook
{
	public interface IFacebook { }

	public static class FBComponentFactory
	{
		public const string gameObjectName = "UnityFacebookSDKPlugin";

		public static T GetComponent<T>() where T : MonoBehaviour { return (T)GetComponent(typeof(T)); }

		internal static Component GetComponent(Type type)
		{
			GameObject holder = GameObject.Find(gameObjectName) ?? new GameObject(gameObjectName);
			UnityEngine.Object.DontDestroyOnLoad(holder);
			return holder.GetComponent(type) ?? holder.AddComponent(type);
		}
	}

	public sealed class AndroidFacebook : MonoBehaviour, IFacebook { }
	public sealed class IOSFacebook : MonoBehaviour, IFacebook { }
	public sealed class CanvasFacebook : MonoBehaviour, IFacebook { }
}
