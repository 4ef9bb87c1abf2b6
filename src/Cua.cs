/*
 * Holds an ordered list of port indices, CUA_0 to CUA_3, that form one linked group inside a pipe
 * shape; LoaiOng.isCua searches these lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class Cua
{

	private List<int> _cua;

	public Cua()
	{
		_cua = new List<int>();
	}
	public void themCua(int cua){
		if(_cua == null){
			_cua = new List<int>();
		}
		_cua.Add(cua);
	}
	public List<int> Cua_Vao_Ra(){
		return _cua;
	}
	public static int CUA_0 = 0;
	public static int CUA_1 = 1;
	public static int CUA_2 = 2;
	public static int CUA_3 = 3;
	}
