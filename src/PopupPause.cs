/*
 * Runs the pause popup: it opens and closes itself, toggles sound, and sends button clicks to the
 * Game object or the main menu scene. The static isShow flag records whether the popup is open.
 * Each handler that leaves the popup ends in closePause, which clears that flag and reloads the
 * banner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PopupPause : MonoBehaviour {
	public Game game;
	public static bool isShow =false;
	public GameObject sound;
	public GameObject mute;
	public GameObject  button,touch,btnTouch,btnComplete;
	public Complete completePopup;
	public void closePause(){
		isShow = false;
		game.loadBanner ();
		gameObject.SetActive (false);
	}

	public void showPause(){
		// Each pause shows the complete button only while the condition holds; Start hides it once,
		// on the first pause.
		if(Game.demSoLanChoiLai>=5&&game.iBai>15){
			btnComplete.SetActive (true);
		}else{
			btnComplete.SetActive (false);
		}
		isShow = true;
		gameObject.SetActive (true);
	}
	public void onClickConplete(){
		closePause ();
		completePopup.showComplete ();
	}
		
	public void onClickAnThanh(){
		// The saved value defaults to 1 (sound on) and flips between 0 and 1. For example, 1
		// becomes 0, which shows the mute icon and sets the volume to 0.
		int a = PlayerPrefs.GetInt ("luu bat tat tieng", 1);
		if (a == 0) {
			a = 1;
		} else {
			a = 0;
		}
		mute.SetActive (a == 0);
		sound.SetActive (a == 1);
		PlayerPrefs.SetInt ("luu bat tat tieng", a);
		NGUITools.soundVolume = a;
	}
	public void onClickBack(){
		Game.isPause = false;
		Mainmenu.showInterstitialAd ("Thoat");
		SceneManager.LoadScene ("MainMenu");
		closePause ();
	}
	public void onClickPlay(){
		Game.isPause = false;
		closePause ();
	}
	public void onClickReplay(){
		Game.isPause = false;
		Mainmenu.showInterstitialAd ("Replay");
		game.khoiTaoVanMoi ();
		closePause ();
	}
	public void onClickChonBai(){
		game.episodeSelect.gameObject.SetActive (true);
		closePause ();
	}
	public void onClickControl(){
	}
	void Start(){
		int a = PlayerPrefs.GetInt ("luu bat tat tieng", 1);
		mute.SetActive (a == 0);
		sound.SetActive (a == 1);
		btnComplete.SetActive (false);
		if (game.tyleManHinh > 0.6) {
			btnTouch.SetActive (false);
		}

	}
	void Update(){
		// Update runs only while this object is active, so Escape acts as Back only while the
		// popup is open.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			onClickBack ();
		}
	}
}
