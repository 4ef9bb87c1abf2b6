using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The saved best score and stars of every level. Index i is level i+1; index -1 is classic mode
/// (stage 0). Each list is kept in PlayerPrefs as one comma-separated value per level.
/// </summary>
public class DiemBaiChoi
{
	static List<int> listDiem;
	static List<int> listSao;
	static int diemCaoNhat;

	public static void loadDiem()
	{
		listDiem = docDanhSach(CacKey.KEY_DIEM_BAI_CHOI);
		listSao = docDanhSach(CacKey.KEY_SAO_BAI_CHOI);
		diemCaoNhat = PlayerPrefs.GetInt(CacKey.KEY_DIEM_CAO_NHAT, 0);
	}

	static List<int> docDanhSach(string key)
	{
		List<int> ds = new List<int>();
		foreach (string s in PlayerPrefs.GetString(key, "").Split(','))
		{
			if (s != "")
			{
				ds.Add(int.Parse(s));
			}
		}
		return ds;
	}

	static void daNap()
	{
		if (listDiem == null)
		{
			loadDiem();
		}
	}

	/// <summary>
	/// Keeps the higher score and, for a level, the higher star count, then saves.
	/// </summary>
	public static void capNhatDiemSao(int i, int sao, int diem)
	{
		daNap();
		if (i < 0)
		{
			diemCaoNhat = Math.Max(diemCaoNhat, diem);
			PlayerPrefs.SetInt(CacKey.KEY_DIEM_CAO_NHAT, diemCaoNhat);
			return;
		}
		while (listDiem.Count <= i)
		{
			listDiem.Add(0);
		}
		while (listSao.Count <= i)
		{
			listSao.Add(0);
		}
		listDiem[i] = Math.Max(listDiem[i], diem);
		listSao[i] = Math.Max(listSao[i], sao);
		PlayerPrefs.SetString(CacKey.KEY_DIEM_BAI_CHOI, string.Join(",", listDiem));
		PlayerPrefs.SetString(CacKey.KEY_SAO_BAI_CHOI, string.Join(",", listSao));
	}

	public static int getDiem(int i)
	{
		daNap();
		if (i < 0)
		{
			return diemCaoNhat;
		}
		return i < listDiem.Count ? listDiem[i] : 0;
	}

	public static int getSao(int i)
	{
		daNap();
		return i >= 0 && i < listSao.Count ? listSao[i] : 0;
	}

	public static int getTongDiem()
	{
		daNap();
		int tong = 0;
		foreach (int d in listDiem)
		{
			tong += d;
		}
		return tong;
	}

	/// <summary>
	/// Stars of levels 1 to 30*tap.
	/// </summary>
	public static int tongSao(int tap)
	{
		int tong = 0;
		for (int i = 0; i < 30 * tap; i++)
		{
			tong += getSao(i);
		}
		return tong;
	}

	/// <summary>
	/// How many levels have at least one star.
	/// </summary>
	public static int tongBai()
	{
		daNap();
		int n = 0;
		foreach (int s in listSao)
		{
			if (s > 0)
			{
				n++;
			}
		}
		return n;
	}
}
