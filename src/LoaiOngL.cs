/*
 * Defines the L shape with four states, each one group of two adjacent ports: 0–1, 1–2, 2–3 and
 * 3–0, paired in order with angles 0, -90, 180 and 90.
 */
using UnityEngine;
public class LoaiOngL : LoaiOng
{
	public LoaiOngL(bool isPha = false) : base()
	{
		
		arrSpriteName = new string [] {
			"ongL0",
			"ongL1",
			"ongL2",
			"ongL3"
		};
		Loai_ong_nuoc = ONG_CHU_L;
		
		setRandomSpriteName(isPha);
		CacCua cacCua = new CacCua();
		Cua Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_1);
		cacCua.themCua(Cua_ong);
		// themTrangThai and themTfR are called in pairs so that state i and angle i stay aligned
		// for Tf_R.
		themTrangThai(cacCua);
		themTfR(QUAY_0);
		cacCua = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_2);
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_1);
		cacCua = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_2);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_2);
		cacCua = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_3);
		Cua_ong.themCua( Cua.CUA_0);
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_3);
	}
}
