/*
 * Each frame, keeps active only the listed UI elements whose screen rectangles overlap this
 * object's rectangle, and deactivates the rest.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScreenVisibleController : MonoBehaviour {

	private RectTransform rectTransform;
	public List<RectTransform> list = new List<RectTransform>();

	// Use this for initialization
	void Start () {
		rectTransform = GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update () {
		Rect screenRect = RectTransformToScreenSpace (rectTransform);
		foreach (RectTransform poolItemTransform in list) {
			Rect poolItemTransformRect = RectTransformToScreenSpace (poolItemTransform);
			poolItemTransform.gameObject.SetActive (poolItemTransformRect.Overlaps (screenRect));		
		}
	}

	/// <summary>
	/// Treats position as pixel coordinates and flips y so the origin is top-left. For example, at
	/// scale 1, size 100x50, pivot (0.5,0.5), position (200,300) and screen height 800 give x 150,
	/// y 475, width 99, height 49.
	/// </summary>
	public static Rect RectTransformToScreenSpace(RectTransform transform)
	{
		Vector2 size = Vector2.Scale(transform.rect.size, transform.lossyScale);
		
		Rect rect = new Rect();
		rect.x = transform.position.x;
		rect.y = Screen.height - transform.position.y;
		rect.width = size.x - 1 ;
		rect.height = size.y - 1 ;
		
		rect.x -= (transform.pivot.x * size.x);
		rect.y -= ((1.0f - transform.pivot.y) * size.y);
		
		return rect;
	}
}
