using UnityEngine;

public class ColorToneController : MonoBehaviour
{
	public enum ColorTone
	{
		Blue,
		Green,
		Orange,
		Pink,
	}

	public static ColorToneController instance;

	public UIWidget[] widgets;
	public Color[] toneColors = {
		new Color(0.27f, 0.6f, 0.86f),
		new Color(0.36f, 0.72f, 0.36f),
		new Color(0.95f, 0.55f, 0.2f),
		new Color(0.93f, 0.45f, 0.62f),
	};

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Colours the widgets with the colour of the current GameData.colorTone.
	/// </summary>
	public void Reset()
	{
		foreach (UIWidget widget in widgets)
			widget.color = toneColors[(int)GameData.colorTone];
	}
}
