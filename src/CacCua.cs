/*
 * Collects Cua groups in an ordered list; LoaiOng keeps one CacCua per rotation state.
 */
using System.Collections.Generic;

public class CacCua
{
	List<Cua> _cacCua;
	public CacCua(){
		_cacCua = new List<Cua>();
	}
	public void themCua(Cua cua){
		if(_cacCua == null){
			_cacCua = new List<Cua>();
		}
		_cacCua.Add(cua);
	}
	public List<Cua> cacCua(){
		return _cacCua;
	}
}
