// Stand-ins for the AdMob, Heyzap and Chartboost SDKs and the Google Analytics plug-in: each writes what it is asked to do.
// The networks named in the NOFILL environment variable (admob, heyzap) have no ad to serve.
namespace GoogleMobileAds.Api {
	public class AdRequest { public class Builder { public AdRequest Build() => new(); } }

	public class InterstitialAd {
		bool loaded;
		public event EventHandler AdClosed;
		public InterstitialAd(string adUnitId) {}
		public void LoadAd(AdRequest request) {
			loaded = !("" + Environment.GetEnvironmentVariable("NOFILL")).Contains("admob");
			Console.WriteLine(loaded ? "AdMob ad loaded" : "AdMob has no ad");
		}
		public bool IsLoaded() => loaded;
		public void Show() { loaded = false; Console.WriteLine("AdMob interstitial shown"); AdClosed?.Invoke(this, EventArgs.Empty); }
		public void Destroy() => Console.WriteLine("AdMob ad destroyed");
	}
}

namespace ChartboostSDK {
	public class CBLocation { public static readonly CBLocation Default = new(); public override string ToString() => "Default"; }
	public static class Chartboost { public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial shown at " + location); }
}

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;
	public static void start(string publisherId, int flags) { started = true; Console.WriteLine("Heyzap started"); }
}

public static class HZInterstitialAd {
	public static bool isAvailable(string tag) => HeyzapAds.started && !("" + Environment.GetEnvironmentVariable("NOFILL")).Contains("heyzap");
	public static void show(string tag) => Console.WriteLine("Heyzap interstitial shown");
}

public class GoogleAnalyticsV3 : UnityEngine.MonoBehaviour {
	public void LogScreen(string title) => Console.WriteLine("Analytics: " + title);
}
