/*
 * Handles the episode picker's buttons. Each episode button either opens the SelecLevel panel with
 * setInfo(1), (2) or (3), or, when DiemBaiChoi.tongSao of the earlier episode is below its HangSo
 * threshold, shows a five-second tooltip. Back hides the picker and clears Game.isPause, and
 * simple mode goes straight to selecLevel.playSimple.
 */
using UnityEngine;

public class EpisodeSelect : MonoBehaviour
{

	public SelecLevel selecLevel;
	public EpisodeSelect ()
	{
	}
	public void onclickBack () {
		this.gameObject.SetActive(false);
		Game.isPause = false;
	}
	public void onClickSimpleMode () {
		selecLevel.playSimple();
	}
	public void onclickCity () {
		this.selecLevel.gameObject.SetActive(true);
		this.selecLevel.setInfo(1);
	}
	
	public void onclickBeach () {
		int iStar = DiemBaiChoi.tongSao(1);
		
		if(iStar>=HangSo.SO_SAO_QUA_TAP1){
			this.selecLevel.gameObject.SetActive(true);
			this.selecLevel.setInfo(2);
		}else{
			string txt = "You reach " + iStar + " stars.You need " + HangSo.SO_SAO_QUA_TAP1 + " stars to play!";
			// The tooltip goes to mainmenu first, then game; if both are null, the message is
			// dropped.
			if(this.selecLevel.mainmenu != null){
				this.selecLevel.mainmenu.tooltip.showText(txt,5);
			}else if(this.selecLevel.game != null){
				this.selecLevel.game.tooltip.showText(txt,5);
			}
		}
	}
	public void onclickGalaxy () {
		int iStar = DiemBaiChoi.tongSao(2);
		// Episode 3 is gated by the star total of episode 2, as episode 2 is by episode 1.
		if(iStar>=HangSo.SO_SAO_QUA_TAP2){
			this.selecLevel.gameObject.SetActive(true);
			this.selecLevel.setInfo(3);
		}
		else{
			string txt = "You reach " + iStar + " stars.You need " + HangSo.SO_SAO_QUA_TAP2 + " stars to play!";
			if(this.selecLevel.mainmenu != null){
				this.selecLevel.mainmenu.tooltip.showText(txt,5);
			}else if(this.selecLevel.game != null){
				this.selecLevel.game.tooltip.showText(txt,5);
			}
		}
	}
	
	void Start ()
	{
		
	}
	
	
	void Update ()
	{
	}
}
