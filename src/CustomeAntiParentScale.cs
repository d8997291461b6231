/*
 * At Start, cancels the parent's scaling: X by the inverse of stretchWidth and Y by the inverse of
 * the parent's Y scale.
 */
using UnityEngine;

public class CustomeAntiParentScale : MonoBehaviour {
	public int labelWidth;
	public int labelHeight;

	// Use this for initialization
	void Start () {
		transform.localScale = new Vector3(1f/Helper.stretchWidth, 1f/transform.parent.localScale.y, 1);

		if(GetComponent<UILabel>() != null){
			UILabel label = GetComponent<UILabel>();
			// Only the label width is multiplied by stretchWidth; for example, 100 at 1.5 gives
			// 150.
			label.SetDimensions((int)(labelWidth*Helper.stretchWidth), labelHeight);
		}
	}
}
