/*
 * Defines the cross shape, whose single state puts all four ports in one group. Any two distinct
 * ports are linked, and rotation never changes it.
 */
using UnityEngine;
public class LoaiOngChuThapThong : LoaiOng
{
	public LoaiOngChuThapThong(bool isPha = false): base()
	{
		arrSpriteName = new string [] {
			"ongThapThong0",
			"ongThapThong1",
			"ongThapThong2",
			"ongThapThong3"
		};
		Loai_ong_nuoc = ONG_CHU_THAP_THONG;
		

		setRandomSpriteName(isPha);
		
		Cua Cua_ong = new Cua();
		CacCua cacCua = new CacCua();
		Cua_ong.themCua( Cua.CUA_0);
		Cua_ong.themCua( Cua.CUA_1);
		Cua_ong.themCua( Cua.CUA_2);
		Cua_ong.themCua( Cua.CUA_3);
		cacCua.themCua(Cua_ong);
		
		themTrangThai(cacCua);
		themTfR(QUAY_0);
		
	}
}
