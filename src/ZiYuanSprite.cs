/*
 * Copies six inspector sprites into a seven-slot static array and leaves the last slot null.
 */
using UnityEngine;


public class ZiYuanSprite : MonoBehaviour {
	
	public static Sprite[] ZiYuanSprites = new Sprite[7];
	
	public Sprite[] ZiYuanSprites_public = new Sprite[6];
	
	
	
	
	// Use this for initialization
	
	void Start () {
		for (int i = 0; i < 6; i++)
		{
			ZiYuanSprites [i] = ZiYuanSprites_public [i];
		}
		ZiYuanSprites [6] = null;
	}
	
	
	
}
