/*
 * Static helpers that derive a scale value from a button size and screen figures, storing each
 * intermediate step in public static fields for other code to read.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

	public  static float zval;
	public  static float xval;
	public  static float xdashval, ydashval;
	public  static float buttonwidth,buttonheight,pageres,minscreen;

	
	public static void xfun(float buttonwidth,float buttonheight) {
		xval=buttonwidth / buttonheight;
	}
	
	public static void xdashfun(float buttonwidth,float pageres,float minscreen) {
		xdashval=(buttonwidth * minscreen / pageres );
	}
	
	public static void ydashfun(float minscreen,float xdashval) {
		ydashval=minscreen / xdashval;
	}
	
	public static void zfun() {
		zval = xval * ydashval;	
	}
	
	/// <summary>
	/// Order matters because ydashfun reads xdashval and zfun reads xval and ydashval. For width
	/// 200, height 100, pageres 1000 and minscreen 500, the values are xval 2, xdashval 100,
	/// ydashval 5 and zval 10, which equals pageres divided by height.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres, float minscreen) {
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}



	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
