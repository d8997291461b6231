// Stand-in for the immersive-mode plug-in that hides the Android navigation bar: it records that the
// bar is hidden.
using UnityEngine;

public class ImmersiveModeEnabler : MonoBehaviour
{
	public static ImmersiveModeEnabler instance;

	public bool navigationBarHidden;

	void Awake()
	{
		instance = this;
	}

	public void HideNavigationBar()
	{
		navigationBarHidden = true;
	}
}
