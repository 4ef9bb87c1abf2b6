/*
 * Defines the double-L shape with two states. State 0 holds separate groups 0–1 and 2–3 at angle
 * 0; state 1 holds 1–2 and 3–0 at -90.
 */
using UnityEngine;
public class LoaiOng2L : LoaiOng
{
	public LoaiOng2L(bool isPha = false) : base()
	{
		arrSpriteName = new string [] {
			"ong2L0",
			"ong2L1",
			"ong2L2",
			"ong2L3"
		};
		
		Loai_ong_nuoc = ONG_CHU_2L;
		
		setRandomSpriteName(isPha);
		
		// Each Cua is its own group, so here isCua(0,2) is false even though both ports belong to
		// the shape.
		Cua Cua_ong = new Cua();
		CacCua cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_1);
		cacCua.themCua(Cua_ong);
		
		Cua_ong = new Cua(); 
		Cua_ong.themCua( Cua.CUA_2);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		
		themTrangThai(cacCua);
		themTfR(QUAY_0);
		
		Cua_ong = new Cua(); 
		cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_2);
		cacCua.themCua(Cua_ong);
		
		Cua_ong = new Cua(); 
		Cua_ong.themCua( Cua.CUA_3);
		Cua_ong.themCua( Cua.CUA_0);
		cacCua.themCua(Cua_ong);
		
		themTrangThai(cacCua);
		themTfR(QUAY_1);
	}
}
