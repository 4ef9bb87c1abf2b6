/*
 * Slides a message panel in and out with iTween. Start sets the hidden local y to half of
 * bgScene's height plus 50. showText replaces the label and showAddText appends to it; both move
 * the panel up by dentaY and schedule hideTooltip, which slides it back.
 */
using UnityEngine;

public class Tooltip : MonoBehaviour {
	public UITexture bgScene;
	public UISprite bg;
    public UILabel text;
    public int dentaY;
    private int yHide ;
	// Use this for initialization
	void Start () {
		yHide = bgScene.height/2 +50;
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	public void showText(string txt,float timeShow=5){
		text.text = txt;
		iTween.MoveTo(gameObject, iTween.Hash( "position", new Vector3(0, yHide + dentaY),"islocal",true, "time", 0.3f, "easetype", iTween.EaseType.easeInSine));
		// Cancelling first lets a new message restart the timer, so an earlier one cannot hide it
		// early.
		CancelInvoke("hideTooltip");
		Invoke("hideTooltip",timeShow);
	}

	public void showAddText(string txt,float timeShow=5){
		text.text += txt;
		iTween.MoveTo(gameObject, iTween.Hash( "position", new Vector3(0, yHide + dentaY),"islocal",true, "time", 0.3f, "easetype", iTween.EaseType.easeInSine));
		CancelInvoke("hideTooltip");
		Invoke("hideTooltip",timeShow);
	}
	private void hideTooltip(){
		iTween.MoveTo(gameObject, iTween.Hash( "position", new Vector3(0, yHide),"islocal",true,"time", 0.3f, "easetype", iTween.EaseType.easeInSine));
	}



}
