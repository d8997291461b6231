/*
 * Moves this object once, at Start, to a corner chosen by style: half the screen width left or
 * right, 1024 down or up, plus pixelOffset.
 */
using UnityEngine;

public class CustomUIAnchor : MonoBehaviour {
	public Style style;
	public Vector3 pixelOffset;

	public enum Style{
		BottomRight,
		BottomLeft,
		TopLeft,

	}
	
	// Use this for initialization
	void Start () {
		Vector3 stylePosOffset = Vector3.zero;
		switch(style){
		case Style.BottomLeft:
			stylePosOffset = new Vector3(-(Helper.screenWidth/2), -1024f);
			break;
		case Style.BottomRight:
			stylePosOffset = new Vector3((Helper.screenWidth/2), -1024f);
			break;
		case Style.TopLeft:
			stylePosOffset = new Vector3(-(Helper.screenWidth/2), 1024f);
			break;
		}
		// Sets localPosition, so the result is relative to the parent.
		transform.localPosition = stylePosOffset + pixelOffset;
	}
}
