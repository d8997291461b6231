using UnityEngine;

/// <summary>
/// A little script for label widgets that allows them to ask the localization system for their translation.
/// </summary>

public class LocalizeLabel : MonoBehaviour
{
	public string key;

	/// <summary>
	/// Sets the text once in Awake, so a later change of language does not update a label already
	/// loaded.
	/// </summary>
	void Awake ()
	{
		// A UILabel wins when the object also has a TextMesh; with neither, nothing happens.
		if (GetComponent<UILabel>())
		{
			GetComponent<UILabel>().text = LocalizationController.Translate (key);
		}
		else if (GetComponent<TextMesh>())
		{
			GetComponent<TextMesh>().text = LocalizationController.Translate (key);
		}
	}
}
