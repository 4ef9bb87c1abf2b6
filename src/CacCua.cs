using System.Collections.Generic;

public class CacCua
{
	/// <summary>
	/// Each entry is one separate water path through the piece; a cross that does not join holds
	/// two paths here.
	/// </summary>
	List<Cua> _caocua;
	public CacCua(){
		_caocua = new List<Cua>();
	}
	public void themCua(Cua cua){
		if(_caocua == null){
			_caocua = new List<Cua>();
		}
		_caocua.Add(cua);
	}
	/// <summary>
	/// Returns the live list, so callers adding to it change this state.
	/// </summary>
	public List<Cua> cacCua(){
		return _caocua;
	}
}
