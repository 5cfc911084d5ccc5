/*
 * Drives the screens that follow a boss defeat, then the ending and world restart after the last
 * boss. Start copies the inspector references into static fields so the static entry point
 * showTheWin can reach them; showTheWin shows the defeated boss from C_Date.WhichBOSS and then its
 * reward panel. The OK handlers then either announce the next boss and set C_Date.HP, or, after
 * boss 13, open the name panel. showTheEnd reports scores while C_Date.haveShangChuanPaiHang is 0,
 * and click_newBOSSOK advances WhichBOSS and restarts the world once it passes the last boss.
 * Every step reads and writes the shared C_Date state and saves through C_SaveLoad.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class C_Win_New : MonoBehaviour {


	void Start()
	{
		firstSet ();
	}
	/// <summary>
	/// Must run before showTheWin or any other static method here, because those read only the
	/// static copies; with several instances in a scene, the last one to start owns the statics.
	/// </summary>
	private void firstSet()
	{
		img_background_win = img_background_win_public;
		
		img_theBOSS = img_theBOSS_public;
		img_News_OldBOSS = img_News_OldBOSS_public;
		img_News_NewBOSS = img_News_NewBOSS_public;
		img_theNewBOSS = img_theNewBOSS_public;
		
		txt_OldBOSS_Title = txt_OldBOSS_Title_public;
		txt_OldBOSS_Info = txt_OldBOSS_Info_public;
		
		txt_NewBOSS_Title = txt_NewBOSS_Title_public;
		txt_NewBOSS_Info = txt_NewBOSS_Info_public;
		
		txt_GameDeFen = txt_GameDeFen_public;
		
		btn_PHB = btn_PHB_public;
	}


	public Image img_background_win_public;

	public Image img_theBOSS_public;
	public Image img_News_OldBOSS_public;
	public Image img_News_NewBOSS_public;
	public Image img_theNewBOSS_public;
	
	public Image Image_PlayerName_Panel;

	/// <summary>
	/// Static mirrors of the inspector fields above, filled by firstSet; they stay null until an
	/// instance has started.
	/// </summary>
	private static Image img_background_win = null;
	
	private static Image img_theBOSS;
	private static Image img_News_OldBOSS;
	private static Image img_News_NewBOSS;
	private static Image img_theNewBOSS;

	
	
	public Text txt_OldBOSS_Title_public;
	public Text txt_OldBOSS_Info_public;

	private static Text txt_OldBOSS_Title;
	private static Text txt_OldBOSS_Info;

	public Text txt_NewBOSS_Title_public;
	public Text txt_NewBOSS_Info_public;
	
	private static Text txt_NewBOSS_Title;
	private static Text txt_NewBOSS_Info;

	public Text txt_GameDeFen_public;
	private static Text txt_GameDeFen;

	public Button btn_PHB_public;
	private static Button btn_PHB;
	
	public Button btn_NewBossOk;

	public static bool isReStartGame = false;

	/// <summary>
	/// Score values set in showTheEnd and getPHB; armyDPS and ZuiQiangSoldier build up inside the
	/// getPHB soldier loop.
	/// </summary>
	private long GameDeFen = 0;
	private long newWorldGameDeFen = 0;
	private long ZuiQiangSoldier = 0;
	private long armyDPS = 0;

	public GameCenterManager aNew;

	/// <summary>
	/// Static entry point: if firstSet has not run, img_background_win is null and this line
	/// throws.
	/// </summary>
	public static void showTheWin()
	{
		
		img_background_win.gameObject.SetActive (true);
		
		showTheOldBOSS ();
		
	}
	
	
	//oldBOSS
	private static void showTheOldBOSS ()
	{
		
		// WhichBOSS indexes the shared sprite array directly, so it must be 0 to 13 or this
		// throws; the switch then picks the matching title and reward text, and any other value
		// leaves the texts unchanged.
		img_theBOSS.GetComponent <Image> ().overrideSprite = BOSSSprite.BOSSSprites [C_Date.WhichBOSS];

		switch (C_Date.WhichBOSS)
		{

			case 0:
				txt_OldBOSS_Title.text = "成功打倒BOSS地狱恶犬！";
				txt_OldBOSS_Info.text = "地狱恶犬爆出一堆金币，获得300000金币！";
				break;
			case 1:
				txt_OldBOSS_Title.text = "成功打倒BOSS地狱三头犬！";
				txt_OldBOSS_Info.text = "地狱三头犬爆出一大堆金币，获得990000金币！";
				break;
			case 2:
				txt_OldBOSS_Title.text = "成功打倒BOSS邪恶小龙师！";
				txt_OldBOSS_Info.text = "打倒了邪恶小龙师，所有已雇佣的小人士兵攻击力+7%！";
				break;
			case 3:
				txt_OldBOSS_Title.text = "成功打倒BOSS邪恶小龙尊！";
				txt_OldBOSS_Info.text = "打倒了邪恶小龙尊，所有已雇佣的小人士兵攻击力+10%！";
				break;
			case 4:
				txt_OldBOSS_Title.text = "成功打倒BOSS虚空之虫！";
				txt_OldBOSS_Info.text = "虚空之虫一声爆炸，肚子散落出来自虚空的礼物，三个天赐宝箱！";
				break;
			case 5:
				txt_OldBOSS_Title.text = "成功打倒BOSS地食龙！";
				txt_OldBOSS_Info.text = "打倒了地食龙，噢！爆出一大堆食物！（+300000面包）";
				break;
			case 6:
				txt_OldBOSS_Title.text = "成功打倒BOSS黑暗守卫！";
				txt_OldBOSS_Info.text = "黑暗守卫被打倒，散出的黑暗魔能充盈了整个天空（+30000魔能）。同时，爆出一件圣器！";
				break;
			case 7:
				txt_OldBOSS_Title.text = "成功打倒BOSS混沌之眼！";
				txt_OldBOSS_Info.text = "混沌之眼爆炸前将它的混沌力量射了出来，所有佣兵攻击力+5%！";
				break;
			case 8:
				txt_OldBOSS_Title.text = "成功打倒BOSS腐岩巨人！";
				txt_OldBOSS_Info.text = "腐岩巨人身体深处喷出滑之神油，淋在了士兵们身上，士兵们感觉动作更顺畅了（所有佣兵攻击间隔-7%）";
				break;
			case 9:
				txt_OldBOSS_Title.text = "成功打倒BOSS狰之刻印！";
				txt_OldBOSS_Info.text = "狰之刻印一命呜呼，临死前将它的力量倾泻在了士兵身上！所有佣兵攻击力+7%，攻击速度+7%。";
				break;
			case 10:
				txt_OldBOSS_Title.text = "成功打倒BOSS地陨龙！";
				txt_OldBOSS_Info.text = "地陨龙身上爆出两件圣器！";
				break;
			case 11:
				txt_OldBOSS_Title.text = "成功打倒BOSS红刹龙！";
				txt_OldBOSS_Info.text = "红刹龙身上爆出两件圣器！";
				break;

			case 12:
				txt_OldBOSS_Title.text = "成功打倒BOSS冥界龙！";
				txt_OldBOSS_Info.text = "冥王龙身上爆出三件圣器！";
				break;
			case 13:
				txt_OldBOSS_Title.text = "成功打倒BOSS圣空龙！";
				txt_OldBOSS_Info.text = "圣空龙飞走了。散落下五件圣器。其中一件特别耀眼，竟是圣龙项链！";
				break;
			default:
				break;

		}

		// The callback given to Timer.Wait with 1f swaps the boss image for the reward panel,
		// which click_oldBOSSOK hides again.
		Timer.Wait (1f, ()=>{
			img_theBOSS.gameObject.SetActive(false);
			img_News_OldBOSS.gameObject.SetActive(true);
		});
		
	}



	public void click_oldBOSSOK()
	{
		img_News_OldBOSS.gameObject.SetActive (false);

		// 13 is the last boss index: for WhichBOSS 5 the next boss, 6, is announced, while for 13
		// there is no successor and the player-name panel opens instead.
		if (C_Date.WhichBOSS < 13)
		{
			showTheNewBOSS ();
		}
		else
		{
			showThePlayerName();
	
		}
		
	}

	private void showThePlayerName()
	{
		Image_PlayerName_Panel.gameObject.SetActive (true);
		// Moving the panel to the last sibling makes Unity draw it above its sibling UI elements.
		Image_PlayerName_Panel.transform.SetAsLastSibling ();
	}


	/// <summary>
	/// Ending screen for the final boss: shows the current boss sprite, displays playtime and
	/// score, and relabels btn_NewBossOk for the restart that click_newBOSSOK performs once
	/// WhichBOSS reaches 14.
	/// </summary>
	public void showTheEnd ()
	{
		img_theNewBOSS.overrideSprite = BOSSSprite.BOSSSprites [C_Date.WhichBOSS];
		// 9000000000900000000 is larger than every health value that showTheNewBOSS assigns, the
		// default case included.
		C_Date.HP = 9000000000900000000L;
		txt_NewBOSS_Title.text = "剧终";
		txt_NewBOSS_Info.text = "你们打倒了所有的BOSS，为世界带来了和平。";

		// The score falls as playtime grows: with GameTime 1000, 3153600000 / 1000 * 100 gives
		// 315360000; the constant is a double, so the division happens in floating point before
		// the cast to long.
		GameDeFen = (long)(31536e+5 / C_Date.GameTime * 100);

		txt_GameDeFen.text = "游戏时长   " + C_Date.GameTime.ToString()+"\n\n游戏得分   "+GameDeFen.ToString();
		txt_GameDeFen.gameObject.SetActive (true);
		btn_PHB.gameObject.SetActive (true);
		
		img_News_NewBOSS.gameObject.SetActive (true);


		C_Client.reShowHPNum ();
		

		C_Client.show_BOSS ();
		
		// Scores are reported and the game is saved only while haveShangChuanPaiHang is 0; this
		// method does not change that flag itself.
		if (C_Date.haveShangChuanPaiHang == 0)
		{
			getPHB ();
			
			C_SaveLoad.toSaveGame ();
		}
		
		// Finds the child named Text under the button; if that child is missing, Find returns null
		// and the call throws.
		btn_NewBossOk.transform.Find ("Text").GetComponent <Text> ().text = "重启世界";
		
	}




	private void showTheNewBOSS ()
	{
		
		// newBOSS is the next boss; callers keep WhichBOSS below 13, so newBOSS stays within the
		// 14 sprites.
		int newBOSS = C_Date.WhichBOSS + 1;
		// Sprite and text both use newBOSS, so the panel previews the coming boss while
		// C_Date.WhichBOSS still names the defeated one until click_newBOSSOK increments it.
		img_theNewBOSS.overrideSprite = BOSSSprite.BOSSSprites [newBOSS];

		// Health grows with each boss and stays below long.MaxValue; the default case gives a
		// value for newBOSS outside 0 to 13.
		switch (newBOSS)
		{
			case 0:
				C_Date.HP = 100000000L;
				txt_NewBOSS_Title.text = "！新BOSS地狱恶犬来袭！";
				txt_NewBOSS_Info.text = "地狱恶犬,看起来有点凶狠。";
				break;
			case 1:
				C_Date.HP = 300000000L;
				txt_NewBOSS_Title.text = "！新BOSS地狱三头犬来袭！";
				txt_NewBOSS_Info.text = "地狱三头犬，地狱中的恶霸。原本是一只异常凶狠的地狱恶犬，在它咬死另外两只地狱恶犬，并把它们的头安在自己身上时，它就变成了——地狱三头犬。";
				break;
			case 2:
				C_Date.HP = 50000000000L;
				txt_NewBOSS_Title.text = "！新BOSS邪恶小龙师来袭！";
				txt_NewBOSS_Info.text = "在它的统治下，小人国充满了黑暗，是时候打倒它了！\n\n小人的愤怒：小人佣兵打这个BOSS时，伤害增加30%。";
				break;
			case 3:
				C_Date.HP = 90000000000L;
				txt_NewBOSS_Title.text = "！新BOSS邪恶小龙尊来袭！";
				txt_NewBOSS_Info.text = "噢不，还有一个！邪恶小龙尊是小人国幕后的真正统治者，打倒它！\n\n小人的愤怒：小人佣兵打这个BOSS时，伤害增加30%。";
				break;
			case 4:
				C_Date.HP = 2000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS虚空之虫来袭！";
				txt_NewBOSS_Info.text = "来自虚空的虚空之虫！\n\n虚空吞噬：一定的概率使受到的伤害无效化。\n虚空礼物：如果受到伤害，则有一定概率吐出来自虚空的资源。";
				break;
			case 5:
				C_Date.HP = 400000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS地食龙来袭！";
				txt_NewBOSS_Info.text = "皮糙肉厚的地食龙来了！\n\n肉身：钢铁系佣兵打它时，有概率掉落面包。";
				break;
			case 6:
				C_Date.HP = 5000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS黑暗守卫来袭！";
				txt_NewBOSS_Info.text = "黑暗之地的黑暗守卫来了！\n\n黑暗帷幕：除了魔能系佣兵，其他佣兵对它造成的攻击伤害只有90%。";
				break;
			case 7:
				C_Date.HP = 100000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS混沌之眼来袭！";
				txt_NewBOSS_Info.text = "有人说混沌初启时它就诞生了，有人说是它开启了混沌。不管怎样，它叫混沌之眼，它来了。\n\n";
				break;
			case 8:
				C_Date.HP = 900000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS腐岩巨人来袭！";
				txt_NewBOSS_Info.text = "作为太古之初的一块岩石，它已变得腐败，该消灭它了。\n\n岩肤：格挡93000伤害。";
				break;
			case 9:
				C_Date.HP = 3000000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS狰之刻印来袭！";
				txt_NewBOSS_Info.text = "没人知道它具体是什么生物。\n\n异常敏捷：一定的概率闪避伤害。";
				break;
			case 10:
				C_Date.HP = 6000000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS地陨龙来袭！";
				txt_NewBOSS_Info.text = "龙！开始现身了！\n\n龙肤10%：仅受到90%的伤害。";
				break;
			case 11:
				C_Date.HP = 7000000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS红刹龙来袭！";
				txt_NewBOSS_Info.text = "地狱炎龙红刹龙！\n\n龙肤40%：仅受到60%的伤害\n火焰免疫：烈焰系佣兵的攻击伤害降低50%\n炎之肉身：受到伤害时，有概率掉落一些烈焰";
				break;
			case 12:
				C_Date.HP = 8000000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS冥王龙来袭！";
				txt_NewBOSS_Info.text = "邪恶主宰冥王龙！\n\n龙肤70%：仅受到30%的伤害";
				break;
			case 13:
				C_Date.HP = 9000000000000000000L;
				txt_NewBOSS_Title.text = "！新BOSS圣空龙来袭！";
				txt_NewBOSS_Info.text = "至高无上的圣空龙！\n\n龙肤90%：仅受到10%的伤害";
				break;
			default:
				C_Date.HP = 9000000000000000900L;
				txt_NewBOSS_Title.text = "!";
				txt_NewBOSS_Info.text = "!";
				break;
		}

		// C_Date.HP already holds the new boss's health here; for WhichBOSS 5, newBOSS is 6 and HP
		// is 5000000000000000 before the player confirms.
		img_News_NewBOSS.gameObject.SetActive (true);
		
	}
	
	
	public void click_newBOSSOK ()
	{
		
		// Advancing here brings WhichBOSS in line with the HP set by showTheNewBOSS; on the ending
		// path it goes from 13 to 14, one past the last sprite, which the check below treats as
		// the end of the run.
		C_Date.WhichBOSS += 1;
		C_Date.isGameEnd = 0;
		C_Date.isWin = false;
		
		// The save comes before the restart check, so the advanced index and cleared flags are
		// stored on both paths.
		C_SaveLoad.toSaveGame ();
		
		if (C_Date.WhichBOSS >= 14)
		{
			
			// Counts one more full clear before ReStartGame runs C_Date.firstSet and saves again.
			C_Date.TongGuanCiShu_new += 1;
			
			ReStartGame();
			
			// Restores the button label that showTheEnd changed.
			btn_NewBossOk.transform.Find ("Text").GetComponent <Text> ().text = "确定";
		}
		
		// There is no return after ReStartGame, so these refreshes and the panel hiding still run
		// in this call.
		C_Client.reShowHPNum ();
		
		C_Client.show_HP ();

		C_Client.show_BOSS ();
		
		img_News_NewBOSS.gameObject.SetActive (false);
		
		img_background_win.gameObject.SetActive (false);
		
	}

	
	//重启游戏
	private void ReStartGame ()
	{
		
		// Writes the count and each entry's BianHao and LV to ObscuredPrefs under indexed keys;
		// three entries give howMuchShengQi 3, ShengQiBianHao0 to ShengQiBianHao2 and matching
		// ShengQiLV keys, all before C_Date.firstSet and before the list is replaced below.
		int length = C_Date.ShengQis.Count;
		
		ObscuredPrefs.SetInt ("howMuchShengQi", length);
		
		for (int i = 0; i < length; i++)
		{
			
			
			ObscuredPrefs.SetInt ("ShengQiBianHao" + i.ToString(), C_Date.ShengQis [i].BianHao);
			ObscuredPrefs.SetInt ("ShengQiLV" + i.ToString(), C_Date.ShengQis [i].LV);
			
		}
		
		// Runs C_Date.firstSet and then saves, so the stored game reflects the data after that
		// call rather than the finished run.
		C_Date.firstSet ();
		
		
		C_SaveLoad.toSaveGame ();
		
		C_Date.ShengQis = new System.Collections.Generic.List<BaseShengQiClass> ();
		
		Application.LoadLevel ("Scene_null");
		
	}
	
	//获取自己的PHB
	
	private void getPHB ()
	{
		
		// Recomputes the same score as showTheEnd and reports it first; the best single soldier
		// and the army total follow after the loop.
		GameDeFen = (long)(31536e+5 / C_Date.GameTime * 100);
		
		aNew.ReportScore ("com.miraLin.daboss.PHBScore", GameDeFen);
		
		
		//全军
		for (int i = 0; i < C_Date.Soldiers.Count; i++)
		{
			
			
			// A soldier's rate is ATK divided by AttCD, cast to long; ATK 500 with AttCD 2 gives
			// 250.
			long DPS = (long)(C_Date.Soldiers [i].ATK / C_Date.Soldiers [i].AttCD);
			// A value above 9e18 or below zero is treated as overflow and clamped to
			// 9000000000000000000, just under long.MaxValue.
			if (DPS > 9000000000000000000 || DPS < 0)
			{
				DPS = 9000000000000000000;
			}
			armyDPS += DPS;
			// The running sum is capped at 9200000000000000000; adding 9e18 to a sum already near
			// that limit passes long.MaxValue, wraps negative in unchecked arithmetic and is
			// caught by the < 0 test.
			if (armyDPS > 9200000000000000000 || armyDPS < 0)
			{
				armyDPS = 9200000000000000000;
			}
			
			// Keeps the largest single clamped rate seen so far.
			if (ZuiQiangSoldier < DPS)
			{
				ZuiQiangSoldier = DPS;
			}
		}
		
		//最厉害的士兵
		aNew.ReportScore ("com.miraLin.daboss.PHBsoldier", ZuiQiangSoldier);
		
		//全军结果
		aNew.ReportScore ("com.miraLin.daboss.PHBarmy", armyDPS);
		
		// When isNewWorld is 1 a second score is reported from a larger constant: GameTime 1000
		// gives 4153600000 / 1000 * 100 = 415360000.
		if (C_Date.isNewWorld ==1)
		{
			newWorldGameDeFen = (long)(41536e+5 / C_Date.GameTime * 100);
			aNew.ReportScore ("com.miraLin.daboss.PHBNewWorldScore", newWorldGameDeFen);
		}
		
		
	}
	
	
}
