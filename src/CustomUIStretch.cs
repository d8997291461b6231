/*
 * In Awake, scales this object by Helper.stretchWidth, on X and Y for Whole or on X only for
 * WidthOnly, with Z kept at 1.
 */
using UnityEngine;

public class CustomUIStretch : MonoBehaviour {
	public Style style;

	public enum Style{
		Whole,
		WidthOnly,
	}
	
	// Use this for initialization
	void Awake () {
		float stretchRatio = Helper.stretchWidth;
		
		if(style == Style.Whole){			
			transform.localScale = new Vector3(stretchRatio, stretchRatio, 1);
		}
		else if(style == Style.WidthOnly){
			transform.localScale = new Vector3(stretchRatio, 1, 1);
		}		
	}

}
