/*
 * Plays a looping tap hint. batdau shows the hand and slides it in, then tayThuNho and tayPhongTo
 * call each other through iTween oncomplete to shrink and regrow it without end. hienVongTron pops
 * the circle during each shrink, and anVongTron hides it. ketthuc stops the loop.
 */
using UnityEngine;

public class clickong : MonoBehaviour {
	public GameObject vongtrong, tay;
	// Use this for initialization
	void Start () {
		batdau();
	}

	public void batdau(){
		this.gameObject.SetActive(true);
		vongtrong.SetActive(false);
		tay.SetActive(true);
		deNgontay();
	}

	private void deNgontay(){
		tay.transform.localPosition = new Vector3(268,0);
		// oncompletetarget is needed because the callbacks are on this object, not on tay.
		iTween.MoveTo(tay, iTween.Hash( "position", new Vector3(8, -48, 0),"islocal",true, "time", 1f, "easetype", iTween.EaseType.easeInSine,"oncomplete","tayThuNho","oncompletetarget",gameObject));
	}

	// Update is called once per frame
	void Update () {
	
	}

	void tayThuNho(){
		tay.transform.localScale = new Vector3(1,1,1);
		iTween.ScaleTo(tay, iTween.Hash("x",0.8f ,"y",0.8f,"z",0.8f,"time",0.3,"delay",1,"oncomplete","tayPhongTo","oncompletetarget",gameObject));
		// The shrink waits 1 s and lasts 0.3 s, so the circle appears 0.15 s into it.
		Invoke("hienVongTron",1.15f);
	}

	void tayPhongTo(){
		iTween.ScaleTo(tay, iTween.Hash("x",1f ,"y",1f,"z",1f,"time",0.3,"oncomplete","tayThuNho","oncompletetarget",gameObject));
	}

	void hienVongTron(){
		vongtrong.SetActive(true);
		vongtrong.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		iTween.ScaleTo(vongtrong, iTween.Hash("x",1f ,"y",1f,"z",1f,"time",0.4f,"oncomplete","anVongTron","oncompletetarget",gameObject));
	}

	void anVongTron(){
		vongtrong.SetActive(false);
	}

	public void ketthuc(){
		// The tweens and the pending circle are stopped before the objects are deactivated.
		CancelInvoke("hienVongTron");
		iTween.Stop(vongtrong);
		iTween.Stop(tay);
		gameObject.SetActive(false);
		vongtrong.SetActive(false);
		tay.SetActive(false);
	}
	
}
