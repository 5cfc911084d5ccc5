/*
 * Defines item records whose numeric stats are held as ObscuredInt values from the CodeStage
 * anti-cheat package, while Name and Description stay plain strings. The base class only stores
 * values. Each subclass fills every field with fixed constants in its constructor, so a new
 * instance is a ready-made record and nothing here computes these numbers. The table in the block
 * comment lists its rows in the same column order the constructors assign: Name, Description,
 * BianHao, LV, CostXYC, JieJi, QuanZhong.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


/*
 * 
圣器------------------------------------------

冰霜圣剑	内核镶嵌一部分永恒冰凌的冰之圣剑。	3	1	230	2	20
冰之匕首	带有冰霜力量的匕首。	13	1	120	1	33
大魔法帽	据说曾是大法师的帽子，但大法师否认了这一点。	5	1	270	2	20
丰收之叶	能带来丰收的神奇叶子。	4	1	270	2	20
 */

public class BaseShengQiClass{
	
	string _Name;
	string _Description;
	/// <summary>
	/// Each ObscuredInt field is exposed through an int property, so reads and writes go through
	/// that type's implicit conversions to and from int.
	/// </summary>
	ObscuredInt _BianHao;
	ObscuredInt _LV;
	ObscuredInt _CostXYC;
	ObscuredInt _JieJi;
	ObscuredInt _QuanZhong;
	
	public string Name {
		get {
			return _Name;
		}
		set {
			_Name = value;
		}
	}

	public string Description {
		get {
			return _Description;
		}
		set {
			_Description = value;
		}
	}

	public int BianHao {
		get {
			return _BianHao;
		}
		set {
			_BianHao = value;
		}
	}
	public int LV {
		get {
			return _LV;
		}
		set {
			_LV = value;
		}
	}

	public int CostXYC {
		get {
			return _CostXYC;
		}
		set {
			_CostXYC = value;
		}
	}

	public int JieJi {
		get {
			return _JieJi;
		}
		set {
			_JieJi = value;
		}
	}

	public int QuanZhong {
		get {
			return _QuanZhong;
		}
		set {
			_QuanZhong = value;
		}
	}

	
}



/// <summary>
/// The constructor assigns all seven properties, so each record's values are fixed at creation and
/// match its row in the comment table.
/// </summary>
public class shengQi_BingShuangShengJian_Class : BaseShengQiClass
{	
	public shengQi_BingShuangShengJian_Class()
	{		
		Name = "冰霜圣剑";
		
		Description = "内核镶嵌一部分永恒冰凌的冰之圣剑。";
		
		BianHao = 3;
		
		LV = 1;

		CostXYC = 230;
		
		JieJi = 2;
		
		QuanZhong = 20;		
	}
}


public class shengQi_BingZhiBiShou_Class : BaseShengQiClass
{	
	public shengQi_BingZhiBiShou_Class()
	{		
		Name = "冰之匕首";
		
		Description = "带有冰霜力量的匕首。";
		
		BianHao = 13;
		
		LV = 1;
		
		CostXYC = 120;
		
		JieJi = 1;
		
		QuanZhong = 33;		
	}
}

public class shengQi_DaMoFaMao_Class : BaseShengQiClass
{	
	public shengQi_DaMoFaMao_Class()
	{		
		Name = "大魔法帽";
		
		Description = "据说曾是大法师的帽子，但大法师否认了这一点。";
		
		BianHao = 5;
		
		LV = 1;
		
		CostXYC = 270;
		
		JieJi = 2;
		
		QuanZhong = 20;		
	}
}

public class shengQi_FengShouZhiYe_Class : BaseShengQiClass
{	
	public shengQi_FengShouZhiYe_Class()
	{		
		Name = "丰收之叶";
		
		Description = "能带来丰收的神奇叶子。";
		
		BianHao = 4;
		
		LV = 1;
		
		CostXYC = 270;
		
		JieJi = 2;
		
		QuanZhong = 20;		
	}
}

public class shengQi_GangLianQuanTao_Class : BaseShengQiClass
{	
	public shengQi_GangLianQuanTao_Class()
	{		
		Name = "钢炼拳套";
		
		Description = "由大锻造师艾克参照钢铁巨像的巨拳制造而成。";
		
		BianHao = 9;
		
		LV = 1;
		
		CostXYC = 310;
		
		JieJi = 3;
		
		QuanZhong = 15;		
	}
}

public class shengQi_GuangZhiBiShou_Class : BaseShengQiClass
{	
	public shengQi_GuangZhiBiShou_Class()
	{		
		Name = "光之匕首";
		
		Description = "带有圣光力量的匕首。";
		
		BianHao = 10;
		
		LV = 1;
		
		CostXYC = 180;
		
		JieJi = 1;
		
		QuanZhong = 33;		
	}
}
