using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the Tutorial scene as Unity would load it, with its fields set, and plays drags on it by
/// touch. The example and the tests share it.
/// </summary>
public static class TutorialScene
{
	/// <summary>Long enough for the tiles to settle and the next step's tiles to flash.</summary>
	public const float SettleSeconds = 4.5f;

	public static InGameTutorialController Build()
	{
		GameObject cameraObject = new GameObject("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.transform.position = new Vector3(0, -0.365f, -10);
		cameraObject.AddComponent<Camera>().orthographicSize = 1;
		new GameObject("Localization").AddComponent<LocalizationController>();

		GameObject box = new GameObject("Box");
		box.AddComponent<SpriteRenderer>();
		box.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.19f, 0.1f);
		box.AddComponent<LineRenderer>();
		Child<TextMesh>("Number", box.transform);
		Host.Prefab(box);

		GameObject effectBox = new GameObject("EffectBox");
		effectBox.AddComponent<SpriteRenderer>();
		effectBox.AddComponent<EffectBox>();
		Host.Prefab(effectBox);

		Transform ui = Node("UI Root", null);
		InGameTutorialController tutorial = Child<InGameTutorialController>("Tutorial", null);
		EffectController effects = Child<EffectController>("Effects", ui);
		effects.effectBox_Prefab = effectBox;
		effects.effect_score_S = Popup<UILabel>("Score S", ui);
		effects.effect_score_L = Popup<UILabel>("Score L", ui);
		effects.effect_time_G = Popup<UILabel>("Time G", ui);
		effects.effect_time_R = Popup<UILabel>("Time R", ui);
		effects.effect_good = Popup<UILabel>("Good", ui);
		effects.effect_fantastic = Popup<UILabel>("Fantastic", ui);
		effects.effect_fantastic_graphic = Popup<UI2DSprite>("Fantastic Graphic", ui);
		effects.effect_fantastic_graphic.gameObject.AddComponent<TweenScale>().enabled = false;
		tutorial.effectController = effects;

		tutorial.boxParent = Node("Boxes", null);
		tutorial.boxPrefab = box;
		tutorial.boxInit = new Sprite();
		tutorial.boxOnClick = new Sprite();
		tutorial.pausePanel = Node("Pause", ui);
		Child<BoxCollider>("Cover", tutorial.pausePanel);
		tutorial.formula = Popup<UILabel>("Formula", ui);
		tutorial.flashFormuala = Child<UILabel>("Flash Formula", ui);
		tutorial.time = Child<UILabel>("Time", ui);
		tutorial.attemptNo = Child<UILabel>("Attempts", ui);
		effects.timeLabel = tutorial.time.transform;
		effects.scoreLabel = tutorial.attemptNo.transform;
		Child<UILabel>("s_time", ui);
		Child<UILabel>("s_score", ui);
		Child<TextMesh>("Target", Node("Topics", null));
		GameObject multiples = Node("Multiples", null).gameObject;
		multiples.AddComponent<MeshRenderer>().enabled = false;
		multiples.AddComponent<TextMesh>();

		tutorial.tutorialBar = Node("Tutorial Bar", ui);
		tutorial.tutorialBarMessage = Child<UILabel>("Message", tutorial.tutorialBar);
		tutorial.wellTutorialBar = Node("Well Done Bar", ui);
		tutorial.wellTutorialBarMessage = Child<UILabel>("Message", tutorial.wellTutorialBar);
		tutorial.numberCamera = Child<Camera>("Number Camera", null);
		return tutorial;
	}

	/// <summary>
	/// A press on the first tile's screen point, moves over the others and a release, a frame
	/// each. False, with nothing played, when a name is not a tile's.
	/// </summary>
	public static bool Drag(params string[] names)
	{
		List<Vector3> points = new List<Vector3>();
		foreach (string name in names)
		{
			GameObject tile = GameObject.Find(name);
			if (tile == null || !name.StartsWith("Box"))
				return false;
			points.Add(Camera.main.WorldToScreenPoint(tile.transform.position));
		}
		Host.MouseDown(points[0]);
		Host.Frame(1 / 30f);
		for (int i = 1; i < points.Count; i++)
		{
			Host.MouseMove(points[i]);
			Host.Frame(1 / 30f);
		}
		Host.MouseUp();
		Host.Frame(1 / 30f);
		return true;
	}

	static Transform Node(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go.transform;
	}

	static T Child<T>(string name, Transform parent) where T : Component, new()
	{
		return Node(name, parent).gameObject.AddComponent<T>();
	}

	/// <summary>A widget with the position and colour tweens that the effects play.</summary>
	static T Popup<T>(string name, Transform parent) where T : UIWidget, new()
	{
		T widget = Child<T>(name, parent);
		widget.gameObject.AddComponent<TweenPosition>().enabled = false;
		widget.gameObject.AddComponent<TweenColor>().enabled = false;
		return widget;
	}
}
