/*
 * Declares a parameterless, void-returning delegate type for native callbacks.
 */
using UnityEngine;

namespace AppodealAds.Unity.iOS
{
    internal delegate void AppodealNativeDelegate();
}
