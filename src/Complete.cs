/*
 * Offers to skip the current level for a fixed diamond price. showComplete opens the panel, and
 * onOK either charges and records the level as finished or opens the shop.
 */
using UnityEngine;

public class Complete : MonoBehaviour {
	
	public Game game;
	public Shop shop;

	public UILabel lblMsg;
	void Start () {
		
	}
	public void showComplete(){
		this.gameObject.SetActive(true);
		// The cost shown here is the one onOK checks and charges.
		lblMsg.text = "Complete level "+game.iBai +" by "+ HangSo.SO_TIEN_QUA_BAI+ " diamonds.";
		
	}
	// Update is called once per frame
	void Update () {
		
	}
	public void onClose(){
		this.gameObject.SetActive(false);
	}
	public void onOK(){
		if(game.kimcuong >= HangSo.SO_TIEN_QUA_BAI){
			game.capnhatKimcuong(-HangSo.SO_TIEN_QUA_BAI);
			game.tooltip.showText("You have completed level "+game.iBai,5f);
			// Records three stars for the level at iBai-1, the same offset EndGame.setInfo uses
			// when reading the best score.
			DiemBaiChoi.capNhatDiemSao(game.iBai-1,3,0);
			game.onCompleteBangKimCuong();
			onClose();
		}else {
			
			game.tooltip.showText("You do not have enough diamonds",5f);
			shop.gameObject.SetActive(true);
		}
		
	}
	public void onCancel(){
		// Only cancel clears Game.isPause; onClose by itself leaves the flag as it was.
		Game.isPause = false;
		onClose();
	}
}
