/*
 * Holds game-wide numbers: const values fixed at compile time, plus static RANDOM_ONG_ fields that
 * can still be written at run time.
 */
using UnityEngine;

public class HangSo 
{
	
	public const int SO_TIEN_QUA_BAI = 100;
	public const int SO_TIEN_MUA_LUOT_QUAY = 5;
	public const int SO_LAN_QUAY_BAN_DAU = 10;
	public const int SO_ONG_AN_DE_THEM_LAN_QUAY = 4;
	public const int DIEM_MOT_ONG = 2;
	public const int DIEM_MOT_SAO = 50;
	public const int DIEM_MOT_LAN_QUAY = 2;
	public const int SO_SAO_QUA_TAP1 = 75;

	public const int SO_SAO_QUA_TAP2 = 165;

	public const int LV_1 = 20;
	public const int LV_2 = 50;
	public const int LV_3 = 100;
	public const int LV_4 = 200;
	public const int LV_5 = 400;
	public const int LV_6 = 800;
	public const int LV_7 = 1500;
	public const int LV_8 = 3000;
	public const int LV_9 = 6000;
	public const int LV_10 = 15000;


	/// <summary>
	/// Cumulative upper bounds for a roll of 1 to 12 in OngNuocRoi.taoOng: 1-2 LoaiOngThang, 3-5
	/// LoaiOngL, 6-8 LoaiOngT, 9 LoaiOngChuThapThong, 10 LoaiOngChuThapKhongThong, 11-12 LoaiOng2L.
	/// That gives weights of 2, 3, 3, 1, 1 and 2 out of 12.
	/// </summary>
	public static int RANDOM_ONG_THANG=2;
	public static int RANDOM_ONG_CHU_L=5;
	public static int RANDOM_ONG_CHU_T=8;
	public static int RANDOM_ONG_CHU_THAP_THONG=9;
	public static int RANDOM_ONG_CHU_THAP_KHONG_THONG = 10;
	public static int RANDOM_ONG_CHU_2L=12;

}
