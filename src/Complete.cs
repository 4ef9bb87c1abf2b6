using UnityEngine;

public class Complete : MonoBehaviour {
	
	public Game game;
	public Shop shop;

	public UILabel lblMsg;
	void Start () {
		
	}
	public void showComplete(){
		this.gameObject.SetActive(true);
		// The cost of 100 here must match the check and charge in onOK.
		lblMsg.text = "Complete level "+game.iBai +" by "+ 100+ " diamonds.";
		
	}
	// Update is called once per frame
	void Update () {
		
	}
	public void onClose(){
		this.gameObject.SetActive(false);
	}
	public void onOK(){
		if(game.kimcuong >= 100){
			game.capnhatKimcuong(-100);
			game.tooltip.showText("You have completed level "+game.iBai,5f);
			// Stored index is level minus one; finishing this way records three stars and a score
			// of 0.
			DiemBaiChoi.capNhatDiemSao(game.iBai-1,3,0);
			game.onCompleteBangKimCuong();
			onClose();
		}else {
			
			game.tooltip.showText("You do not have enough diamonds",5f);
			shop.gameObject.SetActive(true);
		}
		
	}
	public void onCancel(){
		Game.isPause = false;
		onClose();
	}
}
