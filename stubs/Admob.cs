// Stand-in for AdMob interstitials, an ad service that is not rebuilt here: it only holds the flag that
// the levels set to ask for one.
public class Admob {
	public static bool showInterstitial;
}
