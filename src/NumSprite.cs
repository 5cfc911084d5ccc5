/*
 * At Start, copies ten inspector sprites into static NumSprites for access without an instance.
 */
using UnityEngine;

public class NumSprite : MonoBehaviour {
	
	public static Sprite[] NumSprites = new Sprite[10];
	
	public Sprite[] NumSprites_public = new Sprite[10];
	
	
	// Use this for initialization
	
	void Start () {
		for (int i = 0; i < NumSprites.Length; i++)
		{
			NumSprites [i] = NumSprites_public [i];
		}
	}
	
	
	
}
