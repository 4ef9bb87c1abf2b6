/*
 * Defines the straight shape with two states: ports 0–2 at angle 0 and ports 1–3 at -90, so xoay
 * flips between them.
 */
using UnityEngine;
public class LoaiOngThang : LoaiOng
{
	public LoaiOngThang(bool isPha = false) : base()
	{
		
		arrSpriteName = new string [] {
			"ongThang0",
			"ongThang1",
			"ongThang2",
			"ongThang3"
		};
		
		Loai_ong_nuoc = ONG_THANG;

		setRandomSpriteName(isPha);
		
		CacCua cacCua = new CacCua();
		Cua Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_2);
		cacCua.themCua(Cua_ong);
		
		themTrangThai(cacCua);
		themTfR(QUAY_0);
		cacCua = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		
		themTrangThai(cacCua);
		themTfR(QUAY_1);
	}
}
