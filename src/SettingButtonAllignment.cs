/*
 * Stacks buttons in a column below the first one. Each later button keeps the first button's x and
 * z and steps distance times Helper.stretchWidth lower, so they sit 200 apart at a factor of 1. An
 * empty array does nothing.
 */
using UnityEngine;

public class SettingButtonAllignment : MonoBehaviour {
    public Transform[] buttons;
    public float distance = 200;
    
	// Use this for initialization
	void Start () {
        if (buttons.Length == 0)
        {
            return;
        }
        Vector3 position = buttons[0].localPosition;
        float dis = Helper.stretchWidth * distance;
        for (int i = 1; i < buttons.Length; ++i)
        {
            position -= new Vector3(0, dis, 0);
            buttons[i].localPosition = position;
        }


	}
}
