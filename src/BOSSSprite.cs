/*
 * Keeps the fourteen boss sprites in a static array, copied from the inspector array in Start, so
 * static code can read them: whatBOSSSpriteUWant maps a name to a slot, and C_Win_New indexes the
 * array directly by C_Date.WhichBOSS.
 */
using UnityEngine;


public class BOSSSprite : MonoBehaviour {
	
	public static Sprite[] BOSSSprites = new Sprite[14];
	
	public Sprite[] BOSSSprites_public = new Sprite[14];


	

	// Use this for initialization
	
	void Start () {
		for (int i = 0; i < BOSSSprites.Length; i++)
		{
			BOSSSprites [i] = BOSSSprites_public [i];
		}
	}
	
	//动态读入图像
	public static Sprite whatBOSSSpriteUWant (string BOSSName)
	{

		// An unknown name logs an error and returns null.
		switch(BOSSName)
		{
			case "地狱恶犬":
				return BOSSSprites[0];
			case "地狱三头犬":
				return BOSSSprites[1];
			case "邪恶小龙师":
				return BOSSSprites[2];
			case "邪恶小龙尊":
				return BOSSSprites[3];
			case "虚空之虫":
				return BOSSSprites[4];
			case "地食龙":
				return BOSSSprites[5];
			case "黑暗守卫":
				return BOSSSprites[6];
			case "混沌之眼":
				return BOSSSprites[7];
			case "腐岩巨人":
				return BOSSSprites[8];
			case "狰之刻印":
				return BOSSSprites[9];
			case "地陨龙":
				return BOSSSprites[10];
			case "红刹龙":
				return BOSSSprites[11];
			case "冥王龙":
				return BOSSSprites[12];
			case "圣空龙":
				return BOSSSprites[13];
			default:
				Debug.LogError ("BOSS图像！！！");
				return null;
				
		}
		
	}
	
	
}
