/*
 * Base tile behaviour driving three NGUI sprites: _vatLieu is the main image and the target of the
 * rotation and iTween effects, _lopBam is an overlay and _ghimkhoa an icon. The fixed depths 202,
 * 201 and 200 draw the overlay above the main image and the main image above the icon.
 */
using UnityEngine;

public class VatLieu : MonoBehaviour {
	public static int TUONG = 0;
	public static int ONG_NUOC = 1;
	private int _loai;
	public UISprite _vatLieu;
	public UISprite _lopBam;
	public UISprite _ghimkhoa;
	public VatLieu ()
	{
	}
	/// <summary>
	/// With animation, the sprite tweens linearly over 0.1 s to the absolute z angle; otherwise the
	/// local rotation is set at once.
	/// </summary>
	public void thayDoiHuong(int tfr , bool _isRoteto = false){
		if(_isRoteto){
			iTween.RotateTo(_vatLieu.gameObject,iTween.Hash("rotation",new Vector3(0,0,tfr),"time",0.1f,"easetype","linear"));
		}else
			_vatLieu.transform.localRotation = Quaternion.Euler(0,0,tfr);
	}
	public void lac(){
		// The punch rotation lasts 2 s and the punch scale 1 s.
		iTween.PunchRotation(_vatLieu.gameObject,new Vector3(0,0,180f),2f);
		iTween.PunchScale(_vatLieu.gameObject,new Vector3(0.5f,0.5f,0),1f);
	}
	public void thunho(){
		
		// Scaling by 0 shrinks the sprite to nothing over 1 s, after a 1 s delay.
		iTween.ScaleBy(_vatLieu.gameObject,iTween.Hash("x",0f,"y",0f,"time",1f,"delay",1f));
	}
	public void color(){
		_vatLieu.gameObject.GetComponent<UIWidget>().color = Color.clear;
	}
	public void thayDoiAnh(string _spName){
		_vatLieu.spriteName = _spName;
		_vatLieu.depth = 201;
	}
	public void hienKhoa(int id){
		_ghimkhoa.gameObject.SetActive(true);
		_ghimkhoa.spriteName = loaiBam.tenLoaiBam(id);
		_ghimkhoa.depth = 200;
	}
	public void hienLopBan(string _spName){
		_lopBam.gameObject.SetActive(true);
		
		_lopBam.spriteName = _spName;
		_lopBam.depth = 202;
		
		
	}
	public int Loai{
		get{ return _loai; }
		set{ _loai = value; }
	}
	
}
