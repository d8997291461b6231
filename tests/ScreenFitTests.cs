/*
 * Checks how the screen-fit components place and scale themselves for two screen sizes, with
 * expected values computed from the screen size. All components are built and then started in one
 * frame. The checks cover both anchors, full and width-only stretch, the label that undoes its
 * parent's scale, and the spacing of the settings button column.
 */
using UnityEngine;
using Xunit;

public class ScreenFitTests : SceneTest
{
	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		// Compared to three decimals, since the scales come from float division.
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Theory]
	[InlineData(720, 1280)]
	[InlineData(1536, 2048)]
	public void TheUIPlacesAndScalesItselfForTheScreen(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		// 720x1280 gives a width of 1152 and a stretch of 1. 1536x2048 gives 1536 and a stretch of
		// about 1.333.
		float screenWidth = 2048f * width / height;
		float stretch = screenWidth / 1152;

		CustomUIAnchor bottomRight = Add<CustomUIAnchor>("BottomRight");
		bottomRight.style = CustomUIAnchor.Style.BottomRight;
		bottomRight.pixelOffset = new Vector3(-50, 60);
		CustomUIAnchor topLeft = Add<CustomUIAnchor>("TopLeft");
		topLeft.style = CustomUIAnchor.Style.TopLeft;
		CustomUIStretch whole = Add<CustomUIStretch>("Whole");
		CustomUIStretch widthOnly = Add<CustomUIStretch>("WidthOnly");
		widthOnly.style = CustomUIStretch.Style.WidthOnly;
		Transform parent = new GameObject("Parent").transform;
		parent.localScale = new Vector3(2, 4, 1);
		CustomeAntiParentScale label = Add<CustomeAntiParentScale>("Label", parent);
		label.labelWidth = 200;
		label.labelHeight = 40;
		label.gameObject.AddComponent<UILabel>();
		SettingButtonAllignment column = Add<SettingButtonAllignment>("Buttons");
		column.buttons = new[] { new GameObject("B0").transform, new GameObject("B1").transform, new GameObject("B2").transform };
		column.buttons[0].localPosition = new Vector3(10, 300);
		Host.Frame(0);

		// Bottom-right sits at half the width plus the -50 offset, with y at -1024 + 60 = -964.
		// Top-left sits at minus half the width, with y at 1024.
		AssertNear(new Vector3(screenWidth / 2 - 50, -964), bottomRight.transform.localPosition);
		AssertNear(new Vector3(-screenWidth / 2, 1024), topLeft.transform.localPosition);
		AssertNear(new Vector3(stretch, stretch, 1), whole.transform.localScale);
		AssertNear(new Vector3(stretch, 1, 1), widthOnly.transform.localScale);
		// The parent's y scale of 4 is undone to 0.25. The x scale is expected to be 1/stretch,
		// not 1/2.
		AssertNear(new Vector3(1 / stretch, 0.25f, 1), label.transform.localScale);
		Assert.Equal((int)(200 * stretch), label.GetComponent<UILabel>().width);
		// The third button is expected 400·stretch below the first: y = -100 at stretch 1.
		AssertNear(new Vector3(10, 300 - 400 * stretch), column.buttons[2].localPosition);
	}
}
