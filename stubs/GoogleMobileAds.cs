// Stand-in for the ads plugin's AdSize and AdRequest, which the client interfaces name; no ad is shown.
namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
