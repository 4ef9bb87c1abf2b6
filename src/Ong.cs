/*
 * A grid tile holding one LoaiOng shape and drawing it through the VatLieu sprites. Assigning
 * Loai_ong_nuoc redraws the sprite, the attribute overlay and the angle. xoay, doiOng and
 * capNhatHuong change the shape or its state, and two port lists record which ports were marked
 * during flow checks. Delayed actions use Invoke with method names, so those methods must keep
 * their names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Ong : VatLieu
{
	

	[SerializeField]
	protected AudioClip bocLopBan;
	private int _loaiNuoc;
	private LoaiOng _loaiOng;
	/// <summary>
	/// _congTam collects ports marked in the current pass, and xoaCongTam(true) moves them into
	/// _congDung. If _congTam was never created, isDungCong returns false without looking at
	/// _congDung.
	/// </summary>
	private List<int> _congTam;
	private List<int> _congDung;
	private int _x;
	private int _y;
	private bool isHuongdan;
	public GameObject prefClick;
	public GameObject prefBreak;
	private clickong clickOng;
	private bool _thayDoi = true;
	
	
	
	public Ong(){
		// X and Y stay -1 until they are set through the properties.
		_x = -1;
		_y = -1;
	}
	public void themHuongDan(){

		isHuongdan = true;
		// The hint child's clickong is kept so the first xoay can end it and destroy it.
		GameObject g = NGUITools.AddChild(this.gameObject,prefClick) ;
		
		clickOng = g.GetComponent<clickong>();
		
	
	}
	
	public void xoay(){
		// After destruction, Unity's overloaded null test makes clickOng compare equal to null, so
		// later rotations skip this.
		if(isHuongdan && clickOng != null){
			clickOng.ketthuc();
			NGUITools.Destroy(clickOng.gameObject);
		}
		
		
		Loai_ong_nuoc.xoay();
		// The new angle is read after the state advances; passing true tweens the rotation instead
		// of snapping it.
		thayDoiHuong(_loaiOng.Tf_R,true);
		
	}
	public void phaLopBam(){
		
		NGUITools.AddChild(this.gameObject,prefBreak);
		

		NGUITools.PlaySound(bocLopBan);
		lac();
		
			// Hides the overlay half a second after the break effect, the shake and the sound
			// start.
			Invoke("anLopBam",0.5f);
	
			
	}
	void anLopBam(){
		_lopBam.gameObject.SetActive(false);
	}
	public void doiOng(){
		// Upper bound is exclusive, so the range reaches LoaiOng.ONG_CHU_2L, the last shape code.
		int so = UnityEngine.Random.Range(1,LoaiOng.ONG_CHU_2L+1);
		bool isPha = Loai_ong_nuoc.IsPha;
		LoaiOng lOng;
		switch(so){
		case LoaiOng.ONG_THANG:
			lOng = new LoaiOngThang(isPha);
			break;
		case LoaiOng.ONG_CHU_L:
			lOng = new LoaiOngL(isPha);
			break;
		case LoaiOng.ONG_CHU_T:
			lOng = new LoaiOngT(isPha);
			break;
		case LoaiOng.ONG_CHU_THAP_KHONG_THONG:
			lOng = new LoaiOngChuThapKhongThong(isPha);
			break;
		case LoaiOng.ONG_CHU_THAP_THONG:
			lOng = new LoaiOngChuThapThong(isPha);
			break;
		case LoaiOng.ONG_CHU_2L:
			lOng = new LoaiOng2L(isPha);
			break;
		default:
			lOng = new LoaiOngThang(isPha);
			break;
		}
		// The new shape keeps the old IsPha flag and a random state, and Dac_tinh 0 makes the
		// setter show no attribute.
		lOng.IsPha = isPha;
		lOng.setRandomHuong();
		lOng.Dac_tinh = 0;
		Loai_ong_nuoc = lOng;
	}
	public void an(){
	
		lac();
		
		thunho();
		// Three seconds outlasts the 2 s shake and the shrink, which starts after 1 s and runs for
		// 1 s, so the tile is removed only after both finish.
		Invoke("xoaOng",3f);
	}
	void xoaOng(){
		NGUITools.Destroy(this.gameObject);
	}
	public void capNhatHuong(int huong){
		_loaiOng.Huong_Ong = huong;
		// An out-of-range huong is ignored by Huong_Ong, and the angle is then snapped without
		// animation.
		thayDoiHuong(_loaiOng.Tf_R);
	}
	public void xoaCongDung(){
		if(_congDung != null){
			_congDung.Clear();
			_congDung = new List<int>();
		}
	}
	public void xoaCongTam(bool luu = false){
		if(_congTam == null){
			return;
		}
		// With luu, the temporary ports are copied into _congDung before the temporary list is
		// replaced.
		if(luu){
			if(_congDung == null){
				_congDung = new List<int>();
			}
			for(int i = 0; i < _congTam.Count; i++){
				_congDung.Add( _congTam[i]);
			}
			
		}
		if(_congTam != null){
			_congTam.Clear();
		}
		_congTam = new List<int>();
	}
	public void themCongTam(int cong){
		if(_congTam == null){
			_congTam = new List<int>();
		}
		_congTam.Add(cong);
	}
	public bool isDungCong(int cong){
		if(_congTam == null){
			return false;
		}
		for(int i = 0; i<_congTam.Count;i++){
			if(_congTam[i] == cong){
				return true;
			}
		}
		if(_congDung != null){
			for(int i = 0; i< _congDung.Count;i++){
				if(_congDung[i] == cong){
					return true;
				}
			}
		}
		return false;
	}
	// setter
	public int Loai_nuoc{
		get{return _loaiNuoc;}
		set{ _loaiNuoc = value; }
	}
	public bool Thay_doi{
		get{ return _thayDoi; }
		set{ _thayDoi = value; }
	}
	public LoaiOng Loai_ong_nuoc{
		get{ return _loaiOng; }
		set{ _loaiOng = value;
			thayDoiAnh(_loaiOng.Sprite_Name);
			// Only a positive Dac_tinh draws an attribute; 0 leaves the overlays untouched.
			if(_loaiOng.Dac_tinh > 0){
				hienDacTinh(_loaiOng.Dac_tinh);
			}
			thayDoiHuong(_loaiOng.Tf_R);
		}
	}
	public void hienDacTinh(int id){
		// BAM_KHONG_ROI and BAM_KHONG_XOAY use the _ghimkhoa icon. Other codes use a _lopBam
		// sprite named from the attribute and the shape, e.g. BAM_REU on ONG_CHU_L gives "reuL".
		if(id == loaiBam.BAM_KHONG_ROI || id == loaiBam.BAM_KHONG_XOAY){
			hienKhoa(id);
		}else {
			hienLopBan(loaiBam.SpriteName(_loaiOng.Loai_ong_nuoc,_loaiOng.Dac_tinh));
		}
	}
	public int X{
		get{ return _x; }
		set{ _x = value; }
	}
	public int Y{
		get{ return _y; }
		set{ _y = value; }
	}
	
	public bool isCuaChuaDung(int iCuaRa , int iCuaVao = -1){
		// A port already marked in either list counts as taken; otherwise the check falls to the
		// shape's current state.
		if(isDungCong(iCuaRa)){
			return false;
		}
		return _loaiOng.isCua(iCuaRa,iCuaVao);
	}
	public bool isCoChua(int iCua){
		// With -1, this only asks whether the port belongs to any group of the current state.
		return _loaiOng.isCua(iCua,-1);
	}
}
