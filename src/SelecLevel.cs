/*
 * Builds and drives the level-selection panel. setInfo shows one background for an episode id,
 * destroys the existing tiles, creates 30 Level tiles from prepatLever starting at 1, 31 or 61,
 * and resets the scroll view. Choosing a level or simple mode hides the panel, then starts play
 * through mainmenu.playGame. When only game is set, it writes Game.mapId and Game.grupId and calls
 * khoiTaoVanMoi.
 */
using UnityEngine;

public class SelecLevel : MonoBehaviour
{
    public GameObject prepatLever;
    public UIScrollView scrollVew;
    public UIGrid listLevels;
	public GameObject bgCity, bgBeach,bgGalaxy;
    private int id;
	public Mainmenu mainmenu;
	public Game game;
    public void onclickBack()
    {
        this.gameObject.SetActive(false);
    }
	
	public void setInfo(int _id){
		int levelBegin = 1;
		id = _id;
		// Id 0 or any unlisted id keeps levelBegin at 1. Episode 2 lists levels 31 to 60.
		switch(id){
			case 0:
				bgCity.gameObject.SetActive(false);
				bgBeach.gameObject.SetActive(false);
				bgGalaxy.gameObject.SetActive(false);
				break;
			case 1:
				bgCity.gameObject.SetActive(true);
				bgBeach.gameObject.SetActive(false);
				bgGalaxy.gameObject.SetActive(false);
				levelBegin = 1;
				break;
			case 2:
				bgCity.gameObject.SetActive(false);
				bgBeach.gameObject.SetActive(true);
				bgGalaxy.gameObject.SetActive(false);
				levelBegin = 31;
				break;
			case 3:
				bgCity.gameObject.SetActive(false);
				bgBeach.gameObject.SetActive(false);
				bgGalaxy.gameObject.SetActive(true);
				levelBegin = 61;
				break;
		}
		Transform tran = listLevels.transform;
		
		while(tran.childCount>0){
			NGUITools.Destroy(tran.GetChild(0).gameObject);
		}
		
		for (int i = 0; i < 30; i++)
		{
			taoLevel(levelBegin + i);
		}
		
		
		this.scrollVew.ResetPosition();
	}



    private void taoLevel(int indext)
    {
        GameObject item = NGUITools.AddChild(this.listLevels.gameObject, this.prepatLever);
        this.listLevels.AddChild(item.transform);
        // Each tile keeps this panel so its click can come back to onSelecLevel.
        item.GetComponent<Level>().setInfo(this,indext);
    }

    public void playSimple()
    {
     
        onclickBack();
		if(this.mainmenu!=null){
			// Simple mode is group 1, map 0.
			mainmenu.playGame(1,0);	
		}else if(this.game!=null){
			Game.mapId = 0;
			Game.grupId = 1;
			this.game.khoiTaoVanMoi();
			this.game.episodeSelect.gameObject.SetActive(false);
		}

    }

    public void onSelecLevel(int indext)
    {
		
        onclickBack();
		
		if(this.mainmenu!=null){
			// id is the episode from the last setInfo call; indext is the clicked level number.
			mainmenu.playGame(id,indext);
		}
		else if(this.game!=null){
			Game.mapId = indext;
			Game.grupId = id;
			this.game.khoiTaoVanMoi();
			this.game.episodeSelect.gameObject.SetActive(false);
		}
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
