// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod, the namespace MiniJSON):
// nothing reaches Facebook. Each call prints a "[facebook]" line; init, login and API calls
// answer on a later frame, as from the real service, and login always succeeds.
using Facebook;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }

	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isGameShown);

	public delegate void FacebookDelegate(FBResult result);
}

namespace MiniJSON
{
	// FSCMainScript names this namespace; a namespace reaches another assembly only through a type.
	internal static class NamespaceHolder { }
}

public class FBResult
{
	internal FBResult(string text) { Text = text; }

	public string Error { get; }
	public string Text { get; }
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	internal static void Launch() { IsLoggedIn = false; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
	{
		Host.Out.WriteLine("[facebook] init");
		Host.Later(() => onInitComplete());
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		Host.Out.WriteLine("[facebook] login " + scope);
		Host.Later(() =>
		{
			IsLoggedIn = true;
			callback(new FBResult("logged in"));
		});
	}

	public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
	{
		string posted = $"{method} {query} {string.Join(", ", formData.fields)}";
		Host.Out.WriteLine("[facebook] " + posted);
		Host.Later(() => callback(new FBResult(posted)));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		Host.Out.WriteLine("[facebook] logout");
	}
}
