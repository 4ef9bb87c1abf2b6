/*
 * Describes one pipe shape as a list of rotation states, each a CacCua of linked port groups, with
 * a parallel list of z angles. Subclass constructors fill both lists and the sprite names; xoay
 * and Huong_Ong pick the current state, and Tf_R, Cac_cua and isCua all read that state. Dac_tinh
 * holds a loaiBam code that the bool properties test.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoaiOng
{

	/// <summary>
	/// QUAY values are z angles in degrees stored per state through themTfR; ONG codes identify the
	/// shape and are what loaiBam.tenOng and Ong.doiOng switch on.
	/// </summary>
	public const int QUAY_0 = 0;
	public const int QUAY_1 = -90;
	public const int QUAY_2 = 180;
	public const int QUAY_3= 90;
	public const int ONG_THANG  = 1;
	public const int ONG_CHU_L = 2;
	public const int ONG_CHU_T = 3;
	public const int ONG_CHU_THAP_THONG = 4;
	public const int ONG_CHU_THAP_KHONG_THONG = 5;
	public  const int ONG_CHU_2L = 6;
	private bool _isPha;
	private int _dacTinh;
	private int _loaiOng;
	private List<CacCua> _cacTrangThaiOng;
	private string _spriteName;
	/// <summary>
	/// Entry i is the angle of state i, so every themTrangThai call must be paired with a themTfR
	/// call, or Tf_R will index out of step.
	/// </summary>
	private List<int> _tfr;
	private int _viTriTrangThaiOng;

	public string[] arrSpriteName;
	
	public LoaiOng( ){

		_cacTrangThaiOng = new List<CacCua>();
		_tfr = new List<int>();
	}
	public void themTrangThai(CacCua cCua){
		if(_cacTrangThaiOng == null){
			_cacTrangThaiOng = new List<CacCua>();
		}
		_cacTrangThaiOng.Add(cCua);
	}
	public void themTfR(int iR){
		if(_tfr  == null){
			_tfr = new List<int>();
		}
		_tfr.Add(iR);
	}
	public void themSpriteName(string spNam){
		_spriteName = spNam;
	}
	public List<CacCua> CacTrangThaiOng( ){
		return  _cacTrangThaiOng;
	}
	public int So_trang_thai{
		get{ return _cacTrangThaiOng.Count; }
	}
	public int Loai_ong_nuoc{
		get{ return _loaiOng; }
		set{  _loaiOng = value;     }
	}
	public void setRandomSpriteName(bool isPha = false){
		
		if(isPha){
			// Index 3 is kept for the isPha variant; the others pick 0, 1 or 2 because the int
			// upper bound of Random.Range is exclusive.
			themSpriteName(arrSpriteName[3]);
		}else
			themSpriteName(arrSpriteName[UnityEngine.Random.Range(0,3)]);
	}
	public int setRandomHuong(){
		
		Huong_Ong = UnityEngine.Random.Range(0,_cacTrangThaiOng.Count);
		return Huong_Ong;
	}
	public void xoay(){
		
		// Cycles through states and wraps, e.g. with 4 states the index goes 0, 1, 2, 3, 0.
		_viTriTrangThaiOng++;
		if(_viTriTrangThaiOng >= _cacTrangThaiOng.Count){
			_viTriTrangThaiOng = 0;
		}
	}
	public int Huong_Ong{

		get{ return _viTriTrangThaiOng; }
		set{ 
			// A value at or above the state count is ignored, leaving the current state.
			if(value < _cacTrangThaiOng.Count){
				_viTriTrangThaiOng = value;
			}
		}
	}
	public int Tf_R{
		get{ 
			
			return _tfr[_viTriTrangThaiOng]; }
	}
	public string Sprite_Name{
		get{ 
			return _spriteName; }
	}
	public CacCua Cac_cua{
		get{ return _cacTrangThaiOng[_viTriTrangThaiOng]; }
	}
	/// <summary>
	/// True when iCuaRa lies in a group of the current state; with iCuaVao given, both ports must
	/// share one group. The counter resets per group, and -1 pre-counts one match so a single hit
	/// is enough. E.g. L state 0 with group {0,1}: isCua(1,0) reaches 2 and returns true, while
	/// isCua(2,0) counts only 1 and returns false.
	/// </summary>
	public bool isCua(int iCuaRa , int iCuaVao = -1){
		int soCuaKhop = 0;
		if(iCuaVao == iCuaRa){
			return false;
		}
		List<Cua> cacDuong = Cac_cua.cacCua( );
		for( int i = 0;  i < cacDuong.Count; i ++ ){
			soCuaKhop = 0;
			if(iCuaVao == -1){
				soCuaKhop = 1;
			}
			List<int> cuaVaoRa = cacDuong[i].Cua_Vao_Ra();
			for( int j = 0;  j < cuaVaoRa.Count; j ++ ){
				if(cuaVaoRa[j] == iCuaRa || cuaVaoRa[j] == iCuaVao){
					soCuaKhop++;
				}
				if(soCuaKhop >= 2){
					return true;
				}
			}
			
		}
		return false;
	}
	public bool An_haiLan{
		// BAM_REU makes both An_haiLan and Khong_roi true.
		get{ return _dacTinh == loaiBam.BAM_REU|| _dacTinh == loaiBam.BAM_RI; 
		}
	}
	public bool Khong_roi{
	get{ return _dacTinh == loaiBam.BAM_KHONG_ROI || _dacTinh == loaiBam.BAM_REU; }
}
public int Dac_tinh{
	get{ 
		return _dacTinh;
	}
		set{ _dacTinh = value; }
	}
	public bool IsPha{
		get{ 
			return _isPha;
		}
		set{  _isPha = value; }
	}
}
