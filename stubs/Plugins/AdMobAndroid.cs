// Stand-in for the Prime31 AdMob plug-in for Android (class AdMobAndroid). Not a copy of the
// maker's code; written from the game's calls in src/. No ads are fetched: it only keeps whether
// a banner is on screen.
public static class AdMobAndroid
{
	public static bool IsBannerShown;

	public static void createBanner()
	{
		IsBannerShown = true;
	}

	public static void destroyBanner()
	{
		IsBannerShown = false;
	}

	public static void Reset()
	{
		IsBannerShown = false;
	}
}
