/*
 * Saves and restores the game's progress through the anti-cheat ObscuredPrefs store, and credits
 * progress made while the game was closed. Start waits 0.019 s and then loads; after that, a
 * coroutine saves every 20 s, and a save also runs on quit. Load copies values into the shared
 * static C_Date state and replays saved upgrade levels through the panel classes. If the game has
 * not ended, it fetches a time string from a web service, measures how long the game was away
 * since the stored save time, and applies damage, resources, relic bonuses and cooldown reductions
 * for that span. Large long values are stored as three int pieces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class C_SaveLoad : MonoBehaviour
{
	private void Start()
	{
		base.StartCoroutine(this.timeToLoad());
		// Each run of this coroutine waits 20 s, saves, and starts a fresh copy of itself, so
		// saving repeats for as long as the component runs.
		base.StartCoroutine(this.timeToSave());
	}

	private IEnumerator getAndSaveTheRealTime()
	{
		WWW www = new WWW("http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1");
		yield return www;
		if (www != null && www.text != "null" && www.text != string.Empty)
		{
			// The first two characters of the response are dropped, and the rest is kept as the
			// save time that getTheLiXianGold later parses as milliseconds.
			string time = www.text.Remove(0, 2);
			ObscuredPrefs.SetString("theSaveTime", time);
		}
		yield break;
	}

	private IEnumerator timeToSave()
	{
		yield return new WaitForSeconds(20f);
		// The timed save and the quit save set the static flag to true, so SaveGame also records
		// the network time. toSaveGame clears the flag, and it stays false until the next timed
		// save.
		C_SaveLoad.ifNeedSaveTime = true;
		this.SaveGame();
		base.StartCoroutine(this.timeToSave());
		yield break;
	}

	private void OnApplicationQuit()
	{
		C_SaveLoad.ifNeedSaveTime = true;
		this.SaveGame();
	}

	public static void toSaveGame()
	{
		C_SaveLoad.ifNeedSaveTime = false;
		C_SaveLoad c_SaveLoad = new C_SaveLoad();
		c_SaveLoad.SaveGame();
	}

	private void SaveGame()
	{
		// Nothing is written while ifCanSave is 0. Any other value counts as savable, and LoadGame
		// sets it to 1 whenever the stored GameTime is positive.
		if (C_Date.ifCanSave != 0)
		{
			ObscuredPrefs.SetString("HaveSave", "Yes");
			ObscuredPrefs.SetInt("isGameEnd", C_Date.isGameEnd);
			ObscuredPrefs.SetInt("haveShangChuanPaiHang", C_Date.haveShangChuanPaiHang);
			ObscuredPrefs.SetInt("ifCanSave", C_Date.ifCanSave);
			// A long is split into base-10^13 and base-10^7 pieces so that each piece fits in an
			// int. For example, HP 12,345,678,901,234,567 gives 1234, 567890 and 1234567, and
			// 1234·10^13 + 567890·10^7 + 1234567 rebuilds it. The largest long gives a first piece
			// of 922337.
			this.int_HPNumOne = (int)(C_Date.HP / 10000000000000L);
			this.int_HPNumTwo = (int)((C_Date.HP - (long)this.int_HPNumOne * 10000000000000L) / 10000000L);
			this.int_HPNumThree = (int)(C_Date.HP - (long)this.int_HPNumOne * 10000000000000L - (long)this.int_HPNumTwo * 10000000L);
			ObscuredPrefs.SetInt("int_HPNumOne", this.int_HPNumOne);
			ObscuredPrefs.SetInt("int_HPNumTwo", this.int_HPNumTwo);
			ObscuredPrefs.SetInt("int_HPNumThree", this.int_HPNumThree);
			this.int_GoldNumOne = (int)(C_Date.Gold / 10000000000000L);
			this.int_GoldNumTwo = (int)((C_Date.Gold - (long)this.int_GoldNumOne * 10000000000000L) / 10000000L);
			this.int_GoldNumThree = (int)(C_Date.Gold - (long)this.int_GoldNumOne * 10000000000000L - (long)this.int_GoldNumTwo * 10000000L);
			ObscuredPrefs.SetInt("int_GoldNumOne", this.int_GoldNumOne);
			ObscuredPrefs.SetInt("int_GoldNumTwo", this.int_GoldNumTwo);
			ObscuredPrefs.SetInt("int_GoldNumThree", this.int_GoldNumThree);
			ObscuredPrefs.SetInt("GameTime", C_Date.GameTime);
			ObscuredPrefs.SetInt("eventTime", C_Date.eventTime);
			// This soldier count bounds the upgrade replays and the ATK and AttCD restore in
			// LoadGame.
			ObscuredPrefs.SetInt("howManySoldier", C_Date.Soldiers.Count);
			for (int i = 0; i < C_Date.whichHaveGuYong.Count; i++)
			{
				ObscuredPrefs.SetInt("whichHaveGuYong" + i.ToString(), C_Date.whichHaveGuYong[i]);
			}
			// The level and stat lists are rebuilt from the live Soldiers list on each save, so
			// they always match it in length and order before they are written by index.
			C_Date.howATKLv.Clear();
			for (int i = 0; i < C_Date.Soldiers.Count; i++)
			{
				C_Date.howATKLv.Add(C_Date.Soldiers[i].AddATK_LV);
			}
			for (int i = 0; i < C_Date.howATKLv.Count; i++)
			{
				ObscuredPrefs.SetInt("howATKLv" + i.ToString(), C_Date.howATKLv[i]);
			}
			C_Date.howAttCDLv.Clear();
			for (int i = 0; i < C_Date.Soldiers.Count; i++)
			{
				C_Date.howAttCDLv.Add(C_Date.Soldiers[i].costAttCD_LV);
			}
			for (int i = 0; i < C_Date.howAttCDLv.Count; i++)
			{
				ObscuredPrefs.SetInt("howAttCDLv" + i.ToString(), C_Date.howAttCDLv[i]);
			}
			C_Date.howATK.Clear();
			for (int i = 0; i < C_Date.Soldiers.Count; i++)
			{
				C_Date.howATK.Add(C_Date.Soldiers[i].ATK);
			}
			for (int i = 0; i < C_Date.howATK.Count; i++)
			{
				this.SaveATK(i, C_Date.howATK[i]);
			}
			C_Date.howAttCD.Clear();
			for (int i = 0; i < C_Date.Soldiers.Count; i++)
			{
				C_Date.howAttCD.Add(C_Date.Soldiers[i].AttCD);
			}
			for (int i = 0; i < C_Date.howAttCD.Count; i++)
			{
				// AttCD is narrowed to float here, and LoadGame widens it back through a string.
				ObscuredPrefs.SetFloat("howAttCD" + i.ToString(), (float)C_Date.howAttCD[i]);
			}
			for (int i = 0; i < 6; i++)
			{
				this.SaveZiYuan(i, C_Date.ZiYuans[i]);
			}
			for (int i = 0; i < 6; i++)
			{
				ObscuredPrefs.SetInt("Buildings" + i.ToString(), C_Date.Buildings[i]);
			}
			ObscuredPrefs.SetInt("ATK_u", C_Date.ATK_u);
			ObscuredPrefs.SetInt("XYC_ChongZhiDuoShao", C_Date.XYC_ChongZhiDuoShao);
			ObscuredPrefs.SetInt("XingYunCao", C_Date.XingYunCao);
			ObscuredPrefs.SetInt("num_TianCiBaoXiang", C_Date.num_TianCiBaoXiang);
			for (int i = 0; i < 7; i++)
			{
				ObscuredPrefs.SetInt("xyc_guYong" + i.ToString(), C_Date.XYC_haveGuYong[i]);
			}
			ObscuredPrefs.SetInt("XYC_TVcd", C_Date.XYC_TVcd);
			ObscuredPrefs.SetInt("XYC_FXcd", C_Date.XYC_FXcd);
			ObscuredPrefs.SetInt("XYC_HuangJinZhiXin", C_Date.XYC_HuangJinZhiXin);
			for (int i = 0; i < C_Date.XYC_GouMaiJiLu.Length; i++)
			{
				ObscuredPrefs.SetInt("XYC_GouMaiJiLu" + i.ToString(), C_Date.XYC_GouMaiJiLu[i]);
			}
			for (int i = 0; i < 4; i++)
			{
				ObscuredPrefs.SetInt("XYC_FirstBuy" + i.ToString(), C_Date.XYC_FirstBuy[i]);
			}
			ObscuredPrefs.SetInt("which_ChongBai", C_Date.which_ChongBai);
			ObscuredPrefs.SetInt("diXiaoHao", C_Date.diXiaoHao);
			ObscuredPrefs.SetInt("showDamInSoldier", C_Date.showDamInSoldier);
			ObscuredPrefs.SetInt("showDamInBOSS", C_Date.showDamInBOSS);
			ObscuredPrefs.SetInt("showSkill", C_Date.showSkill);
			ObscuredPrefs.SetInt("isNewBanBen", C_Date.isNewBanBen);
			ObscuredPrefs.SetInt("TongGuanCiShu", C_Date.TongGuanCiShu);
			ObscuredPrefs.SetInt("TongGuanCiShu_new", C_Date.TongGuanCiShu_new);
			ObscuredPrefs.SetInt("WhichBOSS", C_Date.WhichBOSS);
			ObscuredPrefs.SetInt("isFirstGame", C_Date.isFirstGame);
			ObscuredPrefs.SetInt("howJinHuaMingEr", C_Date.howJinHuaMingEr);
			for (int i = 0; i < 37; i++)
			{
				ObscuredPrefs.SetInt("NewSkill" + i.ToString(), C_Date.whatSoldierSkill[i]);
			}
			// This marker is always written, so LoadGame's HP reset for saves without it runs at
			// most once per save slot.
			ObscuredPrefs.SetInt("isNewBoss", 1);
			int count = C_Date.ShengQis.Count;
			ObscuredPrefs.SetInt("howMuchShengQi", count);
			for (int j = 0; j < count; j++)
			{
				ObscuredPrefs.SetInt("ShengQiBianHao" + j.ToString(), C_Date.ShengQis[j].BianHao);
				ObscuredPrefs.SetInt("ShengQiLV" + j.ToString(), C_Date.ShengQis[j].LV);
			}
			ObscuredPrefs.SetInt("isNewWorld", C_Date.isNewWorld);
			// SaveGame only starts the time request; the save time arrives later, when the
			// coroutine gets its web response.
			if (C_SaveLoad.ifNeedSaveTime)
			{
				base.StartCoroutine(this.getAndSaveTheRealTime());
			}
		}
	}

	private void SaveATK(int x, long how)
	{
		// This uses the same three-piece split as HP and Gold, keyed per soldier index. SaveZiYuan
		// below does the same per resource index.
		int numOne = (int)(how / 10000000000000L);
		int numTwo = (int)((how - numOne * 10000000000000L) / 10000000L);
		int numThree = (int)(how - numOne * 10000000000000L - numTwo * 10000000L);
		ObscuredPrefs.SetInt("int_ATKNumOne" + x.ToString(), numOne);
		ObscuredPrefs.SetInt("int_ATKNumTwo" + x.ToString(), numTwo);
		ObscuredPrefs.SetInt("int_ATKNumThree" + x.ToString(), numThree);
	}

	private void SaveZiYuan(int x, long how)
	{
		int numOne = (int)(how / 10000000000000L);
		int numTwo = (int)((how - numOne * 10000000000000L) / 10000000L);
		int numThree = (int)(how - numOne * 10000000000000L - numTwo * 10000000L);
		ObscuredPrefs.SetInt("int_ZiYuanOne" + x.ToString(), numOne);
		ObscuredPrefs.SetInt("int_ZiYuanTwo" + x.ToString(), numTwo);
		ObscuredPrefs.SetInt("int_ZiYuanThree" + x.ToString(), numThree);
	}

	private IEnumerator timeToLoad()
	{
		yield return new WaitForSeconds(0.019f);
		this.LoadGame();
		yield break;
	}

	private void LoadGame()
	{
		if (ObscuredPrefs.HasKey("HaveSave"))
		{
			// isLoadEnd stays false from here until every restore step at the end of this method
			// is done.
			C_SaveLoad.isLoadEnd = false;
			C_Date.ifCanSave = ObscuredPrefs.GetInt("ifCanSave");
			if (ObscuredPrefs.HasKey("GameTime"))
			{
				C_Date.GameTime = ObscuredPrefs.GetInt("GameTime");
				if (C_Date.GameTime > 0)
				{
					C_Date.ifCanSave = 1;
				}
			}
			if (ObscuredPrefs.HasKey("eventTime"))
			{
				C_Date.eventTime = ObscuredPrefs.GetInt("eventTime");
			}
			// This rebuilds the long from the three pieces written by SaveGame: piece one times
			// 10^13, plus piece two times 10^7, plus piece three.
			this.long_HP = ObscuredPrefs.GetInt("int_HPNumOne") * 10000000000000L + ObscuredPrefs.GetInt("int_HPNumTwo") * 10000000L + ObscuredPrefs.GetInt("int_HPNumThree");
			C_Date.HP = this.long_HP;
			this.long_Gold = ObscuredPrefs.GetInt("int_GoldNumOne") * 10000000000000L + ObscuredPrefs.GetInt("int_GoldNumTwo") * 10000000L + ObscuredPrefs.GetInt("int_GoldNumThree");
			C_Date.Gold = this.long_Gold;
			C_Client.show_Both();
			int count = ObscuredPrefs.GetInt("howManySoldier");
			// This loop rehires from the saved whichHaveGuYong entries, one toGuYong call per
			// index below count − 1.
			for (int i = 0; i < count - 1; i++)
			{
				C_pan_GuYong.toGuYong(ObscuredPrefs.GetInt("whichHaveGuYong" + i.ToString()));
			}
			for (int i = 0; i < 37; i++)
			{
				C_Date.whatSoldierSkill[i] = ObscuredPrefs.GetInt("NewSkill" + i.ToString());
				// whatSoldierSkill stores the skill index plus one, so 0 means no skill. A stored
				// 5 applies skill 4.
				if (C_Date.whatSoldierSkill[i] != 0)
				{
					C_JinHua.toAddNewSkill(i, C_Date.whatSoldierSkill[i] - 1);
				}
			}
			// If slot 17 holds skill 18 (index 17), this replaces it with a random index from 0 to
			// 18, never 17. It grants 1000 through changeXingYunCao and sets the YTGbuChang key so
			// this happens only once. The slot-23 block below does the same, excluding index 18.
			if (C_Date.whatSoldierSkill[17] == 18 && !ObscuredPrefs.HasKey("YTGbuChang"))
			{
				int newSkill = UnityEngine.Random.Range(0, 19);
				do
				{
					newSkill = UnityEngine.Random.Range(0, 19);
				}
				while (newSkill == 17);
				C_JinHua.toAddNewSkill(17, newSkill);
				C_Date.whatSoldierSkill[17] = newSkill + 1;
				C_Client.show_littleNews_XYC("鸦天狗的八岐技能已为随机新技能替换！十分抱歉，补偿您1000幸运草~");
				ObscuredPrefs.SetInt("YTGbuChang", 1);
				C_pan_XingYunCao.changeXingYunCao(1000);
			}
			if (C_Date.whatSoldierSkill[23] == 19 && !ObscuredPrefs.HasKey("YJKbuChang"))
			{
				int newSkill = UnityEngine.Random.Range(0, 25);
				do
				{
					newSkill = UnityEngine.Random.Range(0, 25);
				}
				while (newSkill == 18);
				C_JinHua.toAddNewSkill(23, newSkill);
				C_Date.whatSoldierSkill[23] = newSkill + 1;
				C_Client.show_littleNews_XYC("夜剑客的额外连斩技能已为随机新技能替换！十分抱歉，补偿您1000幸运草~");
				ObscuredPrefs.SetInt("YJKbuChang", 1);
				C_pan_XingYunCao.changeXingYunCao(1000);
			}
			for (int i = 0; i < count; i++)
			{
				// Levels start at 1, so a stored level L replays L − 1 upgrades. For example, a
				// stored howATKLv of 4 calls to_upATK three times for that soldier.
				for (int j = 1; j < ObscuredPrefs.GetInt("howATKLv" + i.ToString()); j++)
				{
					C_pan_Soldier.to_upATK(i);
				}
			}
			for (int i = 0; i < count; i++)
			{
				for (int j = 1; j < ObscuredPrefs.GetInt("howAttCDLv" + i.ToString()); j++)
				{
					C_pan_Soldier.to_upAttCD(i);
				}
			}
			for (int i = 0; i < 6; i++)
			{
				C_Date.ZiYuans[i] = ObscuredPrefs.GetInt("int_ZiYuanOne" + i.ToString()) * 10000000000000L + ObscuredPrefs.GetInt("int_ZiYuanTwo" + i.ToString()) * 10000000L + ObscuredPrefs.GetInt("int_ZiYuanThree" + i.ToString());
				// Adding 0 leaves the amount as it is. The call is made so that C_pan_ZiYuan runs
				// its own handling for the restored value.
				C_pan_ZiYuan.changeZiYuan(i, 0L);
			}
			for (int i = 0; i < 6; i++)
			{
				// Building counts start at 0, so a stored value n calls toBuild exactly n times.
				for (int j = 0; j < ObscuredPrefs.GetInt("Buildings" + i.ToString()); j++)
				{
					C_pan_ZiYuan.toBuild(i);
				}
			}
			C_Date.ATK_u = ObscuredPrefs.GetInt("ATK_u");
			if (ObscuredPrefs.HasKey("XYC_ChongZhiDuoShao"))
			{
				C_Date.XYC_ChongZhiDuoShao = ObscuredPrefs.GetInt("XYC_ChongZhiDuoShao");
			}
			C_Date.XingYunCao = ObscuredPrefs.GetInt("XingYunCao");
			C_Date.num_TianCiBaoXiang = ObscuredPrefs.GetInt("num_TianCiBaoXiang");
			for (int i = 0; i < 7; i++)
			{
				if (ObscuredPrefs.HasKey("xyc_guYong" + i.ToString()))
				{
					C_Date.XYC_haveGuYong[i] = ObscuredPrefs.GetInt("xyc_guYong" + i.ToString());
				}
			}
			C_Date.XYC_TVcd = ObscuredPrefs.GetInt("XYC_TVcd");
			C_Date.XYC_FXcd = ObscuredPrefs.GetInt("XYC_FXcd");
			C_Date.XYC_HuangJinZhiXin = ObscuredPrefs.GetInt("XYC_HuangJinZhiXin");
			for (int i = 0; i < C_Date.XYC_GouMaiJiLu.Length; i++)
			{
				if (ObscuredPrefs.HasKey("XYC_GouMaiJiLu" + i.ToString()))
				{
					C_Date.XYC_GouMaiJiLu[i] = ObscuredPrefs.GetInt("XYC_GouMaiJiLu" + i.ToString());
				}
			}
			for (int i = 0; i < 4; i++)
			{
				// Hired flags 0 to 3 mark purchase records 5 to 8, and the next loop maps flags 4
				// to 6 to records 10 to 12. This keeps the purchase records set for any helper
				// already owned.
				if (C_Date.XYC_haveGuYong[i] == 1)
				{
					C_Date.XYC_GouMaiJiLu[i + 5] = 1;
				}
			}
			for (int i = 4; i < 7; i++)
			{
				if (C_Date.XYC_haveGuYong[i] == 1)
				{
					C_Date.XYC_GouMaiJiLu[i + 6] = 1;
				}
			}
			for (int i = 0; i < 4; i++)
			{
				C_Date.XYC_FirstBuy[i] = ObscuredPrefs.GetInt("XYC_FirstBuy" + i.ToString());
			}
			if (ObscuredPrefs.HasKey("which_ChongBai"))
			{
				C_Date.which_ChongBai = ObscuredPrefs.GetInt("which_ChongBai");
				C_Book.Effect_ChongBai();
			}
			if (ObscuredPrefs.HasKey("diXiaoHao"))
			{
				C_Date.diXiaoHao = ObscuredPrefs.GetInt("diXiaoHao");
				if (C_Date.diXiaoHao == 1)
				{
					C_Client.change_showGoldTxtOrShowImg(1);
					C_Client.change_Both(0L);
				}
				else
				{
					C_Client.change_showGoldTxtOrShowImg(0);
				}
			}
			if (ObscuredPrefs.HasKey("showDamInSoldier"))
			{
				C_Date.showDamInSoldier = ObscuredPrefs.GetInt("showDamInSoldier");
			}
			if (ObscuredPrefs.HasKey("showDamInBOSS"))
			{
				C_Date.showDamInBOSS = ObscuredPrefs.GetInt("showDamInBOSS");
			}
			if (ObscuredPrefs.HasKey("showSkill"))
			{
				C_Date.showSkill = ObscuredPrefs.GetInt("showSkill");
			}
			C_Date.haveShangChuanPaiHang = ObscuredPrefs.GetInt("haveShangChuanPaiHang");
			if (ObscuredPrefs.HasKey("isFirstGame"))
			{
				C_Date.isFirstGame = ObscuredPrefs.GetInt("isFirstGame");
			}
			if (ObscuredPrefs.HasKey("WhichBOSS"))
			{
				C_Date.WhichBOSS = ObscuredPrefs.GetInt("WhichBOSS");
				C_Client.show_BOSS();
			}
			// Every relic's level is set back to 1 before the saved relics are added again, so
			// that replaying ShengQiLV − 1 level-ups gives the stored level.
			for (int i = 0; i < C_Date.ShengQis_All.Count; i++)
			{
				C_Date.ShengQis_All[i].LV = 1;
			}
			if (ObscuredPrefs.HasKey("TongGuanCiShu"))
			{
				C_Date.TongGuanCiShu = ObscuredPrefs.GetInt("TongGuanCiShu");
			}
			if (ObscuredPrefs.HasKey("TongGuanCiShu_new"))
			{
				C_Date.TongGuanCiShu_new = ObscuredPrefs.GetInt("TongGuanCiShu_new");
			}
			if (ObscuredPrefs.HasKey("howMuchShengQi"))
			{
				int shengQiCount = ObscuredPrefs.GetInt("howMuchShengQi");
				for (int i = 0; i < shengQiCount; i++)
				{
					C_ShengQi.toAddAShengQi(ObscuredPrefs.GetInt("ShengQiBianHao" + i.ToString()));
					for (int j = 1; j < ObscuredPrefs.GetInt("ShengQiLV" + i.ToString()); j++)
					{
						C_ShengQi.UpLvEffect_ShengQi(i);
					}
				}
			}
			if (ObscuredPrefs.HasKey("isNewWorld"))
			{
				C_Date.isNewWorld = ObscuredPrefs.GetInt("isNewWorld");
			}
			C_Date.isGameEnd = ObscuredPrefs.GetInt("isGameEnd");
			// Offline progress is computed only when the game has not ended; a finished game shows
			// the win screen instead.
			if (C_Date.isGameEnd == 1)
			{
				C_Date.isWin = true;
				C_Win_New.showTheWin();
			}
			else
			{
				// The coroutine runs until it yields on the web request, so the offline
				// calculation happens after this method returns, with the ATK and AttCD values
				// restored below already in place.
				base.StartCoroutine(this.getTheRealTimeNowAndLoad());
			}
			if (ObscuredPrefs.HasKey("isNewBanBen"))
			{
				// When isNewBanBen exists, the saved ATK and AttCD replace whatever the upgrade
				// replays above computed.
				for (int j = 0; j < count; j++)
				{
					C_Date.Soldiers[j].ATK = ObscuredPrefs.GetInt("int_ATKNumOne" + j.ToString()) * 10000000000000L + ObscuredPrefs.GetInt("int_ATKNumTwo" + j.ToString()) * 10000000L + ObscuredPrefs.GetInt("int_ATKNumThree" + j.ToString());
				}
				for (int i = 0; i < count; i++)
				{
					// The float is turned into a double through its string form, so a stored 0.3f
					// becomes 0.3 rather than 0.300000011920929.
					C_Date.Soldiers[i].AttCD = Convert.ToDouble(ObscuredPrefs.GetFloat("howAttCD" + i.ToString()).ToString());
					C_pan_Soldier.showSoldierDate(i);
				}
			}
			if (ObscuredPrefs.HasKey("howJinHuaMingEr"))
			{
				C_Date.howJinHuaMingEr = ObscuredPrefs.GetInt("howJinHuaMingEr");
			}
			else
			{
				// When no howJinHuaMingEr is stored, the amount is derived from progress: 13 per
				// TongGuanCiShu_new, plus WhichBOSS.
				C_JinHua.addJinHuaMingE(C_Date.TongGuanCiShu_new * 13);
				C_JinHua.addJinHuaMingE(C_Date.WhichBOSS);
			}
			if (!ObscuredPrefs.HasKey("isNewBoss"))
			{
				// HP is reset to 100,000,000, and the save is rewritten at once with the marker
				// set.
				C_Date.HP = 100000000L;
				C_Client.show_Both();
				ObscuredPrefs.SetInt("isNewBoss", 1);
				this.SaveGame();
			}
			C_SaveLoad.isLoadEnd = true;
		}
	}

	private IEnumerator getTheRealTimeNowAndLoad()
	{
		WWW www = new WWW("http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1");
		yield return www;
		if (www != null && www.text != "null" && www.text != string.Empty)
		{
			// An empty or missing stored save time is caught by getTheLiXianGold's guard, which
			// then skips every offline step.
			this.realTime_save = ObscuredPrefs.GetString("theSaveTime");
			this.realTime_now = www.text.Remove(0, 2);
			this.getTheLiXianGold();
		}
		yield break;
	}

	private void getTheLiXianGold()
	{
		if (this.realTime_now != null && this.realTime_save != null && this.realTime_save != string.Empty)
		{
			long nowTime = long.Parse(this.realTime_now);
			long saveTime = long.Parse(this.realTime_save);
			// Both timestamps go through the same local-time conversion, so the time-zone offset
			// cancels out in their difference.
			DateTime nowDate = C_SaveLoad.ConvertIntDateTime(nowTime);
			DateTime saveDate = C_SaveLoad.ConvertIntDateTime(saveTime);
			TimeSpan timeSpan = nowDate - saveDate;
			long seconds = timeSpan.Ticks / TimeSpan.TicksPerSecond;
			// Five seconds are taken off the gap, and the result is capped at one day (86,400 s).
			// The cooldowns drop by the same amount but never below 0.
			seconds -= 5L;
			if (seconds > 86400L)
			{
				seconds = 86400L;
			}
			C_Date.XYC_TVcd -= (int)seconds;
			if (C_Date.XYC_TVcd < 0)
			{
				C_Date.XYC_TVcd = 0;
			}
			C_Date.XYC_FXcd -= (int)seconds;
			if (C_Date.XYC_FXcd < 0)
			{
				C_Date.XYC_FXcd = 0;
			}
			// Rewards need more than 5 s after the deduction, which means more than 10 s of real
			// time away.
			if (seconds > 5L)
			{
				long damage = 0L;
				long[] ziYuanGet = new long[6];
				double bossRate = 1.0;
				switch (C_Date.WhichBOSS)
				{
				case 6:
					bossRate = 0.73;
					break;
				case 8:
					bossRate = 0.8;
					break;
				case 10:
					bossRate = 0.9;
					break;
				case 11:
					bossRate = 0.6;
					break;
				case 12:
					bossRate = 0.3;
					break;
				case 13:
					bossRate = 0.1;
					break;
				}
				for (int i = 0; i < C_Date.Soldiers.Count; i++)
				{
					// ATK / AttCD is the damage per second, scaled by the boss factor. For
					// example, ATK 1000, AttCD 0.5, boss 8 (0.8) and 3600 s give 2000 × 0.8 × 3600
					// = 5,760,000.
					damage += (long)((double)(C_Date.Soldiers[i].ATK / C_Date.Soldiers[i].AttCD) * bossRate * seconds);
				}
				// A negative total is treated as overflow, and the total is clamped to 9×10^18.
				if (damage >= 9000000000000000000L || damage < 0L)
				{
					damage = 9000000000000000000L;
				}
				C_Date.HP -= damage;
				if (C_Date.HP <= 0L)
				{
					// Offline damage can lower HP to at most 100, never to zero.
					C_Date.HP = 100L;
				}
				C_Client.show_HP();
				// Each building count yields one unit per fixed number of seconds. For example, 3
				// buildings of type 0 over 3600 s give 3 × 3600 / 3 = 3600.
				ziYuanGet[0] = (long)C_Date.Buildings[0] * seconds / 3L;
				ziYuanGet[1] = (long)C_Date.Buildings[1] * seconds / 5L;
				ziYuanGet[2] = (long)C_Date.Buildings[2] * seconds / 11L;
				ziYuanGet[3] = (long)C_Date.Buildings[3] * seconds / 11L;
				ziYuanGet[4] = (long)C_Date.Buildings[4] * seconds / 16L;
				ziYuanGet[5] = (long)C_Date.Buildings[5] * seconds / 19L;
				if (seconds > 60L)
				{
					for (int j = 0; j < C_Date.ShengQis.Count; j++)
					{
						// Only the first relic numbered 8 counts. Each soldier with a ziYuan from
						// 0 to 5 adds attacks × (20 + 10 × LV) to that slot, and each slot is
						// capped at 10^9. For example, 3600 s, AttCD 0.5 and LV 2 give 720 × 40 =
						// 28,800. This method passes the array to show_sheQuZhiZhuaGet and does
						// not add it here.
						if (C_Date.ShengQis[j].BianHao == 8)
						{
							int shengQiLV = C_Date.ShengQis[j].LV;
							int[] sheQuGet = new int[6];
							for (int k = 0; k < C_Date.Soldiers.Count; k++)
							{
								if (C_Date.Soldiers[k].ziYuan < 6 && C_Date.Soldiers[k].ziYuan >= 0)
								{
									int attacks = (int)(seconds * 0.1 / C_Date.Soldiers[k].AttCD);
									if (attacks > 0)
									{
										sheQuGet[C_Date.Soldiers[k].ziYuan] += attacks * (20 + shengQiLV * 10);
									}
									if (sheQuGet[C_Date.Soldiers[k].ziYuan] > 1000000000)
									{
										sheQuGet[C_Date.Soldiers[k].ziYuan] = 1000000000;
									}
								}
							}
							C_Client.show_sheQuZhiZhuaGet(sheQuGet);
							break;
						}
					}
				}
				if (seconds > 60L)
				{
					for (int l = 0; l < C_Date.ShengQis.Count; l++)
					{
						if (C_Date.ShengQis[l].BianHao == 15)
						{
							int shengQiLV = C_Date.ShengQis[l].LV;
							long goldGet = 0L;
							for (int m = 0; m < C_Date.Soldiers.Count; m++)
							{
								// This soldier makes attacks equal to 5% of the span divided by
								// its attack delay, and each attack pays ATK × (0.35 + 0.15 × LV).
								// For example, 3600 s, AttCD 0.5, ATK 1000 and LV 1 give 360 ×
								// 1000 × 0.5 = 180,000.
								int attacks = (int)(seconds * 0.05 / C_Date.Soldiers[m].AttCD);
								if (attacks > 0)
								{
									goldGet += (long)(attacks * C_Date.Soldiers[m].ATK * (0.35 + shengQiLV * 0.15));
								}
								if (goldGet > 9000000000000000000L || goldGet < 0L)
								{
									goldGet = 9000000000000000000L;
								}
							}
							C_Client.add_Gold(goldGet);
							C_Client.show_ImageAndBtnOK_commonNews("离线期间，通过黄金权杖获得了<color=#ffff00>" + goldGet.ToString() + "</color>金币！", ShengQiSprite.ShengQiSprites[15]);
							break;
						}
					}
				}
				if (seconds > 70L)
				{
					for (int n = 0; n < C_Date.ShengQis.Count; n++)
					{
						if (C_Date.ShengQis[n].BianHao == 7)
						{
							int shengQiLV = C_Date.ShengQis[n].LV;
							for (int i = 0; i < C_Date.Soldiers.Count; i++)
							{
								int attacks = (int)(seconds / C_Date.Soldiers[i].AttCD);
								// Range(int, int) excludes its maximum, so this succeeds with
								// chance (attacks+1)/(60000+attacks). For example, attacks = 600 gives
								// about 1%. Each further bonus must pass a harder roll, to a
								// maximum of three per soldier.
								if (attacks > 0 && UnityEngine.Random.Range(0, 60000 + attacks) <= attacks)
								{
									// The bonus is (0.4 + 0.2 × LV)% of ATK, so LV 3 gives 1%.
									// Each repeat adds the same amount, worked out from ATK before
									// the first addition.
									long addATK = (long)(C_Date.Soldiers[i].ATK * (0.004 + shengQiLV * 0.002));
									C_pan_Soldier.public_addATK(i, addATK);
									C_Client.show_XYC_commonNews("红龙之心使" + C_Date.Soldiers[i].Name + "的攻击力增加了" + ((0.004 + shengQiLV * 0.002) * 100.0).ToString() + "%！", C_Date.Soldiers[i].Name);
									if (UnityEngine.Random.Range(0, 80000 + attacks) <= attacks)
									{
										C_pan_Soldier.public_addATK(i, addATK);
										C_Client.show_XYC_commonNews("红龙之心使" + C_Date.Soldiers[i].Name + "的攻击力增加了" + ((0.004 + shengQiLV * 0.002) * 100.0).ToString() + "%！", C_Date.Soldiers[i].Name);
										if (UnityEngine.Random.Range(0, 100000 + attacks) <= attacks)
										{
											C_pan_Soldier.public_addATK(i, addATK);
											C_Client.show_XYC_commonNews("红龙之心使" + C_Date.Soldiers[i].Name + "的攻击力增加了" + ((0.004 + shengQiLV * 0.002) * 100.0).ToString() + "%！", C_Date.Soldiers[i].Name);
										}
									}
								}
							}
							break;
						}
					}
				}
				C_Client.show_liXian(damage, ziYuanGet);
				this.SaveGame();
				// The save time is moved to the current network time only after rewards are
				// applied, so the same span is not credited twice. When the span is 5 s or less,
				// the old save time is kept.
				ObscuredPrefs.SetString("theSaveTime", this.realTime_now);
			}
		}
	}

	public static DateTime ConvertIntDateTime(double d)
	{
		// This reads d as milliseconds after 1970-01-01, shifted by the current time-zone
		// conversion.
		return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddMilliseconds(d);
	}

	/// <summary>
	/// These are the split pieces of the last HP and Gold written by SaveGame, held in ObscuredInt
	/// fields.
	/// </summary>
	private ObscuredInt int_HPNumOne = 0;

	private ObscuredInt int_HPNumTwo = 0;

	private ObscuredInt int_HPNumThree = 0;

	private ObscuredLong long_HP;

	private ObscuredInt int_GoldNumOne = 0;

	private ObscuredInt int_GoldNumTwo = 0;

	private ObscuredInt int_GoldNumThree = 0;

	private ObscuredLong long_Gold;

	/// <summary>
	/// These are the stored save time and the fetched current time, as received from the web
	/// service minus the first two characters. getTheLiXianGold parses both as longs.
	/// </summary>
	private string realTime_save;

	private string realTime_now;

	/// <summary>
	/// This flag is false while LoadGame is restoring state and true once it has finished.
	/// </summary>
	public static bool isLoadEnd = false;

	private static bool ifNeedSaveTime = true;
}
