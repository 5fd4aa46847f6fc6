// Stand-in for the ads kits the game imports: no ad network can be reached here, so nothing is shown.
using UnityEngine;

public static class AppLovin
{
	public static void ShowInterstitial ()
	{
		Debug.Log ("AppLovin stand-in: no ad network here, no interstitial shown");
	}
}

/// <summary>The ads kit's sample component that douga looks up; it does nothing.</summary>
public class PlacementExample : MonoBehaviour
{
}

namespace UnityEngine.Advertisements { }

namespace Tapjoy { }

namespace DanielLochner.Assets.SimpleScrollSnap { }
