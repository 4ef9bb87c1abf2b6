/*
 * Finds groups of linked pipes that run from the left column of the board to the last column. Tim
 * scans column 0 of each row and walks depth-first from every pipe that accepts CUA_3. It collects
 * the cells that reach an edge or link to cells already collected, and keeps the group if it
 * touches the last column. Side marks set with themCongTam during a walk are passed to xoaCongTam
 * on each collected pipe before the next row.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimDuongOng
{
	public TimDuongOng ()
	{

	}
	/// <summary>
	/// Returns one list of cells per connecting group, with beNuoc indexed as [row][column]. The
	/// result is empty if no group connects.
	/// </summary>
	public static List<List<OChua>> Tim(List<List<OChua>> beNuoc)
	{
		List<List<OChua>> listReturn = new List<List<OChua>>();

		TimCanhTrai(ref beNuoc,ref listReturn);
		return listReturn;
	}
	
	static void TimCanhTrai(ref List<List<OChua>> beNuoc, ref List<List<OChua>> listReturn)
	{
		OChua oChua ;
		List<OChua> listChoosed,listTam;
		for (int i = 0; i < BeChua.CHIEU_CAO; i++)
		{
			oChua = beNuoc[i][0];
			if(!oChua.isTrong() && oChua.Ong_nuoc.isCuaChuaDung(Cua.CUA_3))
			{

				
				listChoosed = new List<OChua>();
				listTam = new List<OChua>();
				// The walk begins at the start cell with CUA_3, the side facing the left edge, as
				// its cuaVao.
				timOXungQuanh(ref oChua,Cua.CUA_3, ref beNuoc,ref listChoosed,ref listTam);
				// The start cell is tested last, after the walk, so it can link to cells already
				// in the list.
				if(isOngHopLe(oChua, Cua.CUA_3,listChoosed))
				{
					oChua.Ong_nuoc.themCongTam(Cua.CUA_3);
					themVaoMang(oChua,ref listChoosed);
				}

				// A group needs at least 3 cells, and one of them must be in the last column with
				// a pipe for which isCoChua accepts CUA_1.
				bool isThong = thongVoiCanhTrai(listChoosed);
				for(int a = 0; a < listChoosed.Count;a++)
				{
					listChoosed[a].Ong_nuoc.xoaCongTam(isThong);
				}
				if(isThong)
					listReturn.Add(listChoosed);
			}
		}
	}

	static List<OChua> loaiNgoCutCanhTrai(List<OChua> listOchua)
	{
		List<OChua> listReturn = new List<OChua>();
		return listReturn;
	}

	static bool thongVoiCanhTrai(List<OChua> listKt)
	{
		if(listKt.Count <3)
			return false;
		OChua oChua;
		for(int i=0;i<listKt.Count;i++)
		{
			oChua = listKt[i];
			if(oChua.X == BeChua.CHIEU_RONG-1 && oChua.Ong_nuoc.isCoChua(Cua.CUA_1))
			{
				return true;
			}
		}
		return false;
	}


	static void TimCanhGiuoi(ref List<List<OChua>> beNuoc, ref List<List<OChua>> listReturn)
	{
		OChua oChua ;
		List<OChua> listChoosed,listTam;
		for (int i = 0; i < BeChua.CHIEU_RONG; i++)
		{
			oChua = beNuoc[BeChua.CHIEU_CAO-1][i];
			if(!oChua.isTrong() && oChua.Ong_nuoc.isCuaChuaDung(Cua.CUA_2))
			{

				
				listChoosed = new List<OChua>();
				listTam = new List<OChua>();

				timOXungQuanh(ref oChua,Cua.CUA_2, ref beNuoc,ref listChoosed,ref listTam);
				if(isOngHopLe(oChua,Cua.CUA_2,listChoosed))
				{
					oChua.Ong_nuoc.themCongTam(Cua.CUA_2);
					listChoosed.Add(oChua);
				}

				bool isThong = thongVoiCanhDuoi(listChoosed);
				for(int a = 0; a < listChoosed.Count;a++)
				{
					listChoosed[a].Ong_nuoc.xoaCongTam(isThong);
				}
				if(isThong)
					listReturn.Add(listChoosed);
			}
		}
	}
	
	static bool thongVoiCanhDuoi(List<OChua> listKt)
	{
		if(listKt.Count <3)
			return false;
		OChua oChua;
		for(int i=0;i<listKt.Count;i++)
		{
			oChua = listKt[i];
			if(oChua.X == BeChua.CHIEU_RONG-1 && oChua.Ong_nuoc.isCoChua(Cua.CUA_1))
			{
				return true;
			}
			if(oChua.X == 0 && oChua.Ong_nuoc.isCoChua(Cua.CUA_3))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A cuaVao of -1 or an empty cell fails. A cell in the first or last column passes if its edge
	/// side accepts cuaVao. Otherwise the cell passes if it links to any listed cell, checked
	/// newest first, and isThong marks the sides on the match.
	/// </summary>
	static bool isOngHopLe(OChua oKiemTra, int cuaVao, List<OChua> listReturn)
	{
		if(cuaVao == -1)
			return false;
		if(oKiemTra.isTrong())
			return false;
		if(oKiemTra.X == BeChua.CHIEU_RONG-1 && oKiemTra.Ong_nuoc.isCuaChuaDung(Cua.CUA_1,cuaVao))
			return true;
		if(oKiemTra.X == 0 && oKiemTra.Ong_nuoc.isCuaChuaDung(Cua.CUA_3,cuaVao))
			return true;
		if(oKiemTra.X == BeChua.CHIEU_RONG-1 && oKiemTra.Ong_nuoc.isCuaChuaDung(Cua.CUA_1,cuaVao))
			return true;
		for(int i=listReturn.Count -1; i >= 0;i--)
		{
			if(isThong(oKiemTra,listReturn[i],cuaVao))
				return true;
		}

		return false;
	}

	/// <summary>
	/// o2 must be o1's direct neighbour. The first direction that links, checked in the order up,
	/// right, down, left, marks the facing sides on both pipes; for example, when o2 is above, o2
	/// gets CUA_2 and o1 gets CUA_0.
	/// </summary>
	static bool isThong(OChua o1, OChua o2, int cua1)
	{
		int oX=o1.X;
		int oY=o1.Y;
		int tX=o2.X;
		int tY=o2.Y;


		if(oY>0 && tX==oX && tY==oY-1 && o1.thongTren(o2,cua1))
		{
			o2.Ong_nuoc.themCongTam(Cua.CUA_2);
			o1.Ong_nuoc.themCongTam(Cua.CUA_0);
			return true;
		}
		if((oX+1) < BeChua.CHIEU_RONG && tY==oY && tX == oX+1 && o1.thongPhai(o2,cua1))
		{
			o2.Ong_nuoc.themCongTam(Cua.CUA_3);
			o1.Ong_nuoc.themCongTam(Cua.CUA_1);
			return true;
		}
		if((oY+1) < BeChua.CHIEU_CAO &&tY==oY+1 && tX==oX && o1.thongGiuoi(o2,cua1))
		{
			o2.Ong_nuoc.themCongTam(Cua.CUA_0);
			o1.Ong_nuoc.themCongTam(Cua.CUA_2);
			return true;
		}
		if(oX>0 && tY==oY && tX==oX-1 && o1.thongTrai(o2,cua1))
		{
			o2.Ong_nuoc.themCongTam(Cua.CUA_1);
			o1.Ong_nuoc.themCongTam(Cua.CUA_3);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Because listReturn is passed by ref, a null list is replaced in the caller as well. A cell
	/// with the same X and Y as a listed one is not added a second time.
	/// </summary>
	static void themVaoMang(OChua ochua, ref List<OChua> listReturn)
	{
		if(listReturn == null)
			listReturn = new List<OChua>();
		if(listReturn.Count >0)
		{
			for(int i = listReturn.Count-1; i >= 0; i--)
			{
				if(listReturn[i].X == ochua.X && listReturn[i].Y == ochua.Y)
					return;
			}
		}
		listReturn.Add(ochua);
	}

	static void timOXungQuanh(ref OChua oGoc,int cuaVao, ref List<List<OChua>> beNuoc, ref List<OChua> listReturn, ref List<OChua> listTam )
	{
		OChua oKiemTra=null;
		int cuaRa = -1;
		int oGocX = oGoc.X;
		int oGocY = oGoc.Y;
		int i;
		int so = 0;
		// A cell can be walked at most four times. Earlier visits are counted before the cell is
		// added, so a fifth arrival finds 4 entries and returns, which stops loops between pipes.
		for(i=0; i < listTam.Count ;i++)
		{
			if(oGocX == listTam[i].X && oGocY == listTam[i].Y)
			{
				so+=1;
				if(so>3)
					return;
			}
		}
		listTam.Add(oGoc);

		// The walk never leaves through the side given as cuaVao. Each neighbour that links is
		// walked first, with its facing side as cuaVao, and only then tested and added, so cells
		// join the list from the far end back toward the start.
		if(oGocY>0 && cuaVao!=Cua.CUA_0)
		{
			oKiemTra = beNuoc[oGocY-1][oGocX];
			if(oGoc.thongTren(oKiemTra,cuaVao))
			{
				cuaRa = Cua.CUA_2;
				timOXungQuanh(ref oKiemTra,cuaRa ,ref beNuoc,ref listReturn,ref listTam);
				if(isOngHopLe(oKiemTra,cuaRa,listReturn))
				{
					themVaoMang(oKiemTra,ref listReturn);
				}
			}
		}
		
		if((oGocX+1)<BeChua.CHIEU_RONG && cuaVao!=Cua.CUA_1)
		{
			oKiemTra = beNuoc[oGocY][oGocX+1];
			if(oGoc.thongPhai(oKiemTra,cuaVao))
			{
				cuaRa = Cua.CUA_3;
				timOXungQuanh(ref oKiemTra,cuaRa ,ref beNuoc,ref listReturn,ref listTam);
				if(isOngHopLe(oKiemTra,cuaRa,listReturn))
				{
					themVaoMang(oKiemTra,ref listReturn);
				}
			}
		}
		
		if((oGocY+1) < BeChua.CHIEU_CAO && cuaVao!=Cua.CUA_2)
		{
			oKiemTra = beNuoc[oGocY+1][oGocX];
			if(oGoc.thongGiuoi(oKiemTra,cuaVao))
			{
				cuaRa = Cua.CUA_0;
				timOXungQuanh(ref oKiemTra,cuaRa ,ref beNuoc,ref listReturn,ref listTam);
				if(isOngHopLe(oKiemTra,cuaRa,listReturn))
				{
					themVaoMang(oKiemTra,ref listReturn);
				}
			}
		}
		
		if(oGocX>0 && cuaVao!=Cua.CUA_3)
		{
			oKiemTra = beNuoc[oGocY][oGocX-1];
			if(oGoc.thongTrai(oKiemTra,cuaVao))
			{
				cuaRa = Cua.CUA_1;
				timOXungQuanh(ref oKiemTra,cuaRa ,ref beNuoc,ref listReturn,ref listTam);
				if(isOngHopLe(oKiemTra,cuaRa,listReturn))
				{
					themVaoMang(oKiemTra,ref listReturn);
				}
			}
		}

	}
}
