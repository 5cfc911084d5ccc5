using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
#if UNITY_ANDROID 
 using GooglePlayGames;
#endif

public class C_Date {
	public static ObscuredLong Gold;
	public static ObscuredInt GameTime;

	//이것론 Loader 에 실제 load 시킨 후로 다시 다음 화면으로 넘어간다.
	public static void alwayMustFirstSet(){//얘는 게임 자체가 로딩될 때마다의 데이터 불러오기
		Soldiers.Add (new soldier_xiaoYongZhe_Class ());
		firstSetGuYong ();
		firstSetShengQi_All ();
		Buildings_name_ziYuan = new ObscuredInt[]{ 6, 6, 1, 1, 2, 3 };
		Buildings_price_gold = new ObscuredLong[]{ 300, 500, 2000, 2000, 10000, 13000 };
		Buildings_price_ziYuan = new ObscuredLong[]{ 0, 0, 10, 10, 10, 10 };
		ProduceCD = new ObscuredInt[]{ 3, 4, 7, 7, 11, 12 };
		whatSoldierSkill = new ObscuredInt[37];
	}
	public static ObscuredInt isNewBanBen = 0;//버전마다 다름
	public static ObscuredInt isGameEnd = 0;
	public static ObscuredBool isWin = false;
	public static ObscuredInt haveShangChuanPaiHang = 0;

	public static ObscuredLong HP = 9000000000000000900;
	public static ObscuredInt eventTime = 30*60;
	public static ObscuredInt TongGuanCiShu = 0;//다음 게임으로 넘어가면 커짐
	public static ObscuredInt TongGuanCiShu_new = 0;//이전의 wave 를 기록
	public static ObscuredInt WhichBOSS = 0;


	public static ObscuredLong[] ZiYuans = new ObscuredLong[7];	//게임 시작할 때만 빼고 끝날 때 초기화

	public static ObscuredInt[] Buildings = new ObscuredInt[6];//게임 시작할 때만 빼고 끝날 때 초기화

	public static ObscuredLong[] Buildings_price_gold = new ObscuredLong[6];//게임 시작할 때 다시 설정
	public static ObscuredInt[] Buildings_name_ziYuan = new ObscuredInt[6];//얘도 게임 시작할 때에 ㅓ다시 한번 설정
	public static ObscuredLong[] Buildings_price_ziYuan = new ObscuredLong[6];//얘도 게임 시작할 때에 ㅓ다시 한번 설정
	public static ObscuredInt[] ProduceCD = new ObscuredInt[] { 3, 4, 7, 7, 11, 12};//얘도 게임 시작할 때에 ㅓ다시 한번 설정
		
	public static List<string> commonSkills = new List<string>( ); //게임 시작할 때에 ㅓ다시 한번 설정

	public static ObscuredFloat ZiYuan_CanShu = 1;//게임 시작할 때 설정(1차적)
	public static ObscuredFloat Skill_CanShu = 1;//이거는 기존의 skill 각각에다가 곱하는 참수로 만들었고
	public static ObscuredFloat Gold_CanShu = 1;//얘도 게임 시작할 때설정
	public static ObscuredDouble[] ATK_CanShu = new ObscuredDouble[]{ 1, 1, 1, 1, 1, 1, 1 };//얘도 계속 끝날 때 초기화
	public static ObscuredInt XingYunCao= 0;
	public static ObscuredInt num_TianCiBaoXiang= 0;//게임 시작할 때 설정
	public static ObscuredInt[] XYC_haveGuYong = new ObscuredInt[7]{0,0,0,0,0,0,0 };
	public static ObscuredInt XYC_TVcd = 30*60;
	public static ObscuredInt XYC_HuangJinZhiXin = 0;
	public static ObscuredInt XYC_FXcd = 24*3600;


	public static ObscuredInt XYC_ChongZhiDuoShao = 0;
	public static ObscuredInt[] XYC_GouMaiJiLu = new ObscuredInt[13];
	public static ObscuredInt[] XYC_FirstBuy = new ObscuredInt [4];



	public static ObscuredInt which_ChongBai = -1;//얘는 게임 시작할 때 항상 쓸데없는 값으로 reset 해준다.
	public static ObscuredInt isNewWorld = 1;
	public static ObscuredInt isFirstGame = 0;
	public static List<ObscuredInt> whichHaveGuYong = new List<ObscuredInt> ();
	public static List<ObscuredInt> howATKLv = new List<ObscuredInt> ();
	public static List<ObscuredInt> howAttCDLv = new List<ObscuredInt> ();
	public static List<ObscuredLong> howATK = new List<ObscuredLong>();
	public static List<ObscuredDouble> howAttCD = new List<ObscuredDouble> ();

	public static int diXiaoHao = 0;
	public static int showDamInSoldier = 0;
	public static int showDamInBOSS = 0;
	public static int showSkill = 0;
	public static int XYCsc_jieDuan = 0;
	public static int ATK_u = 1;

	public static List<BaseSoldierClass> Soldiers = new List<BaseSoldierClass>();//얘는 시작할때 하나 넣어주고 끝날 때 청소
	public static List<Image> Soldier_imgs = new List<Image>();//얘도 게임 끝날때 무조건 다시
	public static List<BaseSoldierClass> guYongs = new List<BaseSoldierClass>();//게임 시작할 때 설정
	public static List<Button> guYong_btns = new List<Button>();//얘는 pan_main 에서 넣어준다.
	public static List<BaseShengQiClass> ShengQis = new List<BaseShengQiClass>();
	public static List<Image> ShengQi_imgs = new List<Image>();
	public static List<BaseShengQiClass> ShengQis_All = new List<BaseShengQiClass>();
	public static string playerName;
	public static ObscuredInt[] whatSoldierSkill = new ObscuredInt[37];//기본 모든 용병의 진화 정도


	public static ObscuredInt howJinHuaMingEr = 0;
	public static int ifCanSave = 0;
	public static Dictionary<string, List<BmobGameObject>> leaderBoardDic = new Dictionary<string, List<BmobGameObject>>();

	static void firstSetGuYong(){
		//1--.각 용병 객체 생성
		guYongs.Add(new soldier_chuJiShiBing_Class());
		guYongs.Add(new soldier_chuZiZhanShi_Class());
		guYongs.Add(new soldier_nvGongShou_Class());
		guYongs.Add(new soldier_nvDaoKe_Class());
		guYongs.Add(new soldier_luZhanShi_Class());
		guYongs.Add(new soldier_houZiZhanShi_Class());
		guYongs.Add(new soldier_jingGuaiZhanShi_Class());
		guYongs.Add(new soldier_jingGuaiHuoShuShi_Class());
		guYongs.Add(new soldier_huangJiaShiWei_Class());
		guYongs.Add(new soldier_renMaSheShou_Class());
		guYongs.Add(new soldier_yanWuZhanShi_Class());
		guYongs.Add(new soldier_huangJiaQiShi_Class());
		guYongs.Add(new soldier_xiaoRenHuoJianShi_Class());
		guYongs.Add(new soldier_xiaoRenBingHunShi_Class());
		guYongs.Add(new soldier_xiaoRenFengZhanShi_Class());
		guYongs.Add(new soldier_xiaoRenMoDaoShi_Class());
		guYongs.Add(new soldier_jiRenZhe_Class());
		guYongs.Add(new soldier_yaTianGou_Class());
		guYongs.Add(new soldier_chiEGui_Class());
		guYongs.Add(new soldier_liuJianKe_Class());
		guYongs.Add(new soldier_tianShiZhanShi_Class());
		guYongs.Add(new soldier_fengShouTianShi_Class());
		guYongs.Add(new soldier_rongYanMoXiang_Class());
		guYongs.Add(new soldier_yeJianKe_Class());
		guYongs.Add(new soldier_chengJieTianShi_Class());
		guYongs.Add(new soldier_daFaShi_Class());
		guYongs.Add(new soldier_chuanShuoJianWei_Class());
		guYongs.Add(new soldier_bingShuangNvHuang_Class());
		guYongs.Add(new soldier_shengTianShi_Class());
		guYongs.Add(new soldier_bingZhiNvEr_Class());
		guYongs.Add(new soldier_baQiDaShe_Class());
		guYongs.Add(new soldier_shiZhiMoShen_Class());
		guYongs.Add(new soldier_yuanGuLongSha_Class());
		guYongs.Add(new soldier_wanZhiEMo_Class());
		guYongs.Add(new soldier_shenJi_Class());
		guYongs.Add(new soldier_lanYouLong_Class());
		guYongs.Add(new soldier_baiLongJv_Class());


		//add---how add atk, gold for you, time for you	
		for (int i = 0; i < guYongs.Count-8; i++) {
			guYongs[i].AddHowATK = (long)(guYongs [i].ATK * 0.5);
			guYongs [i].costGold_AddATK = (long)(guYongs [i].costGold_GuYong*0.5);
			guYongs [i].costGold_costAttCD = (long)(guYongs [i].costGold_GuYong*0.5);
			guYongs [i].costZiYuan_AddATK = (long)(guYongs [i].costZiYuan_GuYong*0.5);
			guYongs [i].costZiYuan_costAttCD = (long)(guYongs [i].costZiYuan_GuYong*0.5);
		}
		for (int i = 32; i < 33; i++) {
			guYongs[i].AddHowATK = (long)(guYongs [i].ATK * 0.5);
			guYongs [i].costGold_AddATK = (long)(guYongs [i].costGold_GuYong*0.5);
			guYongs [i].costGold_costAttCD = (long)(guYongs [i].costGold_GuYong*0.5);
			guYongs [i].costZiYuan_AddATK = (long)(guYongs [i].costZiYuan_GuYong*0.5);
			guYongs [i].costZiYuan_costAttCD = (long)(guYongs [i].costZiYuan_GuYong*0.5);
		}
	}
	static void firstSetShengQi_All(){
		//assign all 가능한 shengQi_All
		ShengQis_All.Add (new shengQi_GuangZhiShengJian_Class());
		ShengQis_All.Add (new shengQi_MoZhiShengJian_Class());
		ShengQis_All.Add (new shengQi_HuoYanShengJian_Class());
		ShengQis_All.Add (new shengQi_BingShuangShengJian_Class());
		ShengQis_All.Add (new shengQi_FengShouZhiYe_Class());
		ShengQis_All.Add (new shengQi_DaMoFaMao_Class());
		ShengQis_All.Add (new shengQi_HuangJinZhiXin_Class());
		ShengQis_All.Add (new shengQi_HongLongZhiXin_Class());
		ShengQis_All.Add (new shengQi_SheQuZhiZhua_Class());
		ShengQis_All.Add (new shengQi_GangLianQuanTao_Class());
		ShengQis_All.Add (new shengQi_GuangZhiBiShou_Class());
		ShengQis_All.Add (new shengQi_MoZHiBiShou_Class());
		ShengQis_All.Add (new shengQi_YanZhiBiShou_Class());
		ShengQis_All.Add (new shengQi_BingZhiBiShou_Class());
		ShengQis_All.Add (new shengQi_LiLiangJvJian_Class());
		ShengQis_All.Add (new shengQi_HuangJinQuanZhang_Class());
		ShengQis_All.Add (new shengQi_ShengLongXiangLian_Class());
	}
	public static void firstSet(){//每次开始新游戏时设置
		isGameEnd = (0);//it is must to set 0 because it set in choose wavv
		haveShangChuanPaiHang = 0;

		HP = 100000000;
		Gold = 100;
		GameTime = 0;
		eventTime = 30 * 60;
		for (int i = 0; i < 6; i++) {
			ZiYuans [i] = ((0));
			Buildings [i]= ((0));
		}
		commonSkills = new List<string>();
		ZiYuan_CanShu = 1;
		Skill_CanShu = 1;
		Gold_CanShu = 1;
		num_TianCiBaoXiang= 0;
		for (int i = 0; i < 7; i++) {
		XYC_haveGuYong [i] = 0;
		}

		if (isFirstGame == 0) {
			XYC_TVcd = 30 * 60;
			XYC_FXcd = 0;
		} else {
		}
		isFirstGame = 1;
		whichHaveGuYong = new List<ObscuredInt> ();
		howATKLv = new List<ObscuredInt> ();
		howAttCDLv = new List<ObscuredInt> ();
		howATK = new List<ObscuredLong>();
		howAttCD = new List<ObscuredDouble> ();
		ATK_u = 1;
		which_ChongBai = -1;
		Soldiers = new List<BaseSoldierClass>();
		Soldier_imgs = new List<Image>();
		guYongs = new List<BaseSoldierClass>();
		guYong_btns = new List<Button>();
		ShengQis_All = new List<BaseShengQiClass>();
		C_ShengQi.txt_ShengQiNames = new List<Text>();
		C_ShengQi.txt_ShengQiLVs = new List<Text>();
		WhichBOSS = 0;
		for (int i = 0; i < 7; i++) {
		ATK_CanShu[i] = 1;
		}
		ifCanSave = 1;
	}
}
