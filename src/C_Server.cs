/*
 * Runs the game's clocks and soldier attacks as Timer.Wait callbacks that each re-arm themselves
 * by calling their own method again. Start launches a one-second GameTime counter and an event
 * countdown, and toAttack starts a separate attack loop for one soldier. Attack_soilder turns ATK
 * into damage through C_Date multipliers, boss rules and a cap, hands it to C_Client, then runs
 * the skill checks. The other statics pick a weighted soldier or scale one soldier's attack or
 * cooldown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class C_Server : MonoBehaviour {
	void Start(){

		GameAddTime ();
		timeToTimeEvent ();
	}
	/// <summary>
	/// GameAddTime 游戏内部时间秒，只有这里可以+1
	/// </summary>
	void GameAddTime(){
		// The callback schedules the next tick from inside itself, so GameTime grows by 1 per
		// elapsed wait without any loop or Update method.
		Timer.Wait (1, delegate {
			C_Date.GameTime+=1;
			GameAddTime ();
		});
	}


	public static void toAttack(int x){
		timeToTime_Attack (x);

	}
	static void timeToTime_Attack(int x){
		// AttCD is read each time a round is scheduled, so a change_AttCD call takes effect from
		// the next hit onward.
		Timer.Wait (C_Date.Soldiers[x].AttCD, delegate {
			Attack_soilder (x);
			timeToTime_Attack (x);
		});
	}
	public static void oneAttack(int x){
		Attack_soilder (x);
	}
	static void Attack_soilder(int x){

		// Base damage is ATK times the multiplier for the soldier's ziYuan, truncated to long;
		// e.g. ATK 1000 with multiplier 1.5 gives 1500.
		long xg = ((long)(C_Date.Soldiers[x].ATK*C_Date.ATK_CanShu[C_Date.Soldiers[x].ziYuan]));

		//崇拜，佣兵 烈焰系 会火上浇油
		if (C_Date.which_ChongBai == 3 && C_Date.Soldiers [x].ziYuan == (int)ZiYuanTypes.fire) {
			// This bonus is 10% of the fire resource and is passed to change_Both as its own hit,
			// apart from the boss modifiers below.
			long extraDamage = (long)(((long)C_Date.ZiYuans [(int)ZiYuanTypes.fire]) * 0.1);
			C_Client.change_Both (extraDamage);
			C_Client.show_SkillTxt (x, "烈焰！<color=#ff0000>" + extraDamage.ToString ()+"</color>");
		}

		switch (C_Date.WhichBOSS) {
		case 2:
			if (
				C_Date.Soldiers [x].Name == "小人冰魂使"
				|| C_Date.Soldiers [x].Name == "小人风战士"
				|| C_Date.Soldiers [x].Name == "小人火剑士"
				|| C_Date.Soldiers [x].Name == "小人魔导士"
			) {
				xg = (long)(xg * 1.3);
			}
			break;
		case 3:
			if (
				C_Date.Soldiers [x].Name == "小人冰魂使"
				|| C_Date.Soldiers [x].Name == "小人风战士"
				|| C_Date.Soldiers [x].Name == "小人火剑士"
				|| C_Date.Soldiers [x].Name == "小人魔导士"
			) {
				xg = (long)(xg * 1.3);
			}
			break;
		case 5:
			if (C_Date.Soldiers [x].ziYuan == (int)ZiYuanTypes.iron && UnityEngine.Random.Range (0, 100) < 5) {
				C_pan_ZiYuan.changeZiYuan ((int)ZiYuanTypes.iron, 20);
			}
			break;
		case 6:
			if (C_Date.Soldiers [x].ziYuan != (int)ZiYuanTypes.magic) {
				xg = (long)(xg * 0.9);
			}
			break;
		case 11:
			if (C_Date.Soldiers [x].ziYuan == (int)ZiYuanTypes.fire) {
				xg = (long)(xg * 0.5);
			}
			break;
		default:
			break;
			
		}

		// Values above the cap, and any negative value, are both set to the cap.
		if (xg > 9000000000000000000L || xg < 0) {
			xg = 9000000000000000000L;
		}

		C_Client.change_Both (xg);
		if (C_Date.showDamInSoldier == 1) {
			long xgx = xg;
			// The bonus for guYongs[36] changes only the number shown, not the damage already
			// passed to change_Both; bosses above 13 get no bonus.
			if (C_Date.guYongs [36].isBeGuYong) {
				if (C_Date.WhichBOSS <= 9) {
					xgx = (long)(xgx * 1.2);
				} else if (C_Date.WhichBOSS > 9 && C_Date.WhichBOSS <= 13) {
					xgx = (long)(xgx * 1.3);
				}
				if (xgx > 9000000000000000000L || xgx < 0) {
					xgx = 9000000000000000000L;
				}
			}
			C_Client.show_Attack (x, xgx);
		}


		C_SpellSkill.toCheckSkill_Attack (x);
		C_SpellSkill.toCheckSkill_Attack_common (x);
		C_ShengQi_Skill.toCheckShengQiSkill_Attack (x);
	}


	public static void Attack_u(){
		C_Client.change_Both (C_Date.ATK_u);
	}

	public static void Effect_ChongBai(){
		
	}
	//Event
	void timeToTimeEvent(){
		Timer.Wait (1, delegate {
			C_Date.eventTime += -1;
			if (C_Date.eventTime <= 0) {
				eventHappen();
				// Range with ints excludes the upper bound, so the next event comes after 2100 to
				// 2299 ticks.
				C_Date.eventTime=UnityEngine.Random.Range(2100,2300);
				C_SaveLoad.toSaveGame();
			}

			timeToTimeEvent ();
		});
	}

	void eventHappen(){
		switch (UnityEngine.Random.Range (0, 2)) {
		case 0:
			event_Sun ();
			break;
		case 1:
			event_Wind ();
			break;
		default:
			break;
		}
	}
	void event_Sun(){
		int xg = UnityEngine.Random.Range (1, 10);
		// Integer division adds 1 per 1800 ticks of GameTime; at 5400 the bonus is 1 to 9 plus 3.
		xg += C_Date.GameTime / 1800;
		for(int x=0;x<C_Date.Soldiers.Count;x++){
			C_pan_Soldier.public_addATK (x, xg);
		}
		C_Client.show_littleNews ("阳光普照，所有士兵获得 <color=#9400D3>"+xg.ToString()+"</color> 攻击力");
	}
	void event_Wind(){
		int xg=UnityEngine.Random.Range(3,7);
		C_pan_XingYunCao.changeXingYunCao (xg);
		C_Client.show_littleNews ("微风轻抚，你获得了 <color=#9400D3>"+xg.ToString()+"</color> 幸运草");
	}




	//     C_Server.choose_random_man()
	// 它返回一个Soldiers里的索引。它使用的是权重作为概率取人。
	public static int choose_random_man(){
		List<int> quanZhongList = new List<int>();
		for (int i = 0; i < C_Date.Soldiers.Count; i++) {
			quanZhongList.Add (C_Date.Soldiers [i].QuanZhong);
		}
		return QuanZhongClass.theOne_QuanZhong (quanZhongList);
	}
//    【修改某个佣兵攻击 倍数】
//    C_Server.change_ATK(number/设定士兵所在的Soldiers里索引位置/, 设定倍数/howDouble/)

	public static void change_ATK(int who,double howDouble){
		// Any result of 0 or less is raised to 1; e.g. ATK 200 with howDouble 0.1 passes 20.
		long xg = ((long)(C_Date.Soldiers[who].ATK * howDouble));
		if (xg <= 0) {
			xg = 1;
		}
		C_pan_Soldier.public_addATK (who, xg);
	}

//    【修改某个佣兵的攻速】
//    C_Server.change_AttCD(number/设定士兵所在的Soldiers里索引位置/, 设定倍数/howDouble/)

	public static void change_AttCD(int who,double howDouble){
		BaseSoldierClass asc = C_Date.Soldiers [who];
		// The cut is AttCD times howDouble, truncated to 4 decimals; AttCD 1.5 with 0.2 drops to
		// 1.2, and nothing goes below 0.02.
		asc.AttCD -= theFourLittleNum(asc.AttCD * howDouble);
		if (asc.AttCD < 0.02) {
			asc.AttCD = 0.02;
		}

		C_pan_Soldier.showSoldierDate (who);
	}


	static double theFourLittleNum(double anum){
		// Truncates toward zero at four decimals through an int, e.g. 0.123456 becomes 1234 and
		// then 0.1234.
		return ((int)(anum* 10000d))*0.0001;
	}
}
