using System.Collections.Generic;

/// <summary>
/// One step of the interactive tutorial, as InGameTutorialController reads it from TutorialData.xml.
/// </summary>
public class TutorialData
{
	public int target;
	public bool isHold;
	public bool isNeedTap;
	public string message;
	public int messageBarHeight;
	public bool isWellDone;
	public bool isSpecificSequence;
	public List<string> sequence = new List<string>();
}
