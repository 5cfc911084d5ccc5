/*
 * Holds one mercenary's stats and costs, filled in by each soldier subclass's constructor. Each
 * numeric or bool property wraps a private Obscured value and converts implicitly on every get and
 * set, so callers see plain int, long, double or bool. Name, Description and the skills are plain
 * references.
 */
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 所有雇佣兵的基类；数值存放在防作弊的Obscured类型里，对外是普通的int、long、double、bool。
/// </summary>
public class BaseSoldierClass
{
	private string _Name;
	public string Name{
		get{return _Name;}
		set{_Name = value;}
	}
	
	private string _Description;
	public string Description{
		get{return _Description;}
		set{_Description = value;}
	}
	
	private ObscuredInt _LV;
	public int LV{
		get{return _LV;}
		set{_LV = value;}
	}
	
	private ObscuredInt _AddATK_LV;
	public int AddATK_LV{
		get{return _AddATK_LV;}
		set{_AddATK_LV = value;}
	}
	
	private ObscuredInt _costAttCD_LV;
	public int costAttCD_LV{
		get{return _costAttCD_LV;}
		set{_costAttCD_LV = value;}
	}
	
	private ObscuredLong _ATK;
	public long ATK{
		get{return _ATK;}
		set{_ATK = value;}
	}
	
	private ObscuredLong _AddHowATK;
	public long AddHowATK{
		get{return _AddHowATK;}
		set{_AddHowATK = value;}
	}
	
	private ObscuredDouble _AttCD;
	public double AttCD{
		get{return _AttCD;}
		set{_AttCD = value;}
	}
	
	private ObscuredLong _costGold_GuYong;
	public long costGold_GuYong{
		get{return _costGold_GuYong;}
		set{_costGold_GuYong = value;}
	}
	
	private ObscuredLong _costGold_AddATK;
	public long costGold_AddATK{
		get{return _costGold_AddATK;}
		set{_costGold_AddATK = value;}
	}
	
	private ObscuredLong _costGold_costAttCD;
	public long costGold_costAttCD{
		get{return _costGold_costAttCD;}
		set{_costGold_costAttCD = value;}
	}
	
	/// <summary>
	/// Subclasses set values from 0 to 6. The soldiers given 6 also have a resource hiring cost of
	/// 0.
	/// </summary>
	private ObscuredInt _ziYuan;
	public int ziYuan{
		get{return _ziYuan;}
		set{_ziYuan = value;}
	}
	
	private ObscuredLong _costZiYuan_GuYong;
	public long costZiYuan_GuYong{
		get{return _costZiYuan_GuYong;}
		set{_costZiYuan_GuYong = value;}
	}
	
	private ObscuredLong _costZiYuan_AddATK;
	public long costZiYuan_AddATK{
		get{return _costZiYuan_AddATK;}
		set{_costZiYuan_AddATK = value;}
	}
	
	private ObscuredLong _costZiYuan_costAttCD;
	public long costZiYuan_costAttCD{
		get{return _costZiYuan_costAttCD;}
		set{_costZiYuan_costAttCD = value;}
	}
	
	private ObscuredBool _isBeGuYong;
	public bool isBeGuYong{
		get{return _isBeGuYong;}
		set{_isBeGuYong = value;}
	}
	
	/// <summary>
	/// TeXing is a single skill held apart from the Skills array.
	/// </summary>
	private BaseSkillClass _TeXing;
	public BaseSkillClass TeXing{
		get{return _TeXing;}
		set{_TeXing = value;}
	}
	
	private ObscuredInt _QuanZhong;
	public int QuanZhong{
		get{return _QuanZhong;}
		set{_QuanZhong = value;}
	}
	
	//技能：0~2为自带技能，3为进化获得的技能
	private BaseSkillClass[] _Skills = new BaseSkillClass[4];
	public BaseSkillClass[] Skills{
		get{return _Skills;}
	}
}
