/*
 * At Start, swaps the placeholder "$1.99" in this object's label text for the premium package
 * price.
 */
using UnityEngine;

public class DynamicePriceLabel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(GetComponent<UILabel>()){
			GetComponent<UILabel>().text = GetComponent<UILabel>().text.Replace("$1.99", MunerisController.premiumPackagePrice);
		}
	}
}
