/*
 * Applies soldier skills to static game state. BaseSkillClass holds a skill's name, description,
 * unlock level and HaveFaDong flag, with the last two kept in ObscuredInt and ObscuredBool. Each
 * Skill_*_Class sets these in its constructor and exposes static SkillEffect methods that take the
 * soldier and its index in C_Date.Soldiers. Most effects act at once on C_Date resources, ATK_u,
 * AttCD or gold, then report through C_Client.show_SkillTxt. Some register a name in
 * C_Date.commonSkills, and the matching SkillEffect_commonSkill then runs for other soldiers'
 * events. Timed skills reschedule themselves through Timer.Wait, so each SkillEffect call starts
 * one more independent chain.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The properties store and return values unchanged; UnlockLV and HaveFaDong convert through the
/// obscured types' implicit int and bool conversions.
/// </summary>
public class BaseSkillClass
{
	private string _SkillName;
	public string SkillName{
		get{return _SkillName;}
		set{_SkillName = value;}
	}
	
	private string _SkillDescription;
	public string SkillDescription{
		get{return _SkillDescription;}
		set{_SkillDescription = value;}
	}
	
	/// <summary>
	/// The shown SkillEffect methods never read this value. Their level gates repeat it as a
	/// literal (for example who.LV==50 beside UnlockLV = 50), so a change here needs the matching
	/// literal changed as well.
	/// </summary>
	private ObscuredInt _UnlockLV;
	public int UnlockLV{
		get{return _UnlockLV;}
		set{_UnlockLV = value;}
	}
	
	private ObscuredBool _HaveFaDong;
	public bool HaveFaDong{
		get{return _HaveFaDong;}
		set{_HaveFaDong = value;}
	}
}

//1技能-饱腹
public class Skill_BaoFu_Class : BaseSkillClass
{
	public Skill_BaoFu_Class(){
		SkillName = "饱腹";
		SkillDescription = "赤恶鬼将吃下的面包等额转化成攻击力。吃饱了，就有力气。";
		UnlockLV = 20;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Adds the smaller of current bread and LV*10 to the soldier at where. At LV 7 the cap is
		// 70: with 45 bread it adds 45, with 200 bread it adds 70. Bread is read here but not
		// deducted.
		if(C_Date.ZiYuans[(int)ZiYuanTypes.bread]<who.LV*10)
			C_pan_Soldier.public_addATK(where,C_Date.ZiYuans[(int)ZiYuanTypes.bread]);
		else
			C_pan_Soldier.public_addATK(where,who.LV*10);
		// Repeats the same comparison so that the text shows the same amount that was added.
		if(C_Date.ZiYuans[(int)ZiYuanTypes.bread]<who.LV*10)
			C_Client.show_SkillTxt(where,"饱腹:攻击力+"+C_Date.ZiYuans[(int)ZiYuanTypes.bread].ToString());
		else
			C_Client.show_SkillTxt(where,"饱腹:攻击力+"+(who.LV*10).ToString());
	}
}

//二阶段技能-八岐
public class Skill_BaQi_Class : BaseSkillClass
{
	public Skill_BaQi_Class(){
		SkillName = "八岐";
		SkillDescription = "每60秒，发动一次8连攻击。";
		UnlockLV = 0;
	}
	
	//技能等级升级，就执行一次技能。BOSS击败不会清除。
	public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill){
		// Each firing runs the eight-hit burst and schedules the next one 60 seconds later. With
		// ifNewSkill false the chain never stops. With true it continues only while who.Skills[3]
		// is named 八岐, so putting another skill in slot 3 ends it at the next firing; that path
		// needs Skills to have at least four entries.
		Timer.Wait(60f, () => 
			{
				if(!ifNewSkill)
				{
					BaQi(who, where, 8);
					SkillEffect(who, where, false);
				}
				else
				{
					//新技能的使用
					if(who.Skills[3].SkillName=="八岐")
					{
						BaQi(who, where, 8);
						SkillEffect(who, where, true);
					}
				}
			}
		);
	}
	
	//每0.1秒来一次，攻击次数足够就退出，释放完毕就退出
	private static void BaQi(BaseSoldierClass who, int where, int how){
		// Recursion through the timer: starting with how=8 it attacks and shows 8, then 7, and so
		// on down to 1. That is eight attacks 0.1 seconds apart, ending 0.7 seconds after the
		// first, and the decrement after the text is why the count shown starts at 8.
		C_Server.oneAttack(where);
		C_Client.show_SkillTxt(where,"八岐攻击 "+how.ToString());
		how--;
		if(how>0){
			Timer.Wait(0.1f, () => 
				{BaQi(who, where, how);}
			);
		}
	}
}

//技能-冰封世界
public class Skill_BingFengShiJie_Class : BaseSkillClass
{
	public Skill_BingFengShiJie_Class(){
		SkillName = "冰封世界";
		SkillDescription = "当前所有士兵的攻击间隔-0.5秒。";
		UnlockLV = 50;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//生效方式
		if(who.LV==50)
		{
			for(int i=0;i<C_Date.Soldiers.Count;i++)
			{
				// Runs only at exactly level 50, so it fires once, when that level is reached.
				// Each interval drops by 0.5 but never below 0.02: an interval of 1.2 becomes 0.7,
				// while 0.3 would give -0.2 and is set to 0.02. Each soldier's display is
				// refreshed after its change.
				if(C_Date.Soldiers[i].AttCD-0.5<0.02)
				{
					C_Date.Soldiers[i].AttCD=0.02;
					C_Date.Soldiers[i].AttCD=theFourLittleNum(C_Date.Soldiers[i].AttCD);
				}else
				{
					C_Date.Soldiers[i].AttCD-=0.5;
					C_Date.Soldiers[i].AttCD=theFourLittleNum(C_Date.Soldiers[i].AttCD);
				}
				C_pan_Soldier.showSoldierDate(i);
			}
			C_Client.show_SkillTxt(where,"冰封世界:所有士兵的攻击间隔-0.5秒!");
		}
	}
	
	//只保留4位小数
	private static double theFourLittleNum(double anum){
		// Rounds to 4 decimals (1.23456 becomes 1.2346), so an interval just below its 4-decimal value keeps it.
		return (int)(anum*10000+0.5)*0.0001;
	}
}

//技能-冰魂附力
public class Skill_BingHunFuLi_Class : BaseSkillClass
{
	public Skill_BingHunFuLi_Class(){
		SkillName = "冰魂附力";
		SkillDescription = "每当有新生冰霜时，冰魂可以吸收其中的力量。冰霜之屋生产冰霜时，小人冰魂使获得(<color=#9400D3>生产量*2</color>)点攻击力。";
		UnlockLV = 25;
	}
	
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Only registers the name at exactly level 25. The effect itself comes from
		// SkillEffect_commonSkill, which is called with each production event.
		if(who.LV==25)
		{
			//生效方式
			C_Date.commonSkills.Add("冰魂附力");
		}
	}
	
	//技能的公共部分效果
	public static void SkillEffect_commonSkill(int whichZiYuan,long how){
		if(whichZiYuan==(int)ZiYuanTypes.ice)
		{
			// Only ice production counts. The gain is twice the amount produced, so 15 ice gives
			// +30, and it goes only to the first soldier named 小人冰魂使. With no such soldier nothing
			// happens.
			for(int i=0;i<C_Date.Soldiers.Count;i++)
			{
				if(C_Date.Soldiers[i].Name=="小人冰魂使")
				{
					long addAtk = how*2;
					C_pan_Soldier.public_addATK(i,addAtk);
					C_Client.show_SkillTxt(i,"冰魂附力:攻击力+"+addAtk.ToString());
					break;
				}
			}
		}
	}
}

//技能-冰女
public class Skill_BingNv_Class : BaseSkillClass
{
	public Skill_BingNv_Class(){
		SkillName = "冰女";
		SkillDescription = "冰女拥有纯粹特质，升级时不需要金币。同时，每次攻击后，获得1冰霜。";
		UnlockLV = 0;
	}
	public static void SkillEffect(BaseSoldierClass who, int where){
		//技能效果
		C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.ice,1);
		C_Client.show_SkillTxt(where,"冰女:+1冰霜");
	}
}

//技能-冰摄
public class Skill_BingShe_Class : BaseSkillClass
{
	public Skill_BingShe_Class(){
		SkillName = "冰摄";
		SkillDescription = "冰之女儿每次攻击后，获得(<color=#9400D3>1+等级/12</color>)攻击力。";
		UnlockLV = 0;
	}
	public static void SkillEffect(BaseSoldierClass who, int where){
		//技能效果
		int addATK = 1 + (who.LV/12);
		
		// Integer division: LV 11 gives 1+0=1 and LV 25 gives 1+2=3.
		C_pan_Soldier.public_addATK(where,addATK);
		C_Client.show_SkillTxt(where,"冰摄:攻击力+"+addATK.ToString());
	}
}

//术-惩戒
public class Skill_ChengJie_Class : BaseSkillClass
{
	public Skill_ChengJie_Class(){
		SkillName = "惩戒";
		SkillDescription = "每当一个士兵攻击时，惩戒天使都有4%概率发动惩戒，对BOSS造成(<color=#9400D3>该士兵攻击力</color>)点伤害。";
		UnlockLV = 35;
	}
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Registers at exactly level 35. The handler below then runs for any soldier's attack.
		if(who.LV==35)
		{
			//生效方式
			//删除等级降低时，永远都删除不了技能。
			C_Date.commonSkills.Add("惩戒");
		}
	}
	
	//技能的公共部分效果
	public static void SkillEffect_commonSkill(BaseSoldierClass who, int where){
		//触发概率，1~100取数。
		if(Random.Range(1,101)<=4)
		{
			// The roll uses Random.Range(1,101), which is 1 to 100 with the upper bound excluded,
			// so this is a 4% chance. The damage is the attacking soldier's ATK, not the angel's.
			// The text appears on the first 惩戒天使; if none exists, the damage is still dealt but
			// nothing is shown.
			long damage = who.ATK;
			C_Client.change_Both(damage);
			
			for(int i=0;i<C_Date.Soldiers.Count;i++)
			{
				if(C_Date.Soldiers[i].Name=="惩戒天使")
				{
					C_Client.show_SkillTxt(i,"惩戒:<color=#ff0000>"+damage.ToString()+"</color>");
					break;
				}
			}
		}
	}
}

//技能-成长I
public class Skill_ChengZhangOne_Class : BaseSkillClass
{
	public Skill_ChengZhangOne_Class(){
		SkillName = "成长I";
		SkillDescription = "攻击力等级每升1级，点击伤害增加。（等级每15级，增加量增加）";
		UnlockLV = 0;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		// The gain is 1+2*(LV/15)^2 with integer division: LV 14 gives 1, LV 15 gives 3, LV 30
		// gives 9, LV 45 gives 19. The sum is checked as a long against int.MaxValue; if it would
		// reach that, ATK_u is pinned at 2147483646 instead of being added to.
		if((C_Date.ATK_u + (long)(1+ (who.LV/15)*(who.LV/15)*2 ))< int.MaxValue)
		{ 
			C_Client.show_SkillTxt(where,"成长I:点击伤害+"+(1+ (who.LV/15)*(who.LV/15)*2 ).ToString());
			C_Date.ATK_u += 1+ (who.LV/15)*(who.LV/15)*2 ;
		}
		else
		{
			C_Date.ATK_u = 2147483646;
			C_Client.show_SkillTxt(where,"点击伤害不能再高了!");
		}
	}
}

//技能-成长II
public class Skill_ChengZhangTwo_Class : BaseSkillClass
{
	public Skill_ChengZhangTwo_Class(){
		SkillName = "成长II";
		SkillDescription = "每次攻击时，有0.5%概率使点击伤害+1（每10级攻击间隔等级，使加成量+1）。";
		UnlockLV = 30;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//0.5%概率使点击伤害+1（每10级攻击间隔等级，使加成量+1）
		if(who.LV>=30 && Random.Range(1,1001)<=5)
		{
			// Random.Range(1,1001) gives 1 to 1000, so ≤5 is a 0.5% chance, and only from level
			// 30. The gain depends on the attack-interval level: costAttCD_LV 25 gives 25/10+1=3.
			// It uses the same int.MaxValue clamp as 成长I.
			int AddATK_u =  who.costAttCD_LV/10 +1;
			if((C_Date.ATK_u + (long)(AddATK_u))< int.MaxValue)
			{ 
				C_Client.show_SkillTxt(where,"成长II:点击伤害+"+AddATK_u.ToString());
				C_Date.ATK_u += AddATK_u;
			}
			else
			{
				C_Date.ATK_u = 2147483646;
				C_Client.show_SkillTxt(where,"点击伤害不能再高了!");
			}
		}
	}
}

//技能-冲锋
public class Skill_ChongFeng_Class : BaseSkillClass
{	
	public Skill_ChongFeng_Class(){
		SkillName = "冲锋";
		SkillDescription = "攻击时附加额外(<color=#9400D3>4030/攻击间隔</color>)点伤害。";
		UnlockLV = 35;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		
		//技能效果
		long damage = (long)(4030 / who.AttCD);
		
		// The damage is 4030 divided by the interval, truncated. An interval of 2.0 gives 2015 and
		// 0.02 gives 201500. Unlike most damage skills here, it is not multiplied by Skill_CanShu.
		C_Client.change_Both(damage);
		C_Client.show_SkillTxt(where,"冲锋:<color=#ff0000>"+damage.ToString()+"</color>");
	}
}

//技能-传授经验
public class Skill_ChuanShouJingYan_Class : BaseSkillClass
{
	public Skill_ChuanShouJingYan_Class(){
		SkillName = "传授经验";
		SkillDescription = "初级士兵已变成战场老司机！不时地向别人传授经验！每过50秒，使一个随机其他士兵攻击力+(<color=#9400D3>初级士兵攻击力*30%</color>)。";
		UnlockLV = 150;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		
		// A 50-second chain with no stop condition. The gain is taken from who.ATK when the timer
		// fires, so ATK 1000 gives 300. Candidates are every soldier not named 初级士兵, which
		// excludes all soldiers of that name. If there are none, nothing is added, but the chain
		// still reschedules.
		Timer.Wait(50f, () => 
			{
				//技能效果
				long addATK = (long)(who.ATK*0.3);//转型后*0.3的数还是long
				List<int> allSoldiers = new List<int>();
				for(int i=0;i<C_Date.Soldiers.Count;i++)
				{
					if(C_Date.Soldiers[i].Name!= "初级士兵")
						allSoldiers.Add(i);
				}
				
				if(allSoldiers.Count>0)
				{
					int pick = Random.Range(0, allSoldiers.Count);
					int randomSoldier = allSoldiers[pick];
					
					C_pan_Soldier.public_addATK(randomSoldier,addATK);
					C_Client.show_SkillTxt(randomSoldier,"被传授经验:攻击力+"+addATK.ToString());
				}
				
				SkillEffect(who, where);
			}
		);
	}
}

//技能-传说之剑
public class Skill_ChuanShuoZhiJian_Class : BaseSkillClass
{
	public Skill_ChuanShuoZhiJian_Class(){
		SkillName = "传说之剑";
		SkillDescription = "攻击时1%概率挥出传说之剑，造成(<color=#9400D3>9999999999*等级</color>)点伤害。";
		UnlockLV = 50;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//触发概率，1~100取数。
		if(Random.Range(1,101)<=1)
		{
			//技能效果
			long damage = (long)(who.LV*9999999999 * C_Date.Skill_CanShu);
			
			// 9999999999 is a long literal, so LV times it stays in long: LV 50 gives 499999999950
			// before the Skill_CanShu factor. The 1 to 100 roll makes this a 1% chance.
			C_Client.change_Both(damage);
			C_Client.show_SkillTxt(where,"传说之剑！<color=#ff0000>"+damage.ToString()+"</color>");
		}
	}
}

//技能-聪慧
public class Skill_CongHui_Class : BaseSkillClass
{
	public Skill_CongHui_Class(){
		SkillName = "聪慧";
		SkillDescription = "所有士兵升级时，都可以得到鹿战士指导，额外获得攻击力。(<color=#9400D3>额外攻击力=鹿战士等级</color>)";
		UnlockLV = 15;
	}
	
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Registers at exactly level 15. The handler then runs when any soldier levels up and
		// gives that soldier the bonus.
		if(who.LV==15)
		{
			//生效方式
			C_Date.commonSkills.Add("聪慧");
		}
	}
	
	//技能的公共部分效果
	public static void SkillEffect_commonSkill(BaseSoldierClass who, int where){
		//技能效果
		int addATK=0;
		
		// Uses the level of the first 鹿战士 found. If there is none, addATK stays 0 and a +0 gain
		// and text are still applied.
		for(int i=0;i<C_Date.Soldiers.Count;i++)
		{
			if(C_Date.Soldiers[i].Name=="鹿战士")
			{
				addATK = C_Date.Soldiers[i].LV;
				break;
			}
		}
		
		C_pan_Soldier.public_addATK(where,addATK);
		C_Client.show_SkillTxt(where,"鹿战士的聪慧指导:攻击力+"+addATK.ToString());
	}
}

//技能-大魔爆
public class Skill_DaMoBao_Class : BaseSkillClass
{
	public Skill_DaMoBao_Class(){
		SkillName = "大魔爆";
		SkillDescription = "每60秒释放一次大魔爆，造成(<color=#9400D3>冰霜*2000+烈焰*2000+魔能*3000</color>)点伤害。";
		UnlockLV = 25;
	}
	
	//技能等级升级，就执行一次技能。BOSS击败不会清除。
	public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill){
		// Same self-rescheduling chain as 八岐, every 60 s; resources are read each time it fires.
		Timer.Wait(60f, () => 
			{
				if(!ifNewSkill)
				{
					//技能效果
					long damage = (long)( ((long)C_Date.ZiYuans[(int)ZiYuanTypes.ice]*2000+(long)C_Date.ZiYuans[(int)ZiYuanTypes.fire]*2000+(long)C_Date.ZiYuans[(int)ZiYuanTypes.magic]*3000) * C_Date.Skill_CanShu);

					// Each resource is cast to long before it is multiplied. For example, ice 10,
					// fire 5 and magic 2 give 20000+10000+6000=36000, then times Skill_CanShu.
					C_Client.change_Both(damage);
					C_Client.show_SkillTxt(where,"大魔爆:<color=#ff0000>"+damage.ToString()+"</color>");

					SkillEffect(who, where, false);
				}
				else
				{
					//新技能的使用
					if(who.Skills[3].SkillName=="大魔爆")
					{
						//技能效果
						long damage = (long)( ((long)C_Date.ZiYuans[(int)ZiYuanTypes.ice]*2000+(long)C_Date.ZiYuans[(int)ZiYuanTypes.fire]*2000+(long)C_Date.ZiYuans[(int)ZiYuanTypes.magic]*3000) * C_Date.Skill_CanShu);
						
						C_Client.change_Both(damage);
						C_Client.show_SkillTxt(where,"大魔爆:<color=#ff0000>"+damage.ToString()+"</color>");
						
						SkillEffect(who, where, true);
					}
				}
			}
		);
	}
}

//技能-钉头锤
public class Skill_DingTouChui_Class : BaseSkillClass
{
	public Skill_DingTouChui_Class(){
		SkillName = "钉头锤";
		SkillDescription = "每17秒，大力挥动一次钉头锤，造成等于(<color=#9400D3>攻击力</color>)的伤害。";
		UnlockLV = 23;
	}
	
	//技能等级升级，就执行一次技能。BOSS击败不会清除。
	public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill){
		// A 17-second chain with the same slot-3 stop rule as 八岐. Damage reads who.ATK at each
		// firing, so attack gained between firings raises the next hit.
		Timer.Wait(17f, () => 
			{
				if(!ifNewSkill)
				{
					//技能效果
					long damage = (long)(who.ATK * C_Date.Skill_CanShu);
					
					C_Client.change_Both(damage);
					C_Client.show_SkillTxt(where,"钉头锤:<color=#ff0000>"+damage.ToString()+"</color>");
					
					SkillEffect(who, where, false);
				}
				else
				{
					//新技能的使用
					if(who.Skills[3].SkillName=="钉头锤")
					{
						//技能效果
						long damage = (long)(who.ATK * C_Date.Skill_CanShu);
						
						C_Client.change_Both(damage);
						C_Client.show_SkillTxt(where,"钉头锤:<color=#ff0000>"+damage.ToString()+"</color>");
						
						SkillEffect(who, where, true);
					}
				}
			}
		);
	}
}

//技能-丰盛
public class Skill_FengSheng_Class : BaseSkillClass
{
	public Skill_FengSheng_Class(){
		SkillName = "丰盛";
		SkillDescription = "你所有资源的产量+(<color=#9400D3>20%</color>)。";
		UnlockLV = 30;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//技能效果
		C_Date.ZiYuan_CanShu += 0.2f;
		// The 0.2 is added to a shared multiplier with no level check, so each call stacks: two
		// calls give +0.4.
		C_Client.show_SkillTxt(where,"丰盛:资源产量+20%");
	}
}

//技能-丰收
public class Skill_FengShou_Class : BaseSkillClass
{
	public Skill_FengShou_Class(){
		SkillName = "丰收";
		SkillDescription = "资源产出时有15%概率获得2倍产量。";
		UnlockLV = 50;
	}
	
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Registers at exactly level 50. The handler receives every production event.
		if(who.LV==50)
		{
			//生效方式
			C_Date.commonSkills.Add("丰收");
		}
	}
	
	//技能的公共部分效果
	public static void SkillEffect_commonSkill(int whichZiYuan,long how){
		//技能效果,1~100取数。
		if(Random.Range(1,101)<=15)
		{
			//技能效果
			C_pan_ZiYuan.changeZiYuan(whichZiYuan,how);
			
			// The roll adds the same amount again, so a 40-bread yield becomes 80 in total, 15% of
			// the time. The text goes to the first 丰收天使, if one exists.
			for(int i=0;i<C_Date.Soldiers.Count;i++)
			{
				if(C_Date.Soldiers[i].Name=="丰收天使")
				{
					C_Client.show_SkillTxt(i,"丰收:"+returnTheZiYuanName(whichZiYuan)+"+"+how.ToString());
					break;
				}
			}
		}
	}
	//返回资源的中文名字
	private static string returnTheZiYuanName(int x){
		// Maps a resource index to its display name; an index matching none of the six cases
		// returns an empty name.
		string name = string.Empty;
		
		switch(x)
		{
			case (int)ZiYuanTypes.bread: name = "面包"; break;
			case (int)ZiYuanTypes.iron: name = "钢铁"; break;
			case (int)ZiYuanTypes.ice: name = "冰霜"; break;
			case (int)ZiYuanTypes.fire: name = "烈焰"; break;
			case (int)ZiYuanTypes.magic: name = "魔能"; break;
			case (int)ZiYuanTypes.holy: name = "神圣"; break;
		}
		return name;
	}
}

//技能-风之战士
public class Skill_FengZhiZhanShi_Class : BaseSkillClass
{
	/// <summary>
	/// Has only name, description and unlock level; no effect method is defined for it.
	/// </summary>
	public Skill_FengZhiZhanShi_Class(){
		SkillName = "风之战士";
		SkillDescription = "小人风战士是小人战士中的佼佼者，其攻击力和攻击速度比一般战士高。";
		UnlockLV = 0;
	}
}

//技能-光与暗
public class Skill_GuangYuAn_Class : BaseSkillClass
{
	public Skill_GuangYuAn_Class(){
		SkillName = "光与暗";
		SkillDescription = "攻击时7%概率附加(<color=#9400D3>魔能*1000</color>)或者(<color=#9400D3>神圣*1000</color>)点伤害。同时，攻击时7%概率产生(<color=#9400D3>等级*100魔能</color>)或者(<color=#9400D3>等级*100神圣</color>)。前身黑暗，后身光明。";
		UnlockLV = 5;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//技能效果
		
		//触发概率，1~100取数。
		if(Random.Range(1,101)<=7)
		{
			long damage;
			// Two independent 7% rolls, so both can happen on one attack. The damage branch picks
			// magic or holy with equal odds, times 1000. The resource branch grants LV*100 of one
			// of the two, so LV 12 gives 1200.
			if(Random.Range(0,2)==0)//0，1取数。
				damage = (long)C_Date.ZiYuans[(int)ZiYuanTypes.magic] * 1000;
			else
				damage = (long)C_Date.ZiYuans[(int)ZiYuanTypes.holy] * 1000;
			
			C_Client.change_Both(damage);
			C_Client.show_SkillTxt(where,"光与暗:<color=#ff0000>"+damage.ToString()+"</color>");
		}
		
		//触发概率，1~100取数。
		if(Random.Range(1,101)<=7)
		{
			int addZiYuan = who.LV * 100;
			if(Random.Range(0,2)==0)//0，1取数。
			{
				C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.magic,addZiYuan);
				C_Client.show_SkillTxt(where,"光与暗:魔能+"+addZiYuan.ToString());
			}
			else
			{
				C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.holy,addZiYuan);
				C_Client.show_SkillTxt(where,"光与暗:神圣+"+addZiYuan.ToString());
			}
		}
	}
}

//技能-过去重现
public class Skill_GuoQuChongXian_Class : BaseSkillClass
{
	public Skill_GuoQuChongXian_Class(){
		SkillName = "过去重现";
		SkillDescription = "过去的动作重现吧！所有士兵攻击后，都有4%概率再攻击一次。";
		UnlockLV = 0;
	}
	/// <summary>
	/// Unlike the other registering skills, this has no level check, so every call appends another
	/// 过去重现 entry. The handler's 4% roll makes the soldier at where attack once more through
	/// C_Server.oneAttack.
	/// </summary>
	public static void SkillEffect(BaseSoldierClass who, int where){
		//生效方式
		C_Date.commonSkills.Add("过去重现");
	}
	
	//技能的公共部分效果
	public static void SkillEffect_commonSkill(BaseSoldierClass who, int where){
		//技能效果,1~100取数。
		if(Random.Range(1,101)<=4)
		{
			//技能效果
			C_Server.oneAttack(where);
			C_Client.show_SkillTxt(where,"过去重现，再次攻击");
		}
	}
}

//技能-火焰迸发
public class Skill_HuoYanBengFa_Class : BaseSkillClass
{
	public Skill_HuoYanBengFa_Class(){
		SkillName = "火焰迸发";
		SkillDescription = "攻击时有25%概率产生(<color=#9400D3>攻击力等级*2</color>)点烈焰。";
		UnlockLV = 35;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//技能效果,1~100取数。
		if(Random.Range(1,101)<=25)
		{
			// Uses the attack-level counter AddATK_LV, not LV. An AddATK_LV of 40 yields 80 fire
			// on a 25% roll.
			int addZiYuan = who.AddATK_LV * 2;
			
			C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.fire,addZiYuan);
			C_Client.show_SkillTxt(where,"火焰迸发:烈焰+"+addZiYuan.ToString());
		}
	}
}

//技能-机动
public class Skill_JiDong_Class : BaseSkillClass
{
	public Skill_JiDong_Class(){
		SkillName = "机动";
		SkillDescription = "有30%概率造成额外20%伤害。";
		UnlockLV = 17;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		
		//触发概率，1~100取数。
		if(Random.Range(1,101)<=30)
		{
			//技能效果
			long damage = (long)(who.ATK * 0.2 * C_Date.Skill_CanShu);
			
			// With ATK 1000 and Skill_CanShu 1 this adds 200, truncated toward zero. The 30%
			// chance comes from the 1 to 100 roll.
			C_Client.change_Both(damage);
			C_Client.show_SkillTxt(where,"机动:<color=#ff0000>"+damage.ToString()+"</color>");
		}
	}
}

//技能-借势
public class Skill_JieShi_Class : BaseSkillClass
{
	public Skill_JieShi_Class(){
		SkillName = "借势";
		SkillDescription = "场上存在熔岩魔像时，烟雾战士的攻击有10%概率造成额外(<color=#9400D3>熔岩魔像攻击力</color>)点伤害。";
		UnlockLV = 25;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		//触发概率，1~100取数。
		if(Random.Range(1,101)<=10)
		{
			//技能效果
			long damage = 0;
			// Takes the ATK of the first 熔岩魔像 only. If none is present, or the scaled value
			// truncates to 0, the damage stays 0 and no hit or text happens.
			for(int i=0;i<C_Date.Soldiers.Count;i++)
			{
				if(C_Date.Soldiers[i].Name=="熔岩魔像")
				{
					damage = (long)(C_Date.Soldiers[i].ATK * C_Date.Skill_CanShu);
					break;
				}
			}
			if(damage>0)
			{
				C_Client.change_Both(damage);
				C_Client.show_SkillTxt(where,"借势:<color=#ff0000>"+damage.ToString()+"</color>");
			}
		}
	}
}

//技能-鸡鸣破晓
public class Skill_JiMingPoXiao_Class : BaseSkillClass
{
	public Skill_JiMingPoXiao_Class(){
		SkillName = "鸡鸣破晓";
		SkillDescription = "所有建筑生产间隔-1。";
		UnlockLV = 5;
	}
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Lowers the first six ProduceCD entries by 1 on every call, so ProduceCD must have at
		// least six entries. This method sets no lower limit.
		for(int i=0;i<6;i++)
		{
			C_Date.ProduceCD[i]-=1;
		}
	}
}

//技能-经验
public class Skill_JingYan_Class : BaseSkillClass
{
	public Skill_JingYan_Class(){
		SkillName = "经验";
		SkillDescription = "随着时间流逝，战场新兵会慢慢变成战场老司机。每过45秒，攻击力+(<color=#9400D3>1+等级/10</color>)。";
		UnlockLV = 5;
	}
	
	//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		
		// A 45-second chain with no stop condition. It reschedules before showing the text, and
		// reads LV at each firing, so LV 35 gives +4.
		Timer.Wait(45f, () => 
			{
				//技能效果
				int addATK = 1 + (who.LV)/10;
				C_pan_Soldier.public_addATK(where,addATK);
				
				SkillEffect(who, where);
				C_Client.show_SkillTxt(where,"经验:攻击力+"+addATK.ToString());
			}
		);
	}
}

//技能-金鸡
public class Skill_JinJi_Class : BaseSkillClass
{
	public Skill_JinJi_Class(){
		SkillName = "金鸡";
		SkillDescription = "每隔(<color=#9400D3>攻击力间隔</color>)秒，产生等于(<color=#9400D3>攻击力值</color>)的金币。";
		UnlockLV = 0;
	}
	
	//技能等级升级，就执行一次技能。BOSS击败不会清除。
	public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill){
		// The delay is who.AttCD at the moment of scheduling, so a changed interval takes effect
		// from the next cycle. Gold equals current ATK, and the chain uses the same slot-3 stop
		// rule as 八岐.
		Timer.Wait(who.AttCD, () => 
			{
				if(!ifNewSkill)
				{
					//技能效果
					long addGold = who.ATK;
					C_Client.add_Gold(addGold);
					C_Client.show_SkillTxt(where,"金鸡:金币+"+addGold.ToString());

					SkillEffect(who, where, false);
				}
				else
				{
					//新技能的使用
					if(who.Skills[3].SkillName=="金鸡")
					{
						//技能效果
						long addGold = who.ATK;
						C_Client.add_Gold(addGold);
						C_Client.show_SkillTxt(where,"金鸡:金币+"+addGold.ToString());
						
						SkillEffect(who, where, true);
					}
				}
			}
		);
	}
}

//技能-疾速
public class Skill_JiSu_Class : BaseSkillClass
{
	public Skill_JiSu_Class(){
		SkillName = "疾速";
		SkillDescription = "升级攻击速度时，额外-(<color=#9400D3>0.001</color>)秒攻击间隔。";
		UnlockLV = 10;
	}
	
		//技能效果
	public static void SkillEffect(BaseSoldierClass who, int where){
		// Subtracts 0.001 only while the result stays above 0.02, then rounds to four decimals, so
		// 0.5 becomes 0.499. At 0.021 the result is not above 0.02, and the interval is set to
		// exactly 0.02 instead.
		if(who.AttCD-0.001>0.02)
		{
			who.AttCD -= theFourLittleNum(0.001);
			who.AttCD = theFourLittleNum(who.AttCD);
			C_pan_Soldier.showSoldierDate(where);
			C_Client.show_SkillTxt(where,"疾速:攻击间隔-"+0.001);
		}
		else
		{
			who.AttCD = 0.02;
			C_pan_Soldier.showSoldierDate(where);
			C_Client.show_SkillTxt(where,"攻击速度已达到极限！");
		}
	}
	
	//只保留4位小数（四舍五入，免得略小于四位小数的间隔被多减0.0001）
	private static double theFourLittleNum(double anum){
		return (int)(anum*10000+0.5)*0.0001;
	}
}
