/*
 * Panel that grants extra spins in three ways: paying diamonds, watching a rewarded ad, or sharing
 * a link on Facebook once per day. Each successful path adds 5 spins through
 * game.capNhatSoLanQuay, and the ad and share rewards arrive later in callbacks rather than in the
 * click handler. Closing clears the game pause flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using Firebase.Analytics;
using Firebase.RemoteConfig;
using Facebook.Unity;
using System;



public class MoreTurn : MonoBehaviour {
	public UIButton btMoreTrun;
	public UIButton btWatchAsd;
	public UIButton btShare;
	public BuyDiamons buyDiamons;
	public Game game;
	public Shop shop;
	public bool isXemVideo = true;

	public MoreTurn ()
	{
	}
	
	void Start () {
		
	}
	public void onClose(){
		Game.isPause = false;
		this.gameObject.SetActive(false);
	}
	public void onBuyDiamons(){
		
		shop.gameObject.SetActive(true);
		this.gameObject.SetActive(false);
		
	}
	public void onBuyTurn(){
		// Without enough diamonds nothing happens here: no tooltip is shown and the shop is not
		// opened.
		if(game.kimcuong >= HangSo.SO_TIEN_MUA_LUOT_QUAY){
			game.capnhatKimcuong(-HangSo.SO_TIEN_MUA_LUOT_QUAY);
			game.capNhatSoLanQuay(5);
			game.tooltip.showText("You get 5 spins",5f);
		}
	}
	// Quang cao 
	IEnumerator ShowAdWhenReady() {
		// Polls once per frame until the rewardedVideo placement is ready, with no timeout; the
		// coroutine stops if this object is deactivated.
		while (!Advertisement.IsReady("rewardedVideo")) {
			yield return null ;
				}
		var options = new ShowOptions();
		// Spins are granted only in the callback and only on Finished; skipped or failed views
		// give nothing.
		options.resultCallback = AdCallbackhandler;
		Advertisement.Show("rewardedVideo", options);
	}
	void AdCallbackhandler(ShowResult result){
		switch (result)
		{
		case ShowResult.Finished:
			game.capNhatSoLanQuay(5);
			game.tooltip.showText("You get  5 spins" , 5f);
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad skipped. Son, I am dissapointed in you");
			break;
		case ShowResult.Failed:
			Debug.Log ("I swear this has never happened to me before"); break;
		}}
	
	public void onWatchAsd(){
		StartCoroutine(ShowAdWhenReady());
	}
   // Facebook

	public void onShareFb (){
		// Allows a share when the stored day-of-year is before today, or across a year change
		// (stored 365 or 366, today 1), since && binds tighter than ||. E.g. stored 120 with today
		// 121 passes, while stored 121 with today 121 shows the tooltip.
		if(PlayerPrefs.GetInt("Share _faceb",0) < DateTime.Now.DayOfYear || PlayerPrefs.GetInt("Share _faceb",0) > 364 && DateTime.Now.DayOfYear < 2){

			// The share runs either here or from InitCallback once the SDK init finishes; both
			// paths build the link from the fb_Share_link remote config value.
			if (!FB.IsInitialized) {
				FB.Init(this.InitCallback, this.OnHideUnity);
			} else {
				FB.ActivateApp();
				
				FB.ShareLink(
					new Uri(FirebaseRemoteConfig.GetValue("fb_Share_link").StringValue),
					callback: ShareCallback
					);
			}
		}else game.tooltip.showText("Today you Share to Facebook, tomorrow you or back to get 5 turns",3f);
	}
	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// Pause the game - we will need to hide
			Time.timeScale = 0;
		}
		else
		{
			// Resume the game - we're getting focus again
			Time.timeScale = 1;
		}
	}
	private void InitCallback ()
	{
		if (FB.IsInitialized) {
			FB.ActivateApp();
			
			FB.ShareLink(
				new Uri(FirebaseRemoteConfig.GetValue("fb_Share_link").StringValue),
				callback: ShareCallback
				);
		} else {
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}
	private void ShareCallback (IShareResult result) {
		

		// A cancelled or failed share grants nothing and does not record the day, so another
		// attempt is allowed the same day.
		if (result.Cancelled || !string.IsNullOrEmpty(result.Error)) {
			game.tooltip.showText("ShareLink Error " ,5f);
		} else {
			game.tooltip.showText(Localization.Get("Share your success and get 5 turns") ,5f);
			game.capNhatSoLanQuay(5);
			// Saves today's day-of-year, which the check in onShareFb compares against.
			PlayerPrefs.SetInt("Share _faceb",DateTime.Now.DayOfYear);
		}
	}
}
