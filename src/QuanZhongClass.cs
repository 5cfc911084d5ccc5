/*
 * Picks one index at random, with each index's chance proportional to its weight; an empty list
 * gives -1.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuanZhongClass {
	
	public static int theOne_QuanZhong( List<int> theList){
		
		if (theList.Count <= 0) {
			Debug.Log("QuanZhongClass_theList.length is less than 1");			
			return -1;
		}

		int chosen = -1;
		int totalWeight = 0;
		for (int i = 0; i < theList.Count; i++) {
			totalWeight+=theList[i];
		}

		// The integer Range excludes its upper bound, so ran is 1..total. For weights [20,33,15],
		// total is 68 and ran 21..53 selects index 1.
		int ran = Random.Range (1, totalWeight + 1);

		int your_Range = 0;
		
		for (int m = 0; m < theList.Count; m++) {
			your_Range += theList [m];
			if(ran<=your_Range){
				chosen = m;
				break;
			}
		}

		return chosen;
		
	}
}
