// Stand-ins for the ad and analytics SDKs (GSSdk, Google Mobile Ads, HeyZap, Google Analytics
// v3): no ads are fetched or shown; each call prints an "[ads]" or "[analytics]" line.
using UnityEngine;

public class GSSdk
{
	public static GSSdk Instance { get; private set; } = new GSSdk();

	/// <summary>True while the banner shows.</summary>
	public bool admobBanner { get; private set; }

	internal static void Launch() { Instance = new GSSdk(); }

	public void LogScreen(string screen) { Host.Out.WriteLine("[ads] screen " + screen); }

	public void ShowSequence(int sequence) { Host.Out.WriteLine("[ads] sequence " + sequence); }

	public void ShowBanner()
	{
		admobBanner = true;
		Host.Out.WriteLine("[ads] banner shown");
	}

	public void HideBanner()
	{
		admobBanner = false;
		Host.Out.WriteLine("[ads] banner hidden");
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	/// <summary>
	/// Only prints: no Heyzap SDK starts and the options are ignored in this stub, unlike the real
	/// start.
	/// </summary>
	public static void start(string publisherId, int options) { Host.Out.WriteLine("[ads] heyzap started " + publisherId); }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { Host.Out.WriteLine("[ads] heyzap interstitial " + tag); }
}

public static class Fields
{
	public const string SCREEN_NAME = "screenName";
}

public class EventHitBuilder
{
	internal string category, action;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}
}

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Host.Out.WriteLine("[analytics] session started"); }

	public void Dispose() { Host.Out.WriteLine("[analytics] session ended"); }

	public void LogScreen(string screenName) { Host.Out.WriteLine("[analytics] screen " + screenName); }

	public void SetOnTracker(string field, object value) { Host.Out.WriteLine($"[analytics] set {field}={value}"); }

	public void LogEvent(EventHitBuilder builder) { Host.Out.WriteLine($"[analytics] event {builder.category}/{builder.action}"); }
}

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly string adUnitId;

		/// <summary>
		/// Size and position are ignored here, and LoadAd and Show only print, unlike the Google
		/// Mobile Ads banner, which requests an ad and displays it at that size and position.
		/// </summary>
		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Host.Out.WriteLine($"[ads] admob banner {adUnitId} loaded"); }

		public void Show() { Host.Out.WriteLine($"[ads] admob banner {adUnitId} shown"); }

		public void Hide() { Host.Out.WriteLine($"[ads] admob banner {adUnitId} hidden"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Host.Out.WriteLine($"[ads] admob interstitial {adUnitId} loaded"); }

		public void Show() { Host.Out.WriteLine($"[ads] admob interstitial {adUnitId} shown"); }
	}
}
