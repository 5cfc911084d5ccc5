/*
 * Defines eleven artifact types that derive from BaseShengQiClass and have no logic of their own.
 * Each constructor only assigns fixed values to inherited properties: a display name, a
 * description, BianHao, LV starting at 1, CostXYC, JieJi and QuanZhong. The eleven BianHao values
 * are all distinct. They do not follow the numbers in the header comments; for example, the class
 * headed 圣器12 sets BianHao 7. Go by the assigned value when matching an artifact to its index.
 */
using UnityEngine;

//圣器1
public class shengQi_GuangZhiShengJian_Class : BaseShengQiClass
{
	public shengQi_GuangZhiShengJian_Class(){
		Name = "光之圣剑";
		Description = "传说为神圣欧拉的佩剑，拥有无穷神圣的力量。";
		BianHao = 0;
		LV = 1;
		CostXYC = 340;
		JieJi = 3;
		QuanZhong = 14;
	}
}

//圣器12
public class shengQi_HongLongZhiXin_Class : BaseShengQiClass
{
	public shengQi_HongLongZhiXin_Class(){
		Name = "红龙之心";
		Description = "由传奇生物红龙的心脏制作而成，能源源不断地提升力量！";
		BianHao = 7;
		LV = 1;
		CostXYC = 700;
		JieJi = 3;
		QuanZhong = 5;
	}
}

//圣器16
public class shengQi_HuangJinQuanZhang_Class : BaseShengQiClass
{
	public shengQi_HuangJinQuanZhang_Class(){
		Name = "黄金权杖";
		Description = "传奇炼金师（法师？）梅肯的权杖，能将东西变成黄金。";
		BianHao = 15;
		LV = 1;
		CostXYC = 370;
		JieJi = 3;
		QuanZhong = 18;
	}
}

//圣器7
public class shengQi_HuangJinZhiXin_Class : BaseShengQiClass
{
	public shengQi_HuangJinZhiXin_Class(){
		Name = "黄金之心";
		Description = "传奇造物黄金巨人的核心！";
		BianHao = 6;
		LV = 1;
		CostXYC = 270;
		JieJi = 2;
		QuanZhong = 20;
	}
}

//圣器3
public class shengQi_HuoYanShengJian_Class : BaseShengQiClass
{
	public shengQi_HuoYanShengJian_Class(){
		Name = "火焰圣剑";
		Description = "附有无尽烈焰的圣剑。";
		BianHao = 2;
		LV = 1;
		CostXYC = 280;
		JieJi = 2;
		QuanZhong = 20;
	}
}

//圣器14
public class shengQi_LiLiangJvJian_Class : BaseShengQiClass
{
	public shengQi_LiLiangJvJian_Class(){
		Name = "力量巨剑";
		Description = "大帝佛尔手持这把力量巨剑，带领军队战无不胜，征服了西方大陆。";
		BianHao = 14;
		LV = 1;
		CostXYC = 390;
		JieJi = 3;
		QuanZhong = 9;
	}
}

//圣器10
public class shengQi_MoZHiBiShou_Class : BaseShengQiClass
{
	/// <summary>
	/// This constructor and the 焰之匕首 one are the only two with JieJi 1, and they share the highest
	/// QuanZhong of the set, 33.
	/// </summary>
	public shengQi_MoZHiBiShou_Class(){
		Name = "魔之匕首";
		Description = "带有魔能力量的匕首。";
		BianHao = 11;
		LV = 1;
		CostXYC = 160;
		JieJi = 1;
		QuanZhong = 33;
	}
}

//圣器2
public class shengQi_MoZhiShengJian_Class : BaseShengQiClass
{
	public shengQi_MoZhiShengJian_Class(){
		Name = "魔之圣剑";
		Description = "蕴含无限魔能之圣剑。";
		BianHao = 1;
		LV = 1;
		CostXYC = 310;
		JieJi = 2;
		QuanZhong = 20;
	}
}

//圣器17
public class shengQi_ShengLongXiangLian_Class : BaseShengQiClass
{
	/// <summary>
	/// CostXYC 9999 is far above the other ten costs, which run from 150 to 700. JieJi 5 is the
	/// only value above 3, and QuanZhong 0 is the only zero.
	/// </summary>
	public shengQi_ShengLongXiangLian_Class(){
		Name = "圣龙项链";
		Description = "用圣空龙龙鳞制成的项链，拥有无穷无尽的能量。";
		BianHao = 16;
		LV = 1;
		CostXYC = 9999;
		JieJi = 5;
		QuanZhong = 0;
	}
}

//圣器13
public class shengQi_SheQuZhiZhua_Class : BaseShengQiClass
{
	public shengQi_SheQuZhiZhua_Class(){
		Name = "摄取之爪";
		Description = "贪食蛙王的爪子，可以摄取抓到的一切。";
		BianHao = 8;
		LV = 1;
		CostXYC = 500;
		JieJi = 3;
		QuanZhong = 13;
	}
}

//圣器9
public class shengQi_YanZhiBiShou_Class : BaseShengQiClass
{
	public shengQi_YanZhiBiShou_Class(){
		Name = "焰之匕首";
		Description = "带有烈焰力量的匕首。";
		BianHao = 12;
		LV = 1;
		CostXYC = 150;
		JieJi = 1;
		QuanZhong = 33;
	}
}
