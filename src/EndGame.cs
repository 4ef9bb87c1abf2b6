/*
 * Shows the end-of-level result. setInfo fills the title, score labels and star objects and must
 * run first, because the next-level button reads the star count it stores. The buttons close the
 * panel, open level selection, replay, or advance Game.mapId and start a new game.
 */
using UnityEngine;

public class EndGame : MonoBehaviour {
	public GameObject start1;
	public GameObject start2;
	public GameObject start3;
	public GameObject btnNext;
	public UILabel lblScore;
	public UILabel lblHeightScore;
	public UILabel lblTitle;
	public Game game;
	int iSao;
	public EndGame ()
	{
	}
	public void onclickClose(){
		this.gameObject.SetActive(false);
	}
	public void onClickChonBai(){
		this.gameObject.SetActive(false);
		game.episodeSelect.gameObject.SetActive(true);
	}
	public void onClickChoiLai(){
		this.gameObject.SetActive(false);
		game.khoiTaoVanMoi();
	}
	public void onClickBaiSau(){
		// iSao comes from the last setInfo call, so after a loss (0 stars) this button does
		// nothing.
		if(iSao > 0){
			
			// Moving past level 30 or 60 requires the star total from DiemBaiChoi.tongSao for
			// group 1 or 2 to reach the matching HangSo threshold; otherwise a tooltip shows the
			// totals and the level stays.
			if(Game.mapId == 30 && DiemBaiChoi.tongSao(1) < HangSo.SO_SAO_QUA_TAP1){
				game.tooltip.showText("You reach "+DiemBaiChoi.tongSao(1)+" stars.You need "+HangSo.SO_SAO_QUA_TAP1+" stars to play!",5f);
				return;
			}
			if(Game.mapId == 60 && DiemBaiChoi.tongSao(2) < HangSo.SO_SAO_QUA_TAP2){
				game.tooltip.showText("You reach "+DiemBaiChoi.tongSao(2)+" stars.You need "+HangSo.SO_SAO_QUA_TAP2+" stars to play!",5f);
				return;
			}
			// Level 90 is the last one handled here, so the button does nothing there.
			if(Game.mapId == 90){
				return;
			}
			Game.mapId ++;
			this.gameObject.SetActive(false);
			game.khoiTaoVanMoi();
		}
	}
	public void setInfo(int id, int sao,int score){
		iSao = sao;
		// The best score is read at id-1, one below the level number shown in the title.
		lblHeightScore.text = DiemBaiChoi.getDiem(id-1).ToString();
		lblScore.text = score.ToString();
		if (sao > 0){
			lblTitle.text = "Level "+id + " Completed!";
			btnNext.SetActive(true);
		}else {
			lblTitle.text = "You lose!";
			btnNext.SetActive(false);
		}
		// A star count outside 0 to 3 matches no case and leaves the star objects unchanged.
		switch(sao){
		case 0:
			start1.gameObject.SetActive(false);
			start2.gameObject.SetActive(false);
			start3.gameObject.SetActive(false);
			break;
		case 1:
			start1.gameObject.SetActive(true);
			start2.gameObject.SetActive(false);
			start3.gameObject.SetActive(false);
			break;
		case 2:
			start1.gameObject.SetActive(true);
			start2.gameObject.SetActive(true);
			start3.gameObject.SetActive(false);
			break;
		case 3:
			start1.gameObject.SetActive(true);
			start2.gameObject.SetActive(true);
			start3.gameObject.SetActive(true);
			break;
		}
		
	}
	// Update is called once per frame
	void Start () {
		
	}
	void Update () {
		
	}
}
