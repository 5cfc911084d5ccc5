/*
 * Makes this UI element bob forever by tweening it 40 units up over 1.2 s, then back down, with
 * each leg scheduling the next through Timer.
 */
using UnityEngine;
using DG.Tweening;

public class ShouZhiTiaoDong : MonoBehaviour {
	void Start () {
		// The rest position is read once and passed along, so every cycle returns to the same spot
		// instead of drifting.
		float xx = this.gameObject.transform.localPosition.x;
		float yy = this.gameObject.transform.localPosition.y;
		goUp (xx, yy);
	}

	void goUp (float xx, float yy) {
		RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
		
		rectTransform.DOLocalMove (new Vector3 (xx, yy+40f, 0), 1.2f, false);
		Timer.Wait(1.2f,delegate()
		           { 
			goDown (xx, yy);
		});
		
	}
	
	
	void goDown (float xx, float yy) {
		RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
		
		rectTransform.DOLocalMove (new Vector3 (xx, yy, 0), 1.2f, false);
		Timer.Wait(1.2f,delegate()
		           { 
			goUp (xx, yy);
		});
		
	}
}
