/*
 * Defines the crossing shape with a single state of two separate groups, 0–2 and 1–3, so xoay
 * always returns to state 0 at angle 0.
 */
using UnityEngine;
public class LoaiOngChuThapKhongThong : LoaiOng
{
	public LoaiOngChuThapKhongThong(bool isPha = false): base()
		{
		arrSpriteName = new string [] {
			"ongThapKhongThong0",
			"ongThapKhongThong1",
			"ongThapKhongThong2",
			"ongThapKhongThong3"
		};
		Loai_ong_nuoc = ONG_CHU_THAP_KHONG_THONG;

		setRandomSpriteName(isPha);
		
		// Ports 0 and 1 sit in different groups, so isCua(0,1) is false.
		Cua Cua_ong = new Cua();
		CacCua cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_2);
		cacCua.themCua(Cua_ong);
		
		Cua_ong = new Cua(); 
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		
		themTrangThai(cacCua);
		themTfR(QUAY_0);
	}
}
