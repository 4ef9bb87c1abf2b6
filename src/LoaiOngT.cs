/*
 * Defines the T shape with four states, each one group of three ports that leaves out port 0, 1, 2
 * and 3 in turn, paired with angles 0, -90, 180 and 90.
 */
using UnityEngine;
public class LoaiOngT : LoaiOng
{
	public LoaiOngT(bool isPha = false) : base()
	{
		
		
		arrSpriteName = new string [] {
			"ongT0",
			"ongT1",
			"ongT2",
			"ongT3"
		};
		
		Loai_ong_nuoc = ONG_CHU_T;
		

		setRandomSpriteName(isPha);
		CacCua cacCua = new CacCua();
		Cua Cua_ong = new Cua();
		// Any two of these three ports pass isCua; in state 0, isCua(1,3) is true and isCua(0,1)
		// is false.
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_2);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_0);
		Cua_ong = new Cua();
		cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_2);
		Cua_ong.themCua( Cua.CUA_3);
		
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_1);
		Cua_ong = new Cua();
		cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_2);
		Cua_ong = new Cua();
		cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_2);
		cacCua.themCua(Cua_ong);
		themTrangThai(cacCua);
		themTfR(QUAY_3);
	}
}
