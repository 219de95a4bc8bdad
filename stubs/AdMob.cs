// Stands in for the AdMob plug-in: keeps the ad unit ids it is given and shows no ads.
public class AndroidAdMobController {
	public static AndroidAdMobController instance = new();
	public string bannerUnitId, interstitialUnitId;
	public void Init(string adUnitId) => bannerUnitId = adUnitId;
	public void SetInterstisialsUnitID(string adUnitId) => interstitialUnitId = adUnitId;
}

public class IOSAdMobController : AndroidAdMobController {
	public static new IOSAdMobController instance = new();
}
