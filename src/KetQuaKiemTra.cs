/*
 * Carries three counts as one result, with no checks in the properties. The constructor takes them
 * in the order ong, sao, roi, which is not the order the fields are declared in.
 */
using UnityEngine;

public class KetQuaKiemTra {
	
	private int soSao;
	private int soOng;
	private int soRoi;


	public KetQuaKiemTra(int _soOng, int _soSao, int _soRoi)
	{
		this.SoOng = _soOng;
		this.SoSao = _soSao;
		this.SoRoi = _soRoi;
	}

	public int SoSao{
		get { return this.soSao; }
		set { this.soSao = value; }
	}

	public int SoOng{
		get { return this.soOng; }
		set { this.soOng = value; }
	}
	
	public int SoRoi
	{
		get{return this.soRoi;}
		set{this.soRoi = value;}
	}
}
