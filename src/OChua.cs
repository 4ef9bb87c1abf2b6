/*
 * Models one grid cell that holds at most one Ong, placed as a child of the cell's transform. Each
 * thong method checks one CUA_ side of this pipe against the opposite side of a neighbouring pipe,
 * and TimDuongOng uses these checks to trace paths. Taps rotate the pipe, and the turn count on
 * Game is charged only when the rotate marker times out.
 */
using UnityEngine;

public class OChua : MonoBehaviour 
{

	private int _x=0;
	private int _y=0;
	private Ong _ong;
	public Game _game;
	public UISprite _rotate;

	private int _tempRotate = -1;
	//Setter Getter
	public void setXY(int x, int y)
	{
		this._x = x;
		this._y = y;
		this.setDepth();
	}
	
	private void setDepth()
	{
	}
	
	public int X
	{
		get{return this._x;}
	}
	
	public int Y
	{
		get{return this._y;}
	}

	public Ong Ong_nuoc
	{
		get{return this._ong;}
		set{this._ong = value;}
	}
	
	/// <summary>
	/// The reference is cleared in both branches, so isTrong returns true at once. With isDelay,
	/// the pipe object is left to its an() method instead of being destroyed here.
	/// </summary>
	public void xoaOng(bool isDelay=true)
	{
		if(!isTrong())
		{
			if(isDelay)
				_ong.an();
			else
			{
				NGUITools.Destroy(_ong.gameObject);
			}
			this._ong = null;
		}
	}
	
	public bool isTrong()
	{
		if(_ong !=null)
			return false;
		return true;
	}
	
	public void themOng(Ong ong)
	{
		ong.transform.parent = this.transform;
		ong.transform.localPosition = Vector3.zero;
		this.Ong_nuoc = ong;
	}
	
	/// <summary>
	/// The pipe counts as in this cell at once, but the tween waits 2 s and then slides it to local
	/// y 0 over thoiGian seconds.
	/// </summary>
	public void themOngDichuyen(Ong ong, float thoiGian)
	{
		ong.transform.parent = this.transform;
		this.Ong_nuoc = ong;
		if(ong.Loai_ong_nuoc.IsPha)
		{
			ong.X=this.X;
			ong.Y=this.Y;
		}
		iTween.MoveTo(ong.gameObject,iTween.Hash("y",0,"time",thoiGian,"delay",2f,"islocal",true,"oncomplete","capnhap"));

	}

	void capnhap()
	{
	}

	/// <summary>
	/// This cell must hold a pipe, because _ong is read first. Returns true when this pipe accepts
	/// CUA_0 for iCuaVao and the given cell, the one above, holds a pipe that accepts CUA_2. The
	/// other three methods pair CUA_1 with CUA_3, CUA_2 with CUA_0, and CUA_3 with CUA_1.
	/// </summary>
	public bool thongTren(OChua oChuaKt, int iCuaVao=-1)
	{
		if(!_ong.isCuaChuaDung(Cua.CUA_0, iCuaVao))
			return false;
		if(oChuaKt.X==this.X || oChuaKt.Y==this.Y-1)
		{
			if(!oChuaKt.isTrong() && oChuaKt.Ong_nuoc.isCuaChuaDung(Cua.CUA_2))
			{
				return true;
			}
		}
		return false;
	}

	public bool thongPhai(OChua oChuaKt, int iCuaVao=-1)
	{
		if(!_ong.isCuaChuaDung(Cua.CUA_1, iCuaVao))
			return false;
		if(oChuaKt.X==this.X+1 || oChuaKt.Y==this.Y)
		{
			if(!oChuaKt.isTrong() && oChuaKt.Ong_nuoc.isCuaChuaDung(Cua.CUA_3))
			{
				return true;
			}
		}
		return false;
	}

	public bool thongGiuoi(OChua oChuaKt, int iCuaVao=-1)
	{
		if(!_ong.isCuaChuaDung(Cua.CUA_2, iCuaVao))
			return false;
		if(oChuaKt.X==this.X || oChuaKt.Y==this.Y+1)
		{
			if(!oChuaKt.isTrong() && oChuaKt.Ong_nuoc.isCuaChuaDung(Cua.CUA_0))
			{
				return true;
			}
		}
		return false;
	}

	public bool thongTrai(OChua oChuaKt, int iCuaVao=-1)
	{
		if(!_ong.isCuaChuaDung(Cua.CUA_3, iCuaVao))
			return false;
		if(oChuaKt.X==this.X-1 || oChuaKt.Y==this.Y)
		{
			if(!oChuaKt.isTrong() && oChuaKt.Ong_nuoc.isCuaChuaDung(Cua.CUA_1))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The first tap shows the rotate marker for 3 s and saves the current direction. Taps while it
	/// shows turn the pipe and restart the 3 s wait. Locked pipes (BAM_KHONG_XOAY) ignore taps.
	/// </summary>
	public void oChuaClick()
	{

		if(!isTrong())
		{
			if(_ong.Loai_ong_nuoc.Dac_tinh ==loaiBam.BAM_KHONG_XOAY)
				return;
			if(this._rotate.gameObject.activeSelf)
			{
				if(_game.soLanQuay >0)
				{
					_ong.xoay();
					// Taps do not charge the counter; onRotate settles it once, 3 s after the last
					// tap. Cancelling onHideRotate leaves onRotate alone to close the marker.
					CancelInvoke("onRotate");
					CancelInvoke("onHideRotate");
					Invoke("onRotate", 3);
				}
				else
				{
					_game.hetSoLanQuay();
				}
			}
			else
			{
				this._tempRotate = _ong.Loai_ong_nuoc.Huong_Ong;
				_rotate.gameObject.SetActive(true);

				Invoke("onHideRotate", 3f);

			}
		}

	}

	public void onHideRotate()
	{
		this._tempRotate = -1;
		this._rotate.gameObject.SetActive(false);
		_game.kiemTraBe();
	}

	/// <summary>
	/// Charges one turn only if the final direction differs from the saved one, so turning a pipe
	/// back to where it started costs nothing. For example, saved 1 and ended at 2 lowers soLanQuay
	/// by 1. With no turns left, the saved direction is restored first.
	/// </summary>
	public void onRotate()
	{
		this._rotate.gameObject.SetActive(false);
		if(!isTrong() && _ong.Loai_ong_nuoc.Huong_Ong !=this._tempRotate)
		{
			
			if(_game.soLanQuay >0)
			{
				_game.capNhatSoLanQuay(-1);
			}
			else
			{
				if(this._tempRotate>-1)
					_ong.capNhatHuong(this._tempRotate);
				_game.hetSoLanQuay();
			}
		}
		this._tempRotate = -1;
		_game.kiemTraBe();
	}

	/// <summary>
	/// Gives the cell as text, for example "3-5" for X 3 and Y 5.
	/// </summary>
	public string toaDo()
	{
		return X+"-"+Y;
	}
}
