/*
 * Keeps seventeen inspector-assigned sprites in a static array, copied in Start, so static code
 * can fetch one by name through whatShengQiSpriteUWant; the case order matches slots 0 to 16.
 */
using UnityEngine;


public class ShengQiSprite : MonoBehaviour {
	
	public static Sprite[] ShengQiSprites = new Sprite[17];
	
	public Sprite[] ShengQiSprites_public = new Sprite[17];
	
	
	
	
	// Use this for initialization
	
	void Start () {
		for (int i = 0; i < ShengQiSprites.Length; i++)
		{
			ShengQiSprites [i] = ShengQiSprites_public [i];
		}
	}
	
	//动态读入图像
	public static Sprite whatShengQiSpriteUWant (string ShengQiName)
	{
		
		// Each known name returns a fixed slot; an unknown name logs an error and returns null,
		// and calls made before Start runs get null because the static slots are still empty.
		switch(ShengQiName)
		{
			case "光之圣剑":
				return ShengQiSprites[0];
			case "魔之圣剑":
				return ShengQiSprites[1];
			case "火焰圣剑":
				return ShengQiSprites[2];
			case "冰霜圣剑":
				return ShengQiSprites[3];
			case "丰收之叶":
				return ShengQiSprites[4];
			case "大魔法帽":
				return ShengQiSprites[5];
			case "黄金之心":
				return ShengQiSprites[6];
			case "红龙之心":
				return ShengQiSprites[7];
			case "摄取之爪":
				return ShengQiSprites[8];
			case "钢炼拳套":
				return ShengQiSprites[9];
			case "光之匕首":
				return ShengQiSprites[10];
			case "魔之匕首":
				return ShengQiSprites[11];
			case "焰之匕首":
				return ShengQiSprites[12];
			case "冰之匕首":
				return ShengQiSprites[13];
			case "力量巨剑":
				return ShengQiSprites[14];
			case "黄金权杖":
				return ShengQiSprites[15];
			case "圣龙项链":
				return ShengQiSprites[16];
			default:
				Debug.LogError ("圣器图像！！！");
				return null;
				
		}
	}
	
	
}
