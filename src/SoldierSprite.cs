/*
 * Stores thirty-eight soldier sprites in a static array so code without an instance can look them
 * up: Start copies them from the inspector array, and whatSoldierSpriteUWant turns a soldier name
 * into one of slots 0 to 37.
 */
using UnityEngine;


public class SoldierSprite : MonoBehaviour {
	
	public static Sprite[] SoldierSprites = new Sprite[38];
	
	public Sprite[] SoldierSprites_public = new Sprite[38];
	
	
	
	
	// Use this for initialization
	
	void Start () {
		// The loop runs over the static array's length, so the inspector array needs at least 38
		// entries or indexing throws; entries left unset in the inspector copy across as null.
		for (int i = 0; i < SoldierSprites.Length; i++)
		{
			SoldierSprites [i] = SoldierSprites_public [i];
		}
	}
	
	//动态读入图像
	public static Sprite whatSoldierSpriteUWant (string SoldierName)
	{
		
		// Matching is on the exact name string, with each case tied to one slot; any other name,
		// including a spelling variant, logs an error and the caller receives null.
		switch(SoldierName)
		{
			case "小勇者":
				return SoldierSprites[0];
			case "初级士兵":
				return SoldierSprites[1];
			case "厨子战士":
				return SoldierSprites[2];
			case "女弓手":
				return SoldierSprites[3];
			case "女刀客":
				return SoldierSprites[4];
			case "鹿战士":
				return SoldierSprites[5];
			case "猴子战士":
				return SoldierSprites[6];
			case "精怪战士":
				return SoldierSprites[7];
			case "精怪火术士":
				return SoldierSprites[8];
			case "皇家侍卫":
				return SoldierSprites[9];
			case "人马射手":
				return SoldierSprites[10];
			case "烟雾战士":
				return SoldierSprites[11];
			case "皇家骑士":
				return SoldierSprites[12];
			case "小人火剑士":
				return SoldierSprites[13];
			case "小人冰魂使":
				return SoldierSprites[14];
			case "小人风战士":
				return SoldierSprites[15];
			case "小人魔导士":
				return SoldierSprites[16];
			case "疾忍者":
				return SoldierSprites[17];
			case "鸦天狗":
				return SoldierSprites[18];
			case "赤恶鬼":
				return SoldierSprites[19];
			case "柳剑客":
				return SoldierSprites[20];
			case "天使战士":
				return SoldierSprites[21];
			case "丰收天使":
				return SoldierSprites[22];
			case "熔岩魔像":
				return SoldierSprites[23];
			case "夜剑客":
				return SoldierSprites[24];
			case "惩戒天使":
				return SoldierSprites[25];
			case "大法师":
				return SoldierSprites[26];
			case "传说剑卫":
				return SoldierSprites[27];
			case "冰霜女皇":
				return SoldierSprites[28];
			case "圣天使":
				return SoldierSprites[29];
			case "冰之女儿":
				return SoldierSprites[30];
			case "八岐大蛇":
				return SoldierSprites[31];
			case "时之魔神":
				return SoldierSprites[32];
			case "远古龙鲨":
				return SoldierSprites[33];
			case "万之恶魔":
				return SoldierSprites[34];
			case "神鸡":
				return SoldierSprites[35];
			case "蓝幼龙":
				return SoldierSprites[36];
			case "白龙驹":
				return SoldierSprites[37];
			default:
				Debug.LogError ("雇佣兵图像！！！");
				return null;
				
		}
	}
	
	
}
