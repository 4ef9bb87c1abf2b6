/*
 * Builds sprite names from attribute and shape codes. tenLoaiBam gives the attribute prefix,
 * tenOng the shape suffix, and SpriteName joins them; e.g. BAM_RI on ONG_CHU_T yields "riT".
 * Unknown codes map to an empty string, so the result then holds only the other part.
 */
using UnityEngine;

public class loaiBam
{
	/// <summary>
	/// Codes are not in declaration order: BAM_REU is 2 and BAM_KHONG_XOAY is 3. LoaiOng.An_haiLan
	/// and Khong_roi test these exact values, and Ong shows nothing for 0.
	/// </summary>
	public const int BAM_KHONG_ROI = 1;
	public const int BAM_KHONG_XOAY = 3;
	public const int BAM_REU = 2;
	public const int BAM_RI = 4;
	public const int BAM_BANG = 5;
	public const int BAM_DAT = 6;
	public const int BAM_LUA = 7;
	
	public const string BAM_KHONG_ROI_TEN = "ghim";
	public const string BAM_KHONG_XOAY_TEN = "khoa";
	public const string BAM_RI_TEN = "ri";
	public const string BAM_REU_TEN = "reu";
	public const string BAM_DAT_TEN = "dat";
	public const string BAM_BANG_TEN = "bang";
	public const string BAM_LUA_TEN = "lua";
		
	public const string BAM_ONG_T_TEN = "T";
	public const string BAM_ONG_L_TEN = "L";
	public const string BAM_ONG_2L_TEN = "2L";
	public const string BAM_ONG_THANG_TEN = "Thang";
	public const string BAM_ONG_THAPTHONG_TEN = "ThapThong";
	public const string BAM_ONG_THAPKHONGTHONG_TEN = "ThapKhongThong";
	public  loaiBam ()
	{
	}
	/// <summary>
	/// The shape code is the first argument, yet its name comes last in the result.
	/// </summary>
	public static string SpriteName(int loaiOng,int _loaiBan){
		return tenLoaiBam(_loaiBan) + tenOng(loaiOng);
	}
	public static string tenLoaiBam(int loai){
		switch(loai){
		case BAM_KHONG_ROI:
			return BAM_KHONG_ROI_TEN;
			
		case BAM_KHONG_XOAY:
			return BAM_KHONG_XOAY_TEN;
			
		case BAM_REU:
			return BAM_REU_TEN;
			
		case BAM_BANG:
			return BAM_BANG_TEN;
			
		case BAM_RI:
			return BAM_RI_TEN;
			
		case BAM_DAT:
			return BAM_DAT_TEN;
			
		case BAM_LUA:
			return BAM_LUA_TEN;
			
		default:
			return string.Empty;
		}
	}
	/// <summary>
	/// Accepts the LoaiOng ONG codes 1 to 6; tenLoaiBam stays public because Ong's lock icon uses
	/// it directly.
	/// </summary>
	private  static string tenOng(int loai){
		switch(loai){
		case LoaiOng.ONG_THANG:
			return BAM_ONG_THANG_TEN;
			
		case LoaiOng.ONG_CHU_L:
			return BAM_ONG_L_TEN;
			
		case LoaiOng.ONG_CHU_T:
			return BAM_ONG_T_TEN;
			
		case LoaiOng.ONG_CHU_THAP_THONG:
			return BAM_ONG_THAPTHONG_TEN;
			
		case LoaiOng.ONG_CHU_THAP_KHONG_THONG:
			return BAM_ONG_THAPKHONGTHONG_TEN;
		case LoaiOng.ONG_CHU_2L:
			return BAM_ONG_2L_TEN;
		default:
			return string.Empty;
		}
	}
		
}
