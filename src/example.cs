/*
 * Shows a frames-per-second readout, recomputed every updateInterval seconds of real time.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using LitJson;


public class example : MonoBehaviour {

	private double lastInterval;
	private int frames= 0;
	private float fps;
	public float updateInterval = 0.5f;

	void Start () {
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	
	void OnGUI () {
		GUILayout.Label (" " +fps.ToString("f2"));

	}
	
	// Update is called once per frame
	void Update ()
	{
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if( timeNow > lastInterval + updateInterval )
		{
			// For example, 30 frames over 0.5 s gives 60, shown with two decimals.
			fps = (float)(frames / (timeNow - lastInterval));
			frames = 0 ;
			lastInterval = timeNow;
		}
	}

}
