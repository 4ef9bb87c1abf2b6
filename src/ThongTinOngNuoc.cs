/*
 * Plain record of one pipe's x, y, loaiOng, huong, dacTinh and phaiAn as ints; the properties read
 * and write the fields with no checks.
 */
using UnityEngine;

public class ThongTinOngNuoc 
{
	private int x;
	private int y;
	private int loaiOng;
	private int huong;
	private int dacTinh;
	private int phaiAn;
	/// <summary>
	/// dacTinh and phaiAn may be left out and then default to 0.
	/// </summary>
	public ThongTinOngNuoc(int _x, int _y, int _loaiOng, int _huong, int _dacTinh=0,int _phaiAn=0)
	{
		this.X = _x;
		this.Y = _y;
		this.LoaiOng = _loaiOng;
		this.Huong = _huong;
		this.DacTinh = _dacTinh;
		this.PhaiAn = _phaiAn;
	}

	public int X
	{
		get{return this.x;}
		set{this.x = value;}
	}

	public int Y
	{
		get{return this.y;}
		set{this.y = value;}
	}

	public int LoaiOng
	{
		get{return this.loaiOng;}
		set{this.loaiOng = value;}
	}

	public int Huong
	{
		get{return this.huong;}
		set{this.huong = value;}
	}

	public int DacTinh
	{
		get{return this.dacTinh;}
		set{this.dacTinh = value;}
	}

	public int PhaiAn
	{
		get{return this.phaiAn;}
		set{this.phaiAn = value;}
	}
}
