/*
 * Exposes native functions linked in through DllImport("__Internal") as static methods: a progress
 * HUD, a message dialog, saving a photo, an internet check and two ad calls. Each wrapper skips
 * its native call when Application.platform is OSXEditor, so in that editor these methods do
 * nothing. NetworkConnected reports false there.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class TestingSDK
{
	/// <summary>
	/// "__Internal" binds to functions statically linked into the app binary, which is how Unity
	/// calls native iOS plugin code.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void savePhoto();

	[DllImport("__Internal")]
	private static extern void showAlertLeadbolt();

	[DllImport("__Internal")]
	private static extern void showInterstitialLeadbolt();

	[DllImport("__Internal")]
	private static extern void showDialog(string data);

	[DllImport("__Internal")]
	private static extern void HUDLeyer();

	[DllImport("__Internal")]
	private static extern void dismissHUD();

	[DllImport("__Internal")]
	private static extern bool IsInternetConnected();

	public TestingSDK()
	{
	}

	public static void showProgressDialog()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			TestingSDK.HUDLeyer();
		}
	}

	public static void hideProgressDialog()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			TestingSDK.dismissHUD();
		}
	}

	public static bool NetworkConnected()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			return TestingSDK.IsInternetConnected();
		}
		// In the macOS editor no check is made, so callers always see this as offline.
		return false;
	}

	public static void showLeadBoltInter()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			TestingSDK.showInterstitialLeadbolt();
		}
	}

	public static void showMessageDialog(string message)
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			TestingSDK.showDialog(message);
		}
	}

	public static void savePhotoToGallery()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			TestingSDK.savePhoto();
		}
	}

	public static void showAlert()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			TestingSDK.showAlertLeadbolt();
		}
	}
}
