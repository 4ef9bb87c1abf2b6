/*
 * Runs the main menu scene: on start it logs analytics, registers remote-config defaults and
 * fetches, restores the sound setting, requests a Facebook banner and signs in to Play Games once
 * per process. Menu buttons toggle sound, share a link, show the leaderboard, quit, or slide the
 * menu away and load the Game scene. The static ad helpers share flags across scenes:
 * isShowAdsEndGame and isShowAdsFbEndGame mark a loaded, unshown AdMob or Facebook interstitial,
 * and demLoadEndGame counts load failures so each network falls back to the other only while fewer
 * than two have accumulated. showInterstitialAd shows whichever interstitial is ready, Facebook
 * first, once a remote-configured number of calls is reached.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

using System;
using AudienceNetwork;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using Facebook.Unity;
using UnityEngine.Purchasing;

using Firebase.Analytics;
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Stores;
public class Mainmenu : MonoBehaviour
{
	/// <summary>
	/// Static, so it outlives the menu scene; assigned in RequestRewardBasedVideo.
	/// </summary>
	public static RewardBasedVideoAd rewardBasedVideo;
	private static GoogleMobileAds.Api.InterstitialAd interstitial;
	/// <summary>
	/// AdMob banner used as the fallback when the Facebook banner fails; loadBannerFb hides it
	/// before requesting a Facebook one.
	/// </summary>
	public static BannerView bannerView;

	private static AudienceNetwork.InterstitialAd interstitialAdFb;
	/// <summary>
	/// Facebook banner; both loadBannerFb and RequestBanner dispose it before putting up a new
	/// banner.
	/// </summary>
	public static AdView adView;


	public static bool isLoadnativeAd = false;
	/// <summary>
	/// Static, so the automatic sign-in in loginGoogle runs only on the first Start in this
	/// process, not each time the menu scene reloads.
	/// </summary>
	public static bool isHoiDangNhapBangXepHang = false;
	public GameObject episodeSelect;
	public UITexture bg, bg1;
	public GameObject mainmenu;
	public GameObject sound,mute;
	public static int mapId;
	public Tooltip tooltip;

	/// <summary>
	/// True once a Facebook interstitial has loaded and not yet been shown; while set, new loads on
	/// either network are skipped.
	/// </summary>
	private static bool isShowAdsFbEndGame=false;
	/// <summary>
	/// Same as isShowAdsFbEndGame but for the AdMob interstitial.
	/// </summary>
	private static bool isShowAdsEndGame = false;
	/// <summary>
	/// Counts interstitial load failures across both networks; an AdMob load resets it to 0, and
	/// fallback to the other network happens only while it is below 2.
	/// </summary>
	public static int demLoadEndGame = 0;

	/// <summary>
	/// Calls to showInterstitialAd since the last show attempt; compared with qc_full_solanhien.
	/// </summary>
	private static int countToShowInterstitialAd = 0;
	/// <summary>
	/// getConfig runs first so remote-config defaults exist before anything later reads a key, such
	/// as RequestBanner on a Facebook banner failure.
	/// </summary>
	void Start ()
	{				
		// Analytics failures are swallowed so they cannot stop the rest of Start.
		try {
			FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventLogin);
			FirebaseAnalytics.SetCurrentScreen("mainmenu", "Mainmenu");
		} catch (Exception e) {
		}
		getConfig();	
		DiemBaiChoi.loadDiem();
		// The saved sound flag defaults to 1 (on) and is 0 when muted; it sets the volume and
		// which of the two icons is active.
		NGUITools.soundVolume=PlayerPrefs.GetInt("luu bat tat tieng",1);
		mute.SetActive(NGUITools.soundVolume==0);
		sound.SetActive(NGUITools.soundVolume==1);
		loadBannerFb(gameObject);
		loginGoogle();
	}
	void	Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {}
	}

	/// <summary>
	/// Activates Play Games and starts sign-in once; the result is ignored here, and
	/// onClickBangXepHang retries sign-in when the user is not authenticated.
	/// </summary>
	void loginGoogle()
	{
		if (!isHoiDangNhapBangXepHang) { 
			isHoiDangNhapBangXepHang=true;
			PlayGamesPlatform.Activate ();
			Social.localUser.Authenticate ((bool success) => {
			});
		}
	}
	/// <summary>
	/// Shows the leaderboard directly when signed in; otherwise authenticates, reports the result
	/// in the tooltip for 5 seconds, and shows the leaderboard only on success.
	/// </summary>
	public void onClickBangXepHang()
	{		
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI();

		}	else {
			PlayGamesPlatform.Activate ();
			Social.localUser.Authenticate ((bool success) => {
				tooltip.showAddText("handle success or failure "+success,5);
				if (success) {								
					tooltip.showAddText("ShowLeaderboardUI",5);					
					PlayGamesPlatform.Instance.ShowLeaderboardUI();
				}
			});
		}
	}
	public void onClickThoat()
	{
		Application.Quit();
	}
	/// <summary>
	/// Flips the stored flag, 0 becomes 1 and any other value becomes 0, then saves it and updates
	/// the icons and volume to match.
	/// </summary>
	public void onClickSound()
	{
		int a=PlayerPrefs.GetInt("luu bat tat tieng",1);
		if (a==0) {
			a=1;
		}else	a=0;
		PlayerPrefs.SetInt("luu bat tat tieng",a);
		mute.SetActive(a==0);
		sound.SetActive(a==1);
		NGUITools.soundVolume=a;
	}
	/// <summary>
	/// Facebook is initialized lazily on the first share; InitCallback then performs the same
	/// share, so the link from fb_Share_link_android is shared only after FB.Init completes.
	/// </summary>
	public void onClickShare(){
		if (!FB.IsInitialized) {
			FB.Init(InitCallback, OnHideUnity, null);
		} else {
			FB.ActivateApp();
			FB.ShareLink( new Uri(FirebaseRemoteConfig.GetValue("fb_Share_link_android").StringValue), string.Empty,string.Empty, null, null);
		}
	}

	/// <summary>
	/// Passed to FB.Init so the game freezes while Facebook UI covers Unity and resumes when it
	/// returns.
	/// </summary>
	private void OnHideUnity(bool isGameShown) {
		if (!isGameShown) {
			// Pause the game - we will need to hide
			Time.timeScale = 0;
		} else {
			// Resume the game - we're getting focus again
			Time.timeScale = 1;
		}
	}

	/// <summary>
	/// Runs when FB.Init finishes; shares only if initialization succeeded, otherwise does nothing.
	/// </summary>
	private  void InitCallback() {
		if (FB.IsInitialized) {
			FB.ActivateApp();
			FB.ShareLink( new Uri(FirebaseRemoteConfig.GetValue("fb_Share_link_android").StringValue), string.Empty,string.Empty, null, null);
		} else {
		}
	}
	/// <summary>
	/// Classic mode starts group 1, map 0.
	/// </summary>
	public void onClickPlayClassic()
	{
		playGame(1,0);
	}
	public void onClickPlayNow()
	{		
		episodeSelect.SetActive(true);
	}
	/// <summary>
	/// Stores the chosen group and map in static Game fields for the next scene, prepares the
	/// transition background, then tweens the menu away before loading the scene.
	/// </summary>
	public void playGame(int _grupId,int _mapId){
		Game.mapId=_mapId;
		Game.grupId=_grupId;
		episodeSelect.SetActive(false);
		// Removing the anchor stops bg from being repositioned by its anchor while the menu moves,
		// so bg1 can copy its current size.
		bg.SetAnchor(null);
		bg1.height=bg.height;
		bg1.width=bg.width;
		// The texture name is Bg followed by the group id, so group 1 loads Bg1; bg1 starts one
		// height below the origin.
		bg1.mainTexture=Resources.Load("Bg"+_grupId) as Texture;
		bg1.transform.localPosition=new Vector3(0,-bg1.height);
		// iTween calls onLoadScene on this object by name after the one-second move, so renaming
		// that method breaks the scene change.
		iTween.MoveTo (mainmenu, iTween.Hash ("position", new Vector3 (0, 2, 0), "time", 1f, "oncomplete", "onLoadScene" , "oncompletetarget", this.gameObject));
	}
	void onLoadScene()
	{
		SceneManager.LoadSceneAsync ("Game");
	}
	/// <summary>
	/// Registers defaults so GetValue returns them before any fetch is activated, then fetches with
	/// a zero cache expiry so each call asks for fresh values.
	/// </summary>
	public void getConfig(){
		IDictionary<string, object> defaults = 
			new Dictionary<string, object>();

		// A qc_full_battat of 0 turns interstitials off in showInterstitialAd; qc_full_solanhien
		// is the number of calls needed before one is shown.
		defaults.Add("qc_full_battat", 0);
		defaults.Add("qc_full_chedo", 6);
		defaults.Add("qc_full_solanhien", 2);
		defaults.Add("qc_banner_chedo", 1);
		defaults.Add("qc_banner_trong", 0);
		defaults.Add("qc_banner_ngoai", 0);


		defaults.Add("qc_admod_full", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		defaults.Add("qc_admod_banner", "YOUR_ADMOB_BANNER_UNIT_ID");
		defaults.Add("qc_admod_video", "YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
		defaults.Add("qc_admod_native", "YOUR_ADMOB_NATIVE_UNIT_ID");

		defaults.Add("fb_Share_link", "https://page.example/share/");
		defaults.Add("fb_Share_link_android", "https://store.example/android/app");
		defaults.Add("fb_Share_link_ios", "https://store.example/ios/app");

		FirebaseRemoteConfig.SetDefaults(defaults);
		Task fetchTask = FirebaseRemoteConfig.FetchAsync(
			TimeSpan.Zero);
		// FetchComplete touches only remote-config state, not Unity objects, which matters because
		// a ContinueWith continuation can run off the main thread.
		fetchTask.ContinueWith(FetchComplete);
	}		
	/// <summary>
	/// Fetched values take effect only through ActivateFetched on success; on failure or while
	/// pending, defaults or previously activated values stay in use.
	/// </summary>
	void FetchComplete(Task fetchTask) {
		switch (FirebaseRemoteConfig.Info.LastFetchStatus){
		case LastFetchStatus.Success:
			FirebaseRemoteConfig.ActivateFetched();
			break;
		case LastFetchStatus.Failure:
			switch (FirebaseRemoteConfig.Info.LastFetchFailureReason){
			   case FetchFailureReason.Error:
				break;
			   case FetchFailureReason.Throttled:
				break;
			}
			break;
		case LastFetchStatus.Pending:
			break;
		}
	}
    /// <summary>
    /// AdMob
    /// </summary>
    public static void RequestNativeExpressAdViewAdmod()
    {
		string AD_UNIT_ID = FirebaseRemoteConfig.GetValue("qc_admod_native").StringValue;
		int width1 = (int)AudienceNetwork.Utility.AdUtility.width();
		int height1 = (int)AudienceNetwork.Utility.AdUtility.height();
		// Width is the screen width minus a sixteenth with integer division, so 1080 gives 1080 -
		// 67 = 1013, and height is 0.88 of that, 891.
		int width = width1 - width1 / 16;
		int height = (int)(width * 0.88f);
		// If that height exceeds 65% of the screen height both sides shrink to 70%; on a 1920-high
		// screen 891/1920 is about 0.46, so nothing shrinks.
		if (((float)height / height1) > 0.65f) {
			height = (int)(height * 0.7f);
			width = (int)(width * 0.7f);
		}

    }
	
	public static void HandleNativeAdFailLoaded(object sender, AdFailedToLoadEventArgs args)
	{
	}
	/// <summary>
	/// AdMob
	/// </summary>
	public static void RequestRewardBasedVideo()
	{
		string AD_UNIT_ID = FirebaseRemoteConfig.GetValue("qc_admod_video").StringValue;
		// Uses the shared RewardBasedVideoAd singleton and loads it with the unit ID from remote
		// config.
		rewardBasedVideo = RewardBasedVideoAd.Instance;


		AdRequest request = new AdRequest.Builder().Build();
		// Load the rewarded video ad with the request.
		rewardBasedVideo.LoadAd(request,AD_UNIT_ID);
	}

	/// <summary>
	/// AdMob
	/// </summary>
	public static void RequestBanner(GoogleMobileAds.Api.AdSize size,bool isTop)
	{		
		// The Facebook banner is disposed first so only the AdMob banner requested below remains.
		if (adView != null) {
			adView.Dispose ();
		}

		string AD_UNIT_ID = FirebaseRemoteConfig.GetValue("qc_admod_banner").StringValue;
		if(isTop)
			bannerView = new BannerView(AD_UNIT_ID, size, AdPosition.Top);
		else
			bannerView = new BannerView(AD_UNIT_ID, size, AdPosition.Bottom);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);	
	}
	/// <summary>
	/// AdMob
	/// </summary>
	public static void loadInterAds(){		
		// Skips loading while either network already holds a loaded, unshown interstitial.
		if (isShowAdsEndGame || isShowAdsFbEndGame) {
			return;
		}
		string addInterId = FirebaseRemoteConfig.GetValue("qc_admod_full").StringValue;
		// Each load creates a new AdMob interstitial that replaces the static reference.
		interstitial=new GoogleMobileAds.Api.InterstitialAd(addInterId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
		interstitial.OnAdLoaded += HandleInterAdLoaded;
		interstitial.OnAdFailedToLoad += HandleInterAdFailLoaded;
	}
	/// <summary>
	/// A successful AdMob load clears the failure count and marks the ad ready for
	/// showInterstitialAd.
	/// </summary>
	public static void HandleInterAdLoaded(object sender, EventArgs args)
	{
		demLoadEndGame = 0;
		isShowAdsEndGame = true;
	}
	/// <summary>
	/// The first failure makes the count 1 and triggers a Facebook load on Game.goGame; if that
	/// fails too the count reaches 2 and loading stops.
	/// </summary>
	public static void HandleInterAdFailLoaded(object sender, EventArgs args)
	{
		isShowAdsEndGame = false;
		demLoadEndGame++;
		if (demLoadEndGame < 2) {
			loadInterAdsFb(Game.goGame);
		}
	}

	public static void showInterstitialAd(string msg)
	{
		// When interstitials are switched off, the counter does not advance either.
		if (FirebaseRemoteConfig.GetValue("qc_full_battat").LongValue == 0) {
			return;
		}
		// The Thoat message pushes the counter to 11, so a ready ad is shown unless
		// qc_full_solanhien exceeds 11.
		if (msg == "Thoat") {
			countToShowInterstitialAd = 10;
		}
		countToShowInterstitialAd++;
		// With the default qc_full_solanhien of 2, the first call returns here with count 1 and
		// the second reaches the show step.
		if (countToShowInterstitialAd < FirebaseRemoteConfig.GetValue("qc_full_solanhien").LongValue) {
			return;
		}
		// Facebook wins when both are ready; its flag is cleared before Show, and exceptions from
		// Show are swallowed.
		if (isShowAdsFbEndGame) {
			isShowAdsFbEndGame = false;
			try	{
				interstitialAdFb.Show();
			}catch(Exception ex){}
		} else if (isShowAdsEndGame) {
			isShowAdsEndGame=false;
			interstitial.Show();
		}
		// The counter resets even when no ad was ready, so the next show needs another full run of
		// calls.
		countToShowInterstitialAd = 0;
	}
	public static GoogleMobileAds.Api.InterstitialAd getInterstitialAd ()
	{
		// Null until loadInterAds has created an ad.
		return interstitial;
	}

	/// <summary>
	/// Loads a Facebook interstitial registered to go; does nothing while an ad from either network
	/// is ready.
	/// </summary>
	public static void loadInterAdsFb(GameObject go){
		string addInterId = "YOUR_FB_INTERSTITIAL_PLACEMENT_ID";//fb		
		if (isShowAdsEndGame || isShowAdsFbEndGame) {
			return;
		}
		isShowAdsFbEndGame = false;
		interstitialAdFb = new AudienceNetwork.InterstitialAd (addInterId);
		interstitialAdFb.Register (go);
		// Assign the delegate.
		interstitialAdFb.InterstitialAdDidLoad =()=>{
			// Marks the Facebook ad ready; unlike the AdMob handler this does not reset
			// demLoadEndGame.
			isShowAdsFbEndGame = true;					
		};
		// Mirrors HandleInterAdFailLoaded: counts the failure and falls back to AdMob while the
		// count is below 2.
		interstitialAdFb.InterstitialAdDidFailWithError =(string error)=>{
			isShowAdsFbEndGame = false;
			demLoadEndGame++;
			if (demLoadEndGame < 2) {
				loadInterAds();
			}
		} ;
		interstitialAdFb.InterstitialAdWillLogImpression =()=>{
		};
		interstitialAdFb.InterstitialAdDidClick=()=>{
		};

		interstitialAdFb.LoadAd ();
	}

	/// <summary>
	/// Hides any AdMob banner and replaces the Facebook banner with a new BANNER_HEIGHT_50 one
	/// registered to go; on failure an AdMob smart banner at the bottom takes its place.
	/// </summary>
	public static void loadBannerFb ( GameObject go)
	{
		if (bannerView != null) {
			bannerView.Hide ();		
		}

		string addBanner = "YOUR_FB_BANNER_PLACEMENT_ID";//fb
		if (adView != null) {
			adView.Dispose ();
		}
		adView = new AdView (addBanner, AudienceNetwork.AdSize.BANNER_HEIGHT_50);
		adView.Register (go);

		//Set delegate for callback
		adView.AdViewDidLoad= ()=> {
			// The y passed to Show is the screen height minus 68.
			adView.Show (AudienceNetwork.Utility.AdUtility.height ()-68);
		};
		adView.AdViewDidFailWithError = (string error)=> {
			// RequestBanner disposes adView again and assigns bannerView before Show is called on
			// it.
			RequestBanner(GoogleMobileAds.Api.AdSize.SmartBanner, false);
			bannerView.Show();
		};
		adView.AdViewWillLogImpression =()=>{
		};
		adView.AdViewDidClick=()=>{
		};

		//Initiate a request to load an ad.
		adView.LoadAd ();
	}
}
