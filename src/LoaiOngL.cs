using UnityEngine;
/// <summary>
/// A single bend through two adjacent sides; four states, each moving the bend one side on.
/// </summary>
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
		CacCua Cuaa = new CacCua();
		Cua Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_1);
		Cuaa.themCua(Cua_ong);
		themTrangThai(Cuaa);
		themTfR(QUAY_0);
		Cuaa = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_2);
		Cuaa.themCua(Cua_ong);
		themTrangThai(Cuaa);
		themTfR(QUAY_1);
		Cuaa = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_2);
		Cua_ong.themCua( Cua.CUA_3);
		Cuaa.themCua(Cua_ong);
		themTrangThai(Cuaa);
		themTfR(QUAY_2);
		Cuaa = new CacCua();
		Cua_ong = new Cua();
		Cua_ong.themCua( Cua.CUA_3);
		Cua_ong.themCua( Cua.CUA_0);
		Cuaa.themCua(Cua_ong);
		themTrangThai(Cuaa);
		themTfR(QUAY_3);
	}
}
