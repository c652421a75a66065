/*
 * Names the implementation class as a string for the remote loader base to load, unlike the
 * Android loader, which refers to its type directly.
 */
using UnityEngine;

namespace Facebook
{
	/// <summary>
	/// Canvas FB class loader. 
	/// Returns the name of the CanvasFacebook class
	/// </summary>
	public class CanvasFacebookLoader : FB.RemoteFacebookLoader
	{
        protected override string className
        {
            get
            {
                return "CanvasFacebook";
            }
        }
	}
}
