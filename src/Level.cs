/*
 * Is one tile in the level grid. SelecLevel passes itself and a level number to setInfo, which
 * labels the tile and shows stars once DiemBaiChoi.tongBai reaches that number. A click either
 * forwards the number to onSelecLevel or shows a tooltip.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
    public UIButton btnChick;
    public GameObject goStart1, goStart2, goStart3;
    public UILabel lblIndex;
    private int Id;
    private SelecLevel selecLevel;
    void Start()
    {

    }

    public void setInfo(SelecLevel _selecLevel, int _id)
    {
        this.Id = _id;
		lblIndex.text = this.Id.ToString();
        selecLevel = _selecLevel;
		if(DiemBaiChoi.tongBai()>=_id){
			// getSao takes a zero-based index, so level 5 reads index 4.
			setSao(DiemBaiChoi.getSao(_id-1));
		}
    }

    void Update()
    {

    }

    public void onClick()
    {
		string unlock="";
		// A level opens when tongBai is at least Id-1: with tongBai 3, levels up to 4 open. Ids of
		// 67 and above only show "coming soon".
		if(DiemBaiChoi.tongBai()>(Id-2)){
        	if(Id<67){
            	selecLevel.onSelecLevel(Id);
        	}else{
				unlock="coming soon";
			}
		}else{
			unlock="Level Locked";
		}

		if(unlock!=""){
			if(selecLevel.mainmenu!=null){
				selecLevel.mainmenu.tooltip.showText(unlock,5);
			}else if(selecLevel.game!=null){
				selecLevel.game.tooltip.showText(unlock,5);
			}
		}
    }

	public void setSao(int iSao=0){
		// Values outside 0 to 3 match no case and leave the stars unchanged.
		switch(iSao){
			case 0:
				goStart1.gameObject.SetActive(false);
				goStart2.gameObject.SetActive(false);
				goStart3.gameObject.SetActive(false);
				break;
			case 1:
				goStart1.gameObject.SetActive(true);
				goStart2.gameObject.SetActive(false);
				goStart3.gameObject.SetActive(false);
				break;
			case 2:
				goStart1.gameObject.SetActive(true);
				goStart2.gameObject.SetActive(true);
				goStart3.gameObject.SetActive(false);
				break;
			case 3:
				goStart1.gameObject.SetActive(true);
				goStart2.gameObject.SetActive(true);
				goStart3.gameObject.SetActive(true);
				break;
		}
	}

}
