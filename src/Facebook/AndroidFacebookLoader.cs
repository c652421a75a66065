/*
 * Supplies the compiled loader base with the Android implementation through FBComponentFactory.
 */
using UnityEngine;

namespace Facebook
{
	public class AndroidFacebookLoader : FB.CompiledFacebookLoader
	{
		protected override IFacebook fb {
			get {
				return FBComponentFactory.GetComponent<AndroidFacebook>();
			}
		}
	}
}
