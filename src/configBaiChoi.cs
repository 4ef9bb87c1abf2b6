/*
 * Holds the built-in levels as constant strings and turns their piece records into objects. Each
 * level string is two comma-separated numbers, then a '|', then records separated by '-', where
 * each record is six comma-separated integers. getBai picks a whole level string by number.
 * loadMap parses a record list into ThongTinOngNuoc objects. loadMap splits only on '-' and ',',
 * so it expects just the part after '|'. Given the whole string, its first chunk would carry a
 * field such as "0|0", which int.Parse rejects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class configBaiChoi
{
	/// <summary>
	/// Has a header and no records. Its record part is empty, so Split yields one empty chunk,
	/// which loadMap skips, and the result is an empty list. getBai also falls back to this level
	/// for unknown numbers.
	/// </summary>
	public const string BAI_0="10,1|";//bai o
	
	
	/// <summary>
	/// The level strings are const, so their values are compiled into any code that refers to them.
	/// A traced reading: after the '|', loadMap splits this string into six records, and the first,
	/// "0,8,3,2,0,1", becomes new ThongTinOngNuoc(0, 8, 3, 2, 0, 1).
	/// </summary>
	public const string BAI_1 = "10,0|0,8,3,2,0,1-1,8,1,1,0,0-2,8,1,1,0,0-3,8,3,1,0,0-4,8,1,1,0,0-0,7,2,2,0,0";
	public const string BAI_2 = "8,0|0,8,5,0,0,0-1,8,1,0,0,1-2,8,1,1,0,0-3,8,3,1,0,0-4,8,3,2,0,0";
	public const string BAI_3 = "7,0|0,7,2,0,0,1-0,8,6,1,0,0-1,8,1,1,0,0-2,8,5,0,0,0-3,8,3,1,0,0-4,8,1,0,0,1";
	public const string BAI_4 = "6,0|0,7,2,0,0,1-3,7,2,1,0,0-4,7,3,0,0,0-0,8,3,0,0,0-1,8,1,1,0,0-2,8,4,0,0,1-3,8,2,0,0,0-4,8,2,0,0,0";
	public const string BAI_5 = "6,0|0,7,2,2,0,1-1,7,2,2,0,0-2,7,1,0,0,0-3,7,1,5,0,0-4,7,2,2,0,0-0,8,6,1,0,0-1,8,4,0,0,0-2,8,1,1,0,0-3,8,1,1,0,0-4,8,3,2,0,1";
	public const string BAI_6 = "10,1|0,8,1,1,0,1-1,8,1,1,0,0-3,8,1,1,0,0-4,8,2,3,0,0-4,7,2,1,0,0";
	/// <summary>
	/// A level may hold a single record, and loadMap then returns a list with one entry.
	/// </summary>
	public const string BAI_7 = "8,1|4,8,3,2,0,1";
	public const string BAI_8 = "7,1|0,8,2,0,0,1-0,7,3,3,0,1";
	public const string BAI_9 = "6,1|0,8,2,1,0,1";
	public const string BAI_10 = "6,1|4,8,6,0,0,1";
	public const string BAI_11 = "6,1|0,8,2,0,0,1-4,7,6,1,1,1";
	public const string BAI_12 = "6,1|2,8,6,1,0,1";
	public const string BAI_13 = "6,1|0,8,1,1,0,1-4,8,1,1,0,1";
	public const string BAI_14 = "6,1|0,8,1,1,0,1-2,7,6,1,1,1";
	public const string BAI_15 = "6,1|0,7,5,0,1,1-1,7,2,0,1,1";
	public const string BAI_16 = "6,1|1,7,5,0,1,1-2,7,6,0,1,1";
	public const string BAI_17 = "6,1|1,7,1,1,1,1-3,7,2,0,1,1";
	public const string BAI_18 = "6,1|0,8,5,0,0,1-4,6,2,1,1,1";
	public const string BAI_19 = "8,0|0,6,2,0,0,1-1,6,1,0,0,0-2,6,5,0,0,0-3,6,3,0,0,0-4,6,1,0,0,0-0,7,3,0,0,0-1,7,2,0,0,0-2,7,2,0,0,0-3,7,4,0,0,0-4,7,2,0,0,0-0,8,6,0,0,0-1,8,4,0,0,0-2,8,3,0,0,0-3,8,2,0,0,0-4,8,3,0,0,1";
	public const string BAI_20 = "8,0|0,5,2,0,0,1-1,5,3,0,0,0-2,5,1,1,0,0-3,5,5,1,0,0-4,5,3,2,0,0-0,6,1,0,0,0-1,6,1,0,0,0-2,6,2,0,0,0-3,6,4,3,0,0-4,6,3,0,0,0-0,7,3,0,0,0-1,7,2,0,0,0-2,7,6,0,0,1-3,7,1,1,0,0-4,7,6,0,0,0-0,8,2,0,0,0-1,8,1,0,0,0-2,8,3,0,0,0-3,8,5,0,0,0-4,8,1,0,0,1";
	public const string BAI_21 = "8,0|0,4,3,0,0,0-1,4,1,0,0,0-2,4,5,0,0,0-3,4,1,1,0,0-4,4,2,0,0,0-0,5,2,0,0,0-1,5,1,2,0,0-2,5,1,0,0,0-3,5,5,0,0,0-4,5,3,0,0,0-0,6,6,0,0,1-1,6,0,0,0,0-2,6,4,0,0,0-3,6,3,0,0,1-4,6,3,0,0,0-0,7,3,0,0,0-1,7,1,0,0,0-2,7,4,0,0,0-3,7,2,0,0,0-4,7,1,0,0,0-0,8,1,1,0,0-1,8,3,0,0,0-2,8,5,0,0,0-3,8,6,0,0,1-4,8,2,0,0,0";
	public const string BAI_22 = "5,1|0,8,2,1,0,0-1,8,1,2,0,1-2,8,3,2,0,0-3,8,6,1,0,1-4,8,5,0,0,0-0,7,1,1,1,0-1,7,3,2,0,0-2,7,2,4,0,0-3,7,4,0,0,0-4,7,6,0,0,0";
	public const string BAI_23 = "5,1|0,8,2,1,0,1-1,8,5,0,0,0-2,8,1,0,0,0-3,8,3,2,0,0-4,8,5,0,0,0-0,7,4,0,0,0-1,7,6,1,0,0-2,7,1,1,0,0-3,7,6,1,0,0-4,7,2,2,0,1";
	public const string BAI_24 = "5,1|0,8,3,2,0,1-1,8,2,4,0,0-2,8,5,0,0,1-3,8,6,0,0,0-4,8,1,0,0,0-0,7,4,0,0,0-1,7,2,3,0,0-2,7,1,1,0,0-3,7,5,0,0,0-4,7,4,0,0,0-0,6,1,1,0,0-1,6,1,0,0,0-2,6,6,1,0,0-3,6,4,0,0,0-4,6,3,3,0,0";
	public const string BAI_25 = "5,1|0,6,3,0,1,1-4,6,4,0,1,1";
	public const string BAI_26 = "5,1|1,8,6,1,0,1-4,8,3,1,0,1-4,6,1,1,1,1";
	public const string BAI_27 = "5,1|0,8,1,1,0,1-2,6,1,1,1,1-4,8,5,0,0,1";
	public const string BAI_28 = "5,1|2,5,6,1,1,1-2,6,6,1,1,1";
	public const string BAI_29 = "5,1|1,4,3,0,1,1-3,5,2,2,1,1";
	public const string BAI_30 = "5,1|2,5,6,1,1,1-4,7,3,2,1,1-3,8,2,2,0,1";
	public const string BAI_31 = "5,1|0,8,2,2,0,0-1,8,1,0,0,0-2,8,3,2,0,0-3,8,2,2,0,1-4,8,4,0,0,0-0,7,1,1,0,0-1,7,5,0,0,0-2,7,2,1,0,0-3,7,6,0,0,0-4,7,5,0,0,0-0,6,2,1,0,0-1,6,3,0,0,0-2,6,3,2,0,1-3,6,1,2,0,0-4,6,2,0,0,0";
	public const string BAI_32 = "5,1|0,8,3,1,0,0-1,8,2,2,0,0-2,8,5,0,0,0-3,8,3,0,0,0-4,8,6,0,0,1-0,7,1,0,0,1-1,7,2,0,0,0-2,7,3,0,0,0-3,7,4,0,0,0-4,7,5,0,0,0-0,6,5,0,0,0-1,6,4,0,0,0-2,6,3,0,0,0-3,6,2,0,0,0-4,6,1,0,0,1";
	public const string BAI_33 = "5,1|0,8,6,0,0,0-1,8,1,1,0,1-3,8,3,1,0,0-4,8,5,0,0,0-0,7,3,2,0,0-1,7,1,1,0,0-3,7,5,0,0,1-4,7,2,3,0,0-0,6,1,1,0,0-1,6,2,3,0,0-2,6,3,2,1,0-3,6,6,0,0,0-4,6,1,0,0,0";
	public const string BAI_34 = "5,1|0,8,5,0,0,0-1,8,3,1,0,1-2,8,1,0,0,0-3,8,2,3,0,0-4,8,1,1,0,0-0,7,6,1,0,0-2,7,5,0,0,0-3,7,1,1,0,1-0,6,2,2,0,0-2,6,3,2,0,0-3,6,2,0,0,0-0,5,3,3,0,0-1,5,4,0,1,0-2,5,5,0,0,0-3,5,6,0,0,0";
	public const string BAI_35 = "8,2|0,7,2,0,0,0-1,7,4,0,0,0-2,7,3,0,2,1-0,8,3,0,0,0-1,8,2,0,0,0-2,8,2,0,0,0-3,8,1,0,0,0-4,8,5,0,0,0";
	public const string BAI_36 = "5,1|0,7,3,0,2,1-1,7,1,1,0,0-2,7,5,0,0,0-3,7,4,0,0,0-4,7,1,0,2,1-0,8,6,0,0,0-1,8,2,0,0,0-2,8,3,0,0,0-3,8,4,0,0,0-4,8,5,0,0,0";
	public const string BAI_37 = "5,1|0,7,1,0,2,1-3,7,6,0,2,1";
	public const string BAI_38 = "5,1|0,6,2,1,2,1-3,7,3,0,2,1";
	public const string BAI_39 = "5,1|1,6,6,0,2,1-3,6,5,0,2,1";
	public const string BAI_40 = "5,1|1,8,6,0,0,1-4,8,3,2,1,1-4,6,1,1,2,1";
	public const string BAI_41 = "5,1|0,8,1,0,0,1-2,6,0,1,2,1-4,8,5,0,2,1";
	public const string BAI_42 = "5,1|2,5,6,1,2,1-2,6,6,1,2,1";
	public const string BAI_43 = "5,1|2,7,6,1,2,1-4,6,4,1,2,1-0,5,2,3,1,1";
	public const string BAI_44 = "5,1|3,5,2,1,2,1-4,7,6,0,2,1-3,8,4,2,0,1";
	public const string BAI_45 = "5,1|1,5,5,1,2,1-4,6,3,0,2,1-3,8,2,2,0,1";
	/// <summary>
	/// This string ends with '-', so splitting leaves a final empty chunk. The six-field check
	/// drops that chunk, leaving fifteen records.
	/// </summary>
	public const string BAI_46 = "8,0|4,5,1,1,0,0-0,6,1,1,0,1-1,6,4,0,0,0-2,6,3,1,0,0-3,6,0,0,2,1-4,6,6,0,0,0-0,7,2,0,0,0-1,7,3,1,0,0-2,7,3,0,0,0-3,7,1,0,1,0-4,7,6,0,1,0-0,8,2,1,0,0-1,8,4,0,0,0-2,8,4,0,0,0-4,8,3,1,0,0-";
	public const string BAI_47 = "6,0|0,5,2,2,0,0-1,5,6,1,0,1-2,5,1,1,0,0-3,5,2,2,0,0-4,5,6,0,0,0-0,6,3,1,0,0-1,6,4,0,0,0-2,6,1,1,2,1-3,6,1,0,0,0-4,6,3,1,0,0-0,7,2,2,0,0-1,7,2,3,0,0-2,7,2,1,0,0-3,7,3,2,0,0-4,7,1,1,0,0-0,8,3,1,0,0-1,8,3,2,0,1-2,8,3,3,0,0-3,8,5,0,0,0-4,8,1,1,0,0";
	public const string BAI_48 = "8,0|0,4,1,0,0,0-1,4,3,0,0,0-2,4,2,2,0,0-3,4,2,3,0,0-4,4,6,1,0,0-0,5,3,3,2,1-1,5,4,0,0,0-2,5,3,2,0,0-3,5,3,2,0,0-4,5,2,3,0,1-0,6,2,0,0,0-1,6,5,0,0,0-2,6,4,0,2,1-3,6,1,0,0,0-4,6,5,0,0,0-0,7,2,2,0,0-1,7,2,1,0,0-2,7,2,0,0,0-3,7,3,3,0,0-4,7,4,0,0,0-0,8,6,0,0,0-1,8,3,2,0,0-2,8,5,0,0,0-3,8,2,0,0,0-4,8,1,1,0,0";
	public const string BAI_49 = "8,0|0,4,4,0,0,0-1,4,2,2,0,0-2,4,6,0,0,0-3,4,2,1,0,0-4,4,6,1,0,0-0,5,2,2,0,1-1,5,2,3,0,0-2,5,3,3,1,0-3,5,1,1,0,0-4,5,2,3,0,0-0,6,3,1,1,0-1,6,2,2,0,0-2,6,1,0,0,0-3,6,1,0,0,1-4,6,3,1,2,0-0,7,2,2,0,0-1,7,2,0,1,0-2,7,3,0,2,1-3,7,1,1,0,0-4,7,2,3,0,0-0,8,6,1,0,0-1,8,4,0,0,0-2,8,2,3,0,0-3,8,3,0,0,0-4,8,2,3,0,0";
	public const string BAI_50 = "8,0|0,4,2,2,0,0-1,4,2,1,0,0-2,4,5,0,0,0-3,4,2,2,0,0-4,4,6,0,0,0-0,5,2,1,0,0-1,5,3,1,2,1-2,5,1,2,0,0-3,5,3,3,0,0-4,5,3,2,0,0-0,6,4,0,0,0-1,6,2,3,0,0-2,6,2,2,0,0-3,6,3,0,0,0-4,6,2,3,0,0-0,7,3,0,0,0-1,7,2,2,0,0-2,7,3,2,1,0-3,7,2,3,1,0-4,7,2,0,0,1-0,8,2,0,0,1-1,8,2,0,0,0-2,8,1,0,0,0-3,8,5,0,0,0-4,8,4,0,0,0";
	public const string BAI_51 = "5,2|2,5,6,1,0,0-3,5,1,2,1,0-4,5,2,2,0,0-0,6,2,2,0,0-1,6,1,1,1,0-2,6,3,0,2,1-4,6,1,0,0,0-0,7,3,3,0,0-2,7,1,1,0,0-4,7,3,0,2,1-0,8,5,0,0,1-2,8,6,1,0,0-3,8,2,0,0,0";
	public const string BAI_52 = "5,2|3,5,4,0,1,0-0,6,6,0,0,0-1,6,3,1,0,0-2,6,4,0,0,1-4,6,2,1,0,0-0,7,1,1,0,0-1,7,2,3,0,0-2,7,1,0,0,0-3,7,5,0,0,0-4,7,3,0,2,1-0,8,3,3,0,0-1,8,1,1,0,1-2,8,2,3,0,0-3,8,6,1,0,0-4,8,2,2,0,0";
	public const string BAI_53 = "5,2|0,5,5,0,0,0-4,5,1,1,2,0-0,6,2,3,1,0-1,6,3,1,0,0-2,6,4,0,0,1-4,6,2,1,1,0-0,7,1,0,0,0-1,7,2,3,0,0-2,7,3,0,0,0-3,7,5,0,0,0-4,7,3,1,2,1-0,8,3,0,0,0-1,8,1,1,0,1-2,8,2,2,0,0-3,8,6,0,0,0-4,8,2,0,0,0";
	public const string BAI_54 = "5,2|0,5,5,0,0,0-1,5,3,2,2,1-2,5,1,1,0,0-3,5,2,0,0,0-4,5,2,3,0,0-0,6,1,0,3,1-1,6,2,3,0,0-2,6,6,0,3,0-3,6,3,1,0,0-4,6,2,3,1,0-0,7,3,2,0,0-1,7,3,0,0,0-2,7,1,1,1,0-3,7,2,2,0,0-4,7,6,0,3,1-0,8,4,0,0,0-1,8,4,0,0,0-3,8,2,0,0,0-4,8,1,0,0,0";
	public const string BAI_55 = "8,0|0,4,2,0,0,0-2,4,2,0,0,0-4,4,2,3,0,0-0,5,2,1,0,0-1,5,4,1,0,0-2,5,3,1,0,0-3,5,1,1,1,1-4,5,1,1,0,0-0,6,2,3,0,0-1,6,1,0,0,0-2,6,2,3,0,0-4,6,5,0,0,0-0,7,1,0,0,0-1,7,2,1,3,0-2,7,4,0,2,1-3,7,2,2,0,0-4,7,1,1,0,0-0,8,2,3,0,0-1,8,3,2,0,0-2,8,3,0,2,0-3,8,3,0,0,0-4,8,2,0,3,1";
	public const string BAI_56 = "5,2|0,7,2,1,0,0-1,7,4,0,0,0-2,7,4,0,4,1-0,8,3,0,0,0-1,8,2,0,0,0-2,8,2,3,0,0-3,8,1,0,0,0-4,8,5,0,0,0";
	public const string BAI_57 = "5,1|0,7,5,1,4,1-1,7,3,0,0,0-2,7,1,0,3,0-0,8,2,0,0,1-1,8,4,0,0,0-2,8,2,3,3,0";
	public const string BAI_58 = "5,1|0,6,1,0,3,1-4,8,2,3,4,1";
	public const string BAI_59 = "5,1|0,6,2,2,3,1-4,7,1,1,4,1-1,8,2,0,0,1";
	public const string BAI_60 = "5,1|3,5,1,1,0,0-3,6,2,2,3,1-0,7,4,0,4,1-4,8,3,3,0,1";
	public const string BAI_61 = "5,1|3,2,4,0,0,1-2,3,1,0,3,1";
	public const string BAI_62 = "5,1|4,1,6,0,0,1-2,2,1,1,3,0-1,4,2,2,3,1";
	public const string BAI_63 = "5,1|2,3,4,0,0,0-0,2,1,0,3,1-3,8,1,1,0,1-4,8,6,0,4,1";
	public const string BAI_64 = "5,2|0,7,4,0,4,1-1,7,2,1,0,0-2,7,3,2,0,0-3,7,1,0,0,0-4,7,2,0,4,1-0,8,2,1,0,0-1,8,3,2,0,0-2,8,2,3,0,0-3,8,5,0,0,0-4,8,2,0,0,0-1,5,1,2,3,1";
	public const string BAI_65 = "5,2|0,5,1,1,0,0-1,5,2,2,0,0-2,5,2,0,0,0-3,5,1,1,0,0-4,5,2,0,4,0-0,6,2,2,4,1-1,6,3,0,0,0-2,6,5,0,1,0-3,6,2,1,0,0-4,6,4,0,0,0-0,7,6,1,0,0-1,7,2,3,0,0-2,7,1,0,0,0-3,7,1,1,0,0-4,7,2,0,0,0-0,8,2,2,0,0-1,8,1,1,0,0-2,8,3,1,4,1-3,8,2,0,4,0-4,8,1,0,0,0-0,4,1,1,3,1";
	public const string BAI_66 = "5,2|2,4,2,2,3,1-0,5,2,2,2,0-1,5,3,2,0,0-2,5,1,5,0,0-3,5,3,0,4,0-4,5,1,1,0,0-0,6,6,1,0,0-1,6,3,3,2,0-2,6,2,2,0,0-3,6,5,0,0,0-4,6,2,1,0,0-0,7,1,0,0,0-1,7,2,1,4,1-2,7,6,1,0,0-3,7,2,1,0,0-4,7,1,0,2,1-0,8,2,3,0,0-1,8,2,2,0,0-2,8,2,0,0,0-3,8,1,1,0,0-4,8,2,0,0,0";
	
	
	#region loadMap
	/// <summary>
	/// Parses a record list such as "0,8,2,0,0,1-0,7,3,3,0,1" into two ThongTinOngNuoc objects, in
	/// string order. When no chunk has six fields it returns an empty list, not null. A null strMap
	/// throws on Split.
	/// </summary>
	public static List<ThongTinOngNuoc> loadMap(String strMap)
	{
		
		string[] arrong=strMap.Split('-');
		string[] infoong;
		ThongTinOngNuoc thongtin;
		List<ThongTinOngNuoc> result=new List<ThongTinOngNuoc>();
		// Makes one pass per '-' chunk. Records keep their string order in the result, so any
		// caller that walks the list creates the pieces in that order.
		for(int i=0;i<arrong.Length;i++)
		{
			// Fields are not trimmed here. int.Parse accepts leading and trailing spaces and a
			// sign, but throws FormatException on any other non-numeric text, which aborts the
			// whole load.
			infoong=arrong[i].Split(',');  
			// Chunks with fewer than six fields are skipped without notice, including the empty
			// chunk left by a trailing or doubled '-'. Fields past the sixth are ignored.
			if(infoong.Length>=6)
			{			
				// Fields are passed by position, so the field order inside a record must match the
				// ThongTinOngNuoc constructor's parameter order.
				thongtin=new ThongTinOngNuoc(int.Parse(infoong[0]), int.Parse(infoong[1]), int.Parse(infoong[2]), int.Parse(infoong[3]), int.Parse(infoong[4]), int.Parse(infoong[5]));
				result.Add(thongtin);
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the whole level string, header included, for level numbers 0 to 66. A newly added
	/// BAI_ constant also needs its own case here, or no level number reaches it.
	/// </summary>
	public static String getBai(int iBai){
        switch (iBai)
        {
            case 0:
                return BAI_0;
            case 1:
                return BAI_1;
            case 2:
                return BAI_2;
            case 3:
                return BAI_3;
            case 4:
                return BAI_4;
            case 5:
                return BAI_5;
            case 6:
                return BAI_6;
            case 7:
                return BAI_7;
            case 8:
                return BAI_8;
            case 9:
                return BAI_9;
            case 10:
                return BAI_10;
            case 11:
                return BAI_11;
            case 12:
                return BAI_12;
            case 13:
                return BAI_13;
            case 14:
                return BAI_14;
            case 15:
                return BAI_15;
            case 16:
                return BAI_16;
            case 17:
                return BAI_17;
            case 18:
                return BAI_18;
            case 19:
                return BAI_19;
            case 20:
                return BAI_20;
            case 21:
                return BAI_21;
            case 22:
                return BAI_22;
            case 23:
                return BAI_23;
            case 24:
                return BAI_24;
            case 25:
                return BAI_25;
            case 26:
                return BAI_26;
            case 27:
                return BAI_27;
            case 28:
                return BAI_28;
            case 29:
                return BAI_29;
            case 30:
                return BAI_30;
            case 31:
                return BAI_31;
            case 32:
                return BAI_32;
            case 33:
                return BAI_33;
            case 34:
                return BAI_34;
            case 35:
                return BAI_35;
            case 36:
                return BAI_36;
            case 37:
                return BAI_37;
            case 38:
                return BAI_38;
            case 39:
                return BAI_39;
            case 40:
                return BAI_40;
            case 41:
                return BAI_41;
            case 42:
                return BAI_42;
            case 43:
                return BAI_43;
            case 44:
                return BAI_44;
            case 45:
                return BAI_45;
            case 46:
                return BAI_46;
            case 47:
                return BAI_47;
            case 48:
                return BAI_48;
            case 49:
                return BAI_49;
            case 50:
                return BAI_50;
            case 51:
                return BAI_51;
            case 52:
                return BAI_52;
            case 53:
                return BAI_53;
            case 54:
                return BAI_54;
            case 55:
                return BAI_55;
            case 56:
                return BAI_56;
            case 57:
                return BAI_57;
            case 58:
                return BAI_58;
            case 59:
                return BAI_59;
            case 60:
                return BAI_60;
            case 61:
                return BAI_61;
            case 62:
                return BAI_62;
            case 63:
                return BAI_63;
            case 64:
                return BAI_64;
            case 65:
                return BAI_65;
            case 66:
                return BAI_66;
            // Negative numbers and numbers above 66 return BAI_0 instead of failing, so the result
            // alone cannot tell an unknown level apart from level 0.
            default:
                return BAI_0;
        }
	}
	#endregion
}
