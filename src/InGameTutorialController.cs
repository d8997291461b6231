/*
 * Runs an interactive tutorial on a 5x5 grid of numbered boxes for the play mode stored in
 * PlayerPrefs. Start builds the grid, writes fixed numbers into it, and loads a queue of tutorial
 * steps from the TutorialData XML resource, read from the node named after the mode. It then
 * starts GetNextTutorial, which slides in each step's banner, may set a new target, and may flash
 * the box path the step asks for. Update follows a press-drag-release gesture: DetectClick grows
 * attempt_sequence and the running sum, and on release the mode's rule plus
 * CheckCorrectTutorialAttempt either scores the chain and advances to the next step, or resets it
 * through FalseDetected. Box names "Box1".."Box25" encode the grid slot, and BoxesFallDown renames
 * boxes to keep that encoding when it clears and refills columns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System;

/// <summary>
/// Holds all tutorial state as fields shared by the coroutines, Update and the click helpers.
/// Because of that, the order in which they reset fields such as sum, attempt_sequence, currentBox
/// and validInput matters.
/// </summary>
public class InGameTutorialController : MonoBehaviour {

	public Transform boxParent;
	public GameObject boxPrefab;
	public Transform pausePanel;
	public UILabel formula;
	public UILabel flashFormuala;
	public UILabel time;
	public UILabel attemptNo;
	public EffectController effectController;

	public Sprite boxInit;
	public Sprite boxOnClick;

	public Transform tutorialBar;
	public Transform wellTutorialBar;
	public UILabel tutorialBarMessage;
	public UILabel wellTutorialBarMessage;

	public Camera numberCamera;

	/// <summary>
	/// Read once in Start from the "PlayMode" preference. It picks the XML node, the scoring rule
	/// in Update and the layout set up in Initialize.
	/// </summary>
	private Mode currentMode;

	/// <summary>
	/// Names of the boxes in the current drag, in the order they were picked. The last entry is the
	/// box the pointer is on now.
	/// </summary>
	private List<string> attempt_sequence;
	/// <summary>
	/// Maps each slot name to the world position fixed when the grid was built. Boxes are moved to
	/// the entry for their new name after renaming, and effects read positions from here.
	/// </summary>
	private Dictionary<string, Vector3> boxPosDict;
	/// <summary>
	/// Grid boxes. After CreateBox and after BoxesFallDown finishes its ascending sort, index k-1
	/// holds the box named "Box" + k.
	/// </summary>
	private GameObject[] boxes;
	/// <summary>
	/// When false, Update ignores all input. It is cleared once the tutorial queue runs out.
	/// </summary>
	private bool canInput;
	/// <summary>
	/// Cleared while BoxesFallDown runs, so a new drag cannot start or continue during the
	/// clear-and-refill animation.
	/// </summary>
	private bool validInput;
	private bool isPlaying;

	/// <summary>
	/// True from the press that starts a chain until its release. While it is set, Update calls
	/// DetectClick every frame.
	/// </summary>
	private bool isMouseButtonDown;

	//RUSH
	private int score;
	/// <summary>
	/// Counts correct Sum moves. DelayFinishSum shows it against moveAllowed.
	/// </summary>
	private int attempt;
	private int sum;
	private int comboCount;
	private int questionsCount;
	/// <summary>
	/// The number a Rush chain must add up to, or the divisor in Multiples. It is shown on the
	/// first child of topics.
	/// </summary>
	private int target;
	/// <summary>
	/// Number of Rush questions. Once questionsCount reaches it, BoxesFallDown stops play.
	/// </summary>
	private int questions;
	private int successCount;
	/// <summary>
	/// Denominator of the Sum move counter text.
	/// </summary>
	private int moveAllowed;

	//Failed Summary
	private Transform topics;
	/// <summary>
	/// One Formula per press, with the newest at the end. DetectClick appends picked numbers to it,
	/// and the release handling fills in the result and the correctness flag.
	/// </summary>
	private List<Formula> formulas;


	//Tutorial Modifications
	private GameObject currentBox;
	/// <summary>
	/// Steps parsed by ReadTutoralData in document order. GetNextTutorial takes one per correct
	/// move or tap.
	/// </summary>
	private Queue<TutorialData> tutorialDataQueue;
	/// <summary>
	/// The step in effect. CheckCorrectTutorialAttempt and the IsHold and IsNeedTap handling in
	/// Update read it.
	/// </summary>
	private TutorialData currentTutorialData;

	/// <summary>
	/// Whichever banner GetNextTutorial showed last, so the next press can slide that same banner
	/// off screen.
	/// </summary>
	private Transform currentTutorialBar;
	private bool isTutorialBarDisplayed;

	/// <summary>
	/// Grid spacing in world units, set in CreateBox. It is used for spawning refill boxes and for
	/// the neighbour test in IsDistanceValid.
	/// </summary>
	private float offset_x;
	private float offset_y;

	// Use this for initialization
	void Start () {
		// The mode must be known before ReadTutoralData, because the XML node is selected by the
		// mode's name.
		currentMode = (Mode)PlayerPrefs.GetInt ("PlayMode");
		attempt_sequence = new List<string> ();
		ReadTutoralData ();
		// CreateBox also calls Initialize, which clears attempt_sequence, so the list has to exist
		// before this call.
		CreateBox (5, 5);
		Initialize ();
		isPlaying = true;
		StartCoroutine ("GetNextTutorial");
	}

	/// <summary>
	/// Turns each child element of TutorialDatas/&lt;Mode&gt; into a TutorialData. Target, the
	/// Message element with its BarHeight and IsWellDone attributes, and the Sequence element with
	/// IsSpecific are all parsed without checks. If any of them is missing or not a number or
	/// boolean, parsing throws.
	/// </summary>
	private void ReadTutoralData(){
		TextAsset textAsset = (TextAsset)Resources.Load ("TutorialData");

		XmlDocument xmlDoc = new XmlDocument();

		MemoryStream xmlStream = new MemoryStream(textAsset.bytes);        

		XmlReader xmlReader = XmlReader.Create(xmlStream);    

		xmlDoc.Load(xmlReader);        

		tutorialDataQueue = new Queue<TutorialData>();        

		// SelectSingleNode returns null when the resource has no element for the current mode. The
		// loop below needs that node.
		XmlNode node = xmlDoc.SelectSingleNode("TutorialDatas/"+currentMode.ToString());

		foreach (XmlNode childNode in node.ChildNodes) {
			TutorialData tutorialData = new TutorialData ();

			// A Target of 0 means GetNextTutorial keeps the current target instead of replacing
			// it.
			tutorialData.target = int.Parse (childNode.Attributes ["Target"].Value);

			// IsHold and IsNeedTap are optional attributes. When they are absent, the fields keep
			// whatever TutorialData starts them with.
			if(childNode.Attributes ["IsHold"] != null){
				tutorialData.isHold = bool.Parse(childNode.Attributes ["IsHold"].Value);
			}

			if(childNode.Attributes ["IsNeedTap"] != null){
				tutorialData.isNeedTap = bool.Parse(childNode.Attributes ["IsNeedTap"].Value);
			}

			XmlNode messageNode = childNode.SelectSingleNode ("Message");
			tutorialData.message = messageNode.InnerText;
			tutorialData.messageBarHeight = int.Parse (messageNode.Attributes ["BarHeight"].Value);
			tutorialData.isWellDone = bool.Parse (messageNode.Attributes ["IsWellDone"].Value);

			XmlNode sequenceNode = childNode.SelectSingleNode ("Sequence");
			tutorialData.isSpecificSequence = bool.Parse (sequenceNode.Attributes ["IsSpecific"].Value);
			// The text is only split when it contains ';'. For example, "Box1;Box2;Box7" gives
			// three names in that order, while a single name with no ';' adds nothing to the list.
			if (tutorialData.isSpecificSequence && sequenceNode.InnerText.Contains (";")) {
				string[] sequences = sequenceNode.InnerText.Split (';');
				foreach (string seq in sequences) {
					tutorialData.sequence.Add (seq);
				}
			}

			tutorialDataQueue.Enqueue (tutorialData);
		}
	}

	/// <summary>
	/// Advances the tutorial by one step. If the queue is empty, it shows the closing banner and
	/// loads the next scene instead.
	/// </summary>
	private IEnumerator GetNextTutorial(){

		// The flag is raised and one frame passes before the flash coroutine is stopped, so the
		// effect controller gets a frame in which it sees the flag.
		effectController.isStopEffect = true;

		yield return 0;
		effectController.StopCoroutine ("FlashTutorialBoxEffect");

		// With no steps left, input is switched off and the final message slides in from y 1200.
		// It lands at y 310 in Sum mode and y 465 in other modes.
		if(tutorialDataQueue.Count > 0){
			currentTutorialData = tutorialDataQueue.Dequeue ();
		}else{
			canInput = false;
			wellTutorialBar.gameObject.SetActive (false);
			tutorialBar.gameObject.SetActive (true);
			tutorialBarMessage.text = LocalizationController.Translate("Interactive Tutorial Number 4");
			Vector3 targetPos = tutorialBar.localPosition;
			tutorialBar.localPosition = new Vector3 (0, 1200, 0);
			if (currentMode == Mode.Sum) {
				targetPos.y = 310;

				StartCoroutine (BannerAnimation (tutorialBar, targetPos));
			} else {
				targetPos.y = 465;

				StartCoroutine (BannerAnimation (tutorialBar, targetPos));
			}
			numberCamera.enabled = false;

			yield return new WaitForSeconds(1);
			// An IsTutorial preference of 0 continues into the "Rush" scene. Any other value
			// returns to "HomePage" with GameData.isSettingPage set.
			if (PlayerPrefs.GetInt ("IsTutorial") == 0) {
				yield return null;
				Application.LoadLevel ("Rush");
				yield break;
			} else {
				GameData.isSettingPage = true;
				Application.LoadLevel ("HomePage");
				yield break;
			}
		}

		// The step's BarHeight becomes the banner's local y. IsWellDone picks which of the two
		// banners is used.
		Vector3 pos = tutorialBar.localPosition;
		pos.y = currentTutorialData.messageBarHeight;

		if (!currentTutorialData.isWellDone) {
			wellTutorialBar.gameObject.SetActive (false);
			tutorialBar.gameObject.SetActive (true);
			tutorialBarMessage.text = LocalizationController.Translate(currentTutorialData.message);
			StartCoroutine (BannerAnimation (tutorialBar, pos));
			currentTutorialBar = tutorialBar;
		} else {
			tutorialBar.gameObject.SetActive (false);
			wellTutorialBar.gameObject.SetActive (true);
			wellTutorialBarMessage.text = LocalizationController.Translate(currentTutorialData.message);
			StartCoroutine (BannerAnimation (wellTutorialBar, pos));
			currentTutorialBar = wellTutorialBar;
		}

		isTutorialBarDisplayed = true;

		// Writes the step's target into the same TextMesh that Initialize fills with the random
		// target.
		if (currentTutorialData.target != 0) {
			target = currentTutorialData.target;
			topics.GetChild (0).GetComponent<TextMesh> ().text = target.ToString();
		}

		//Delay and Call effect
		yield return new WaitForSeconds (1.5f);

		// After the 1.5 second delay, a step with a required path flashes those boxes in order.
		// The slot names are mapped to positions through boxPosDict.
		if (currentTutorialData.isSpecificSequence) {
			List<Vector3> positions = new List<Vector3> ();
			foreach (string boxName in currentTutorialData.sequence) {
				positions.Add(boxPosDict[boxName]);
			}

			Debug.Log("START FlashTutorialBoxEffect");
			effectController.StopCoroutine ("FlashTutorialBoxEffect");

			effectController.StartCoroutine ("FlashTutorialBoxEffect", positions);
		}
	}

	/// <summary>
	/// Starts a one-second move in local space. The tween keeps running after this coroutine's
	/// single yield ends it.
	/// </summary>
	private IEnumerator BannerAnimation(Transform banner, Vector3 position){
		iTween.MoveTo (banner.gameObject, iTween.Hash (
			"position", position,
			"time", 1f,
			"islocal", true
		));

		// A single frame wait. The banner motion itself is handled by the tween.
		yield return null;
	}

	/// <summary>
	/// Starts an asynchronous scene load, waits for it to complete, then logs.
	/// </summary>
	private IEnumerator LoadLevelAsync(string levelName)  {   
		AsyncOperation async =   Application.LoadLevelAsync(levelName);  
		yield return async;   
		Debug.Log("Loading complete");  
	}

	/// <summary>
	/// Builds a width by height grid row by row from the top-left. Box numbers start at 1, so box k
	/// sits in row (k-1)/width and column (k-1)%width.
	/// </summary>
	public void CreateBox(int width, int height){
		boxPosDict = new Dictionary<string, Vector3 > ();
		boxes = new GameObject[width * height];
		// For the 5x5 grid, offset_x is 0.88/4 = 0.22 and offset_y is 0.83/4 = 0.2075. That puts
		// Box1 at (-0.44, 0.05), Box5 at (0.44, 0.05) and Box21 at (-0.44, -0.78).
		offset_x = 0.88f / (width - 1);
		offset_y = 0.83f / (height - 1);
		float xPosition = -0.44f;
		float yPosition = 0.05f;
		int number = 1;
		for (int i = 0; i < height; i++) {
			for (int j = 0; j < width; j++) {
				// All boxes share the z of -3.26. The DetectClick raycast and the refill spawn use
				// the same plane.
				GameObject ga = (GameObject)Instantiate (boxPrefab, new Vector3 (xPosition + offset_x * j, yPosition - offset_y * i, -3.26f), new Quaternion (0, 0, 0, 0));
				ga.name = "Box" + number.ToString ();
				boxes [number - 1] = ga;
				number++;

				boxPosDict.Add (ga.name, ga.transform.position);
				ga.transform.parent = boxParent;
			}
		}
		Initialize ();
	}

	/// <summary>
	/// Resets score, the chain and the counters, then lays out the mode-specific labels and target.
	/// SetNumber then overwrites every box number with the preset layout.
	/// </summary>
	public void Initialize(){
		canInput = true;
		pausePanel.Find ("Cover").GetComponent<BoxCollider> ().enabled = false;
		pausePanel.gameObject.SetActive (false);
		initLine ();

		score = 0;
		attempt = 0;
		attempt_sequence.Clear ();
		successCount = 0;
		validInput = true;
		sum = 0;
		comboCount = 0;
		questionsCount = 0;
		formula.text = string.Empty;
		// The target text is assumed to be the first child of the scene object named "Topics".
		topics = GameObject.Find ("Topics").transform;
		formulas = new List<Formula> ();

		if (currentMode == Mode.Rush) {
			topics.GetChild (0).localPosition = new Vector3 (0.36f, 0.085f);
		} else {
			topics.GetChild (0).localPosition = new Vector3 (0.36f, 0.05f);
		}

		switch (currentMode) {
		case Mode.Rush:
			questions = 3;
			// Random.Range with integer arguments excludes the upper bound, so Rush targets are 10
			// to 14, Multiples 3 to 10, and other modes 10 to 20.
			target = UnityEngine.Random.Range (10, 15);
			topics.GetChild(0).gameObject.GetComponent<TextMesh>().text = target.ToString();
			time.text = "00:00";
			attemptNo.text = "0/" + questions.ToString ();
			GameObject.Find ("s_time").GetComponent<UILabel> ().text = LocalizationController.Translate ("Time In Game");
			GameObject.Find ("s_score").GetComponent<UILabel> ().text = LocalizationController.Translate ("Number");
			break;
		case Mode.Sum:
			attemptNo.text = "0";
			time.text = "0/3";
			moveAllowed = 3;
			formula.transform.localPosition = new Vector3 (formula.transform.localPosition.x, 475f, formula.transform.localPosition.z);
			formula.GetComponent<TweenPosition> ().from = new Vector3 (-16f, formula.transform.localPosition.y, 0);
			formula.GetComponent<TweenPosition> ().to = new Vector3 (16f, formula.transform.localPosition.y, 0);
			if(GameObject.Find("QBar")){
				GameObject.Find("QBar").SetActive(false);
			}
			GameObject.Find ("s_score").GetComponent<UILabel> ().text = LocalizationController.Translate ("Score");
			GameObject.Find ("s_time").GetComponent<UILabel> ().text = LocalizationController.Translate ("Move");
			break;
		case Mode.Multiples:
			attemptNo.text = "0";
			target = UnityEngine.Random.Range (3, 11);
			topics.GetChild(0).gameObject.GetComponent<TextMesh>().text = target.ToString();
			attemptNo.text = "0";
			GameObject.Find ("s_time").GetComponent<UILabel> ().text = LocalizationController.Translate ("Time In Game");
			GameObject.Find ("s_score").GetComponent<UILabel> ().text = LocalizationController.Translate ("Score");
			GameObject.Find ("Multiples").GetComponent<MeshRenderer> ().enabled = true;
			Transform temp = GameObject.Find ("Multiples").transform;
			temp.GetComponent<MeshRenderer> ().enabled = true;
			// When the "Multiple of X_1" translation is empty, the "Multiple of X_2" text is used
			// instead, and both the label and the target number are moved.
			if(LocalizationController.Translate("Multiple of X_1") != string.Empty){
				temp.GetComponent<TextMesh> ().text = LocalizationController.Translate ("Multiple of X_1");
			}else{
				temp.GetComponent<TextMesh> ().text = LocalizationController.Translate ("Multiple of X_2");
				temp.localPosition = new Vector3 (0.002890229f, 0.49f, -3.870822f);
				topics.GetChild(0).localPosition = new Vector3(0.36f, 0.12f, 0f);
			}
			break;
		default:
			target = UnityEngine.Random.Range (10, 21);
			topics.GetChild(0).gameObject.GetComponent<TextMesh>().text = target.ToString();
			break;
		}
		// The tutorial uses preset numbers rather than random ones. SetNumber is called after the
		// target is set, and both are fixed for the first step.
		SetNumber ();

		isPlaying = true;
	}

	/// <summary>
	/// Collapses each box's LineRenderer to a single point at the box, which hides every link drawn
	/// by SetLine. Null entries are skipped.
	/// </summary>
	void initLine () {
		foreach (GameObject obj in boxes) {
			if (obj != null) {
				LineRenderer line = obj.GetComponent<LineRenderer> ();
				line.SetPosition (0, obj.transform.position);
				line.SetPosition (1, obj.transform.position);
			}
		}
	}

	/// <summary>
	/// Copies the 25 preset values into the boxes in array order, so each run starts with the same
	/// layout. The loop needs boxes to hold at least 25 entries, and the foreach needs every entry
	/// to be non-null.
	/// </summary>
	public void SetNumber(){
		// Give Number
		int i = 0;
		int[] numbers = new int[boxes.Length];
		numbers.Initialize ();

		// Laid out as five rows of five in slot order. Entry k goes to the box at index k.
		int[] presetNumbers = {	
			6,2,4,1,3,
			6,2,2,3,4,
			1,7,1,2,3,
			2,4,3,6,5,
			1,2,1,4,3 	
		};

		for (int k = 0; k < 25; k++) {
			numbers [k] = presetNumbers [k];
		}

		foreach (GameObject obj in boxes) {
			obj.transform.GetComponentInChildren<TextMesh> ().text = numbers [i].ToString ();
			i++;
		}
	}

	/// <summary>
	/// Steps without a required path accept any chain. Otherwise the chain must match the listed
	/// names exactly in length and order; for example, Box2,Box1 fails against Box1,Box2.
	/// </summary>
	private bool CheckCorrectTutorialAttempt(List<string> attempts){
		if (currentTutorialData.isSpecificSequence) {
			if (attempts.Count != currentTutorialData.sequence.Count) {
				return false;
			} else {
				for (int i = 0; i < attempts.Count; i++) {
					if (attempts [i] != currentTutorialData.sequence [i]) {
						return false;
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Returns true for any input, so only the other conditions on the release line decide the
	/// outcome.
	/// </summary>
	bool IsSequenceValid(List<string> input){
		return true;
	}

	/// <summary>
	/// Handles a wrong chain. It plays the error sound, restarts the formula's position tween,
	/// returns every box to the unselected sprite and text colour, and clears the chain so the next
	/// press starts fresh.
	/// </summary>
	void FalseDetected() {
		AudioController.PlayOnce ("wrong");

		// ResetToBeginning after enabling replays the tween from its start on each failure.
		TweenPosition tp = formula.GetComponent<TweenPosition> ();
		tp.enabled = true;
		tp.ResetToBeginning ();

		foreach (GameObject obj in boxes) {
			obj.transform.GetComponent<SpriteRenderer>().sprite = boxInit;
			obj.GetComponentInChildren<TextMesh>().color = new Color(0.5176471f, 0.42745098f, 0.33333334f, 1f);
		}
		sum = 0;
		initLine ();
		attempt_sequence.Clear ();
		currentBox = null;
		isMouseButtonDown = false;
	}

	/// <summary>
	/// Re-fills boxes from a copy by repeated bubbling, comparing the number after the
	/// three-character "Box" prefix. With fromSmall, smaller numbers bubble to the end of the
	/// unsorted part and are taken first, which gives ascending order by name; otherwise the order
	/// is descending.
	/// </summary>
	private void SortBoxes(bool fromSmall){
		GameObject[] sortingArr = boxes.Clone() as GameObject[];
		int n = sortingArr.Length;
		if (fromSmall) {
			//Sorting Smallest
			for (int i = 0; i < sortingArr.Length; ++i) {
				for (int j = 0; j < n - 1; ++j) {
					// Every entry must be non-null and named "Box" followed by an integer, or the
					// parse fails.
					if (int.Parse (sortingArr [j].name.Remove (0, 3)) - int.Parse (sortingArr [j + 1].name.Remove (0, 3)) < 0) {
						GameObject temp = sortingArr [j + 1];
						sortingArr [j + 1] = sortingArr [j];
						sortingArr [j] = temp;
					}
				}
				// Each pass fixes one element at index n-1, and that element goes into boxes[i].
				// The next pass then ignores the last position.
				boxes [i] = sortingArr [n - 1];
				n = n - 1;
			}
		} else {
			//Sorting Largest
			for (int i = 0; i < sortingArr.Length; ++i) {
				for (int j = 0; j < n - 1; ++j) {
					if (int.Parse (sortingArr [j].name.Remove (0, 3)) - int.Parse (sortingArr [j + 1].name.Remove (0, 3)) > 0) {
						GameObject temp = sortingArr [j + 1];
						sortingArr [j + 1] = sortingArr [j];
						sortingArr [j] = temp;
					}
				}
				boxes [i] = sortingArr [n - 1];
				n = n - 1;
			}
		}
	}

	/// <summary>
	/// Removes the boxes in attempt_sequence, drops the boxes above them into the gaps, spawns one
	/// new box per removed box at the top of its column, and restores the name-to-index order of
	/// boxes.
	/// </summary>
	IEnumerator BoxesFallDown() {
		print ("Starting BoxesFallDown");
		int width = 5;
		int height = 5;
		// Blocks new drags until the end of this coroutine, where it is set back to true.
		validInput = false;
		initLine ();
		string[] BoxData = new string[attempt_sequence.Count];
		int[] BoxMissedOnCols = new int[width];
		BoxMissedOnCols.Initialize ();
		bool[] alter = new bool[width];
		yield return null;
		int itr = 0;
		AudioController.PlayOnce ("number_eliminated");

		List<Vector3> boxPosList = new List<Vector3> ();
		foreach (string boxName in attempt_sequence) {
			BoxData [itr] = GameObject.Find (boxName).GetComponentInChildren<TextMesh> ().text;
			// The column comes from the slot number. For example, Box7 gives 7%5 = 2, which is
			// column 2 at index 1, and Box10 gives 0, which is treated as column 5.
			int col = int.Parse (boxName.Remove (0, 3)) % width;
			if (col == 0) {
				alter [width - 1] = true;
				BoxMissedOnCols [width - 1]++;
			} else {
				alter [col - 1] = true;
				BoxMissedOnCols [col - 1]++;
			}
			itr ++;

			boxPosList.Add(boxPosDict[boxName]);

			Destroy (GameObject.Find (boxName));
		}

		// Positions are taken from boxPosDict before any renaming, so the fly effect starts at the
		// removed slots.
		effectController.StartFlyBoxEffect (boxPosList);

		SortBoxes (false);

		// Destroy takes effect at the end of the frame, so this wait makes the removed names
		// disappear from GameObject.Find before the gravity pass.
		yield return new WaitForSeconds(0.1f);

		// For each affected column, slots are walked from the bottom row upward. Every missing
		// slot adds one to SpaceCount, and every remaining box is renamed and moved down by
		// SpaceCount rows.
		for (int i = 0; i < alter.Length; i++) {
			if (alter [i]) {
				// The bottom slot of a column is column + 20. For example, with Box7 and Box17
				// removed from column 2: Box22 stays, Box12 becomes Box17, Box2 becomes Box12, and
				// slots 2 and 7 are left empty.
				int index = (i + 1) + ((height - 1) * width);
				int SpaceCount = 0;
				while (index > 0) {
					//If Null
					if (GameObject.Find ("Box" + index.ToString ()) == null) {
						SpaceCount++;

					} else {

						// The name after renaming sets the box's slot. Later lookups, line drawing
						// and refills all rely on it.
						string newName = "Box" + (index + SpaceCount * width).ToString ();

						GameObject box = GameObject.Find("Box"+index.ToString());
						box.name = newName;

						MoveBox(box, boxPosDict[newName]);
					}
					index -= width;
				}
			}
		}

		int itrr = 0;
		if (currentMode == Mode.Rush) {
			questionsCount++;
			attemptNo.text = questionsCount.ToString () + "/" + questions.ToString ();
			if (questionsCount == questions) {
				validInput = false;
				isPlaying = false;
			}
		}

		if (currentMode == Mode.Rush) {
			formula.GetComponent<UILabel> ().text = string.Empty;
		}

		// Refill boxes spawn at y 0.25 above the grid and bounce down, one every 0.15 seconds.
		AudioController.PlayOnce ("newnumbers_drop");
		foreach (string boxName in attempt_sequence) {
			int col = int.Parse (boxName.Remove (0, 3)) % width;
			float xPosition = -0.44f;
			float yPosition = 0.25f;
			if (col == 0) {
				col = width;
			}
			GameObject temp = (GameObject)Instantiate (boxPrefab, new Vector3 (xPosition + offset_x * (col - 1), yPosition, -3.26f), new Quaternion (0, 0, 0, 0));
			// Fills the column's empty top slots from the lowest one upward. With two removed in
			// column 2, the first new box is (2-1)*5+2 = Box7 and the second is Box2.
			temp.name = "Box" + ((BoxMissedOnCols [col - 1] - 1) * width + col).ToString ();
			temp.transform.parent = boxParent;
			// The new number is drawn from the same band as the removed number: 1–4 gives 1–4, 5–7
			// gives 5–7, and anything else gives 8–9.
			int number = int.Parse (BoxData [itrr]);
			if (number > 0 && number < 5) {
				temp.GetComponentInChildren<TextMesh>().text = UnityEngine.Random.Range (1, 5).ToString();
			} else if (number > 4 && number < 8) {
				temp.GetComponentInChildren<TextMesh>().text = UnityEngine.Random.Range (5, 8).ToString();
			} else {
				temp.GetComponentInChildren<TextMesh>().text = UnityEngine.Random.Range (8, 10).ToString();
			}
			BoxMissedOnCols [col - 1]--;
			temp.GetComponent<BoxCollider> ().isTrigger = false;
			// The new box takes the first slot in boxes whose object is empty or destroyed. The
			// ascending sort below then puts it at its name's index.
			int boxIndex = BoxesIndexLookUp (boxName);
			if (boxIndex != -1) {
				boxes [boxIndex] = temp;
			}
			itrr++;

			MoveBox(temp, boxPosDict[temp.name]);

			yield return new WaitForSeconds(0.15f);
		}
		yield return new WaitForSeconds(0.15f);
		// Restores the invariant that boxes[k-1] holds Box k.
		SortBoxes (true);
		yield return new WaitForSeconds(0.1f);

		Debug.Log ("There are " + boxes.Length.ToString()+" boxes");
		foreach (GameObject temp in boxes) {
			if (temp != null) {
				temp.transform.GetComponent<SpriteRenderer> ().sprite = boxInit;
			}
		}
		sum = 0;
		initLine ();
		attempt_sequence.Clear();
		currentBox = null;
		isMouseButtonDown = false;
		validInput = true;
		print ("BoxFallDown Finished");
	}

	/// <summary>
	/// Starts a half-second bounce tween to a world position. Calling it again on the same box
	/// starts a new tween.
	/// </summary>
	private void MoveBox(GameObject box, Vector3 position) {
		iTween.MoveTo (box, iTween.Hash (
			"time", 0.5f,
			"position", position,
			"easetype", iTween.EaseType.easeOutBounce
		));
	}

	/// <summary>
	/// Scans for the first slot whose object is null or destroyed, and returns -1 when there is
	/// none.
	/// </summary>
	int BoxesIndexLookUp(string name){
		for (int i = 0; i < boxes.Length; i++) {
			if (boxes [i] == null) {
				return i;
			}
		}
		return -1;
	}

	// Update is called once per frame
	void Update () {
		// The tutorial ending clears canInput, which stops both drag handling and taps here.
		if (!canInput) {
			return;
		}

		// MouseButtonUp
		if (Input.GetMouseButtonUp (0) && isMouseButtonDown && validInput) {
			Debug.Log ("checkfinish");
			isMouseButtonDown = false;
			switch (currentMode) {
			case Mode.Rush:
				// Rush accepts a chain whose sum equals the target and that matches the step's
				// path. The boxes are then cleared, and the next step starts alongside the fall
				// animation.
				if (attempt_sequence.Count != 0) {
					//Failed Summary
					formulas [formulas.Count - 1].equation += " = ";
					formulas [formulas.Count - 1].answer = sum.ToString ();
					formulas [formulas.Count - 1].target = target.ToString () + " : ";
					if (sum == target && IsSequenceValid (attempt_sequence) && CheckCorrectTutorialAttempt(attempt_sequence)) {
						formulas [formulas.Count - 1].isCorrect = true;
						successCount++;
						Debug.Log ("Correct");

						Debug.Log ("score : " + score);
						attempt_sequence.Sort();
						AnswerCorrect (1);
						StartCoroutine (BoxesFallDown ());

						StartCoroutine ("GetNextTutorial");
					} else {
						FalseDetected ();
					}
				}
				break;
			case Mode.Sum:
				if (attempt_sequence.Count != 0) {   
					int removeBoxSum;
					// In Sum mode the last box picked is the result box, so its number is taken
					// back out of the chain's total.
					if (currentBox != null) {
						removeBoxSum = int.Parse (currentBox.GetComponentInChildren<TextMesh> ().text);
					} else {
						removeBoxSum = 0;
					}

					sum = sum - removeBoxSum;

					formulas [formulas.Count - 1].equation += " = ";
					formulas [formulas.Count - 1].answer = sum.ToString ();
					// The move is correct when the last digit of the other boxes' total equals the
					// result box and there are at least three boxes. For example, 6, 5 and then 1
					// gives 11, whose last digit is 1, and scores (3-1)*1 = 2.
					if (sum % 10 == removeBoxSum && attempt_sequence.Count > 2 && CheckCorrectTutorialAttempt(attempt_sequence)) {
						attempt ++;
						formulas [formulas.Count - 1].isCorrect = true;
						Debug.Log ("Correct");

						// The score is the number of added boxes times the result box's value.
						int oldScore = (attempt_sequence.Count - 1) * removeBoxSum;
						score += oldScore;
						Debug.Log ("score : " + score);

						// For a holding step, the result digit is shown flashing and the chain is
						// kept. DelayFinishSum later scores it and clears the boxes, on a press
						// during a step with IsNeedTap.
						if(currentTutorialData.isHold){
							SetFormulaText(true);
						}else{
							SetFormulaText ();
						}

						attempt_sequence.Sort ();
						successCount ++;

						// For a non-holding step, the score label, popup and box clearing all
						// happen here.
						if(!currentTutorialData.isHold){
							attemptNo.text = score.ToString();
							AnswerCorrect (oldScore);

							StartCoroutine (BoxesFallDown ());
						}
						StartCoroutine ("GetNextTutorial");
					} else {
						FalseDetected ();
					}
				}
				break;
			// Multiples accepts a chain of two or more boxes whose sum divides evenly by the
			// target. Boxes are not removed in this mode; the chain is only reset.
			case Mode.Multiples:
				if (attempt_sequence.Count != 0) {
					//Failed Summary
					formulas [formulas.Count - 1].equation += " = ";
					formulas [formulas.Count - 1].target = target.ToString () + " : ";
					formulas [formulas.Count - 1].answer = sum.ToString ();
					// sum % target needs a non-zero target. Initialize gives Multiples a target
					// from 3 to 10.
					if (sum % target == 0 && attempt_sequence.Count >= 2 && IsSequenceValid (attempt_sequence)) {
						formulas [formulas.Count - 1].isCorrect = true;
						Debug.Log ("Correct " + attempt_sequence.Count);
						// Longer chains get a multiplier from 1 at two boxes up to 4 at 25 boxes,
						// and the result is truncated. For example, five boxes summing to 20 give
						// (1 + 9/23) * 20 = 27.8, which becomes 27.
						int newScore = (int)((1f + (3 * (attempt_sequence.Count - 2) / 23f)) * sum);
						score += newScore;
						Debug.Log ("score : " + score);

						AnswerCorrect (newScore);
						attempt_sequence.Sort ();
						attemptNo.text = score.ToString ();
						initLine ();
						sum = 0;
						successCount++;
						attempt_sequence.Clear ();
						currentBox = null;
						isMouseButtonDown = false;
						validInput = true;

						StartCoroutine ("GetNextTutorial");
						//Restart
						foreach (GameObject obj in boxes) {
							obj.transform.GetComponent<SpriteRenderer> ().sprite = boxInit;
							obj.GetComponentInChildren<TextMesh> ().color = new Color (0.5176471f, 0.42745098f, 0.33333334f, 1f);
						}
					} else {
						FalseDetected ();
					}
				}
				break;
			default:
				break;
			}
		}
		// Keeps extending or backtracking the chain every frame while the button is held.
		if (isMouseButtonDown && validInput) {
			DetectClick ();
		}
		// A new press first slides away any banner still on screen.
		if (Input.GetMouseButtonDown (0) && !isMouseButtonDown && validInput) {
			if (isTutorialBarDisplayed) {
				isTutorialBarDisplayed = false;
				Vector3 pos = currentTutorialBar.localPosition;
				pos.y = 1200;
				StartCoroutine (BannerAnimation (currentTutorialBar, pos));
			}

			// An IsNeedTap step is finished by the tap alone. The held Sum move is completed and
			// the next step starts, and no chain is begun.
			if (currentTutorialData.isNeedTap) {
				formula.text = string.Empty;
				DelayFinishSum ();
				flashFormuala.gameObject.SetActive (false);
				StartCoroutine ("GetNextTutorial");
			} else {
				// MouseButtonDown
				AudioController.PlayOnce ("number_firstclick");
				// Each chain gets its own Formula before the first DetectClick, which appends to
				// the newest entry.
				formulas.Add (new Formula ());
				DetectClick ();
				isMouseButtonDown = true;
			}
		}

	}

	/// <summary>
	/// Raycasts from the main camera at the pointer. Depending on the hit box, it starts the chain,
	/// adds an adjacent unselected box, or undoes the last box when the pointer moves back onto the
	/// one before it.
	/// </summary>
	private void DetectClick() {
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {
			if (hit.transform.name.Contains ("Box")) {

				// The first box of a chain. Sum mode sets the total to this box; other modes add
				// to it, relying on sum having been reset to 0.
				if (currentBox == null) {
					hit.transform.GetComponent<SpriteRenderer> ().sprite = boxOnClick;

					// In Sum mode the first box replaces any leftover total.
					if (currentMode == Mode.Sum) {
						sum = int.Parse (hit.transform.GetComponentInChildren<TextMesh> ().text);
					} else {
						sum += int.Parse (hit.transform.GetComponentInChildren<TextMesh> ().text);
					}

					currentBox = hit.transform.gameObject;
					currentBox.GetComponentInChildren<TextMesh> ().color = new Color (1f, 1f, 1f, 1f);
					attempt_sequence.Add (currentBox.name);

					//Failed Summary
					formulas [formulas.Count - 1].equation += currentBox.GetComponentInChildren<TextMesh> ().text;
					formulas [formulas.Count - 1].sequences.Add (int.Parse (currentBox.GetComponentInChildren<TextMesh> ().text));
					SetFormulaText();
				} else if (IsDistanceValid (hit.transform, currentBox.transform) && hit.transform.GetComponent<SpriteRenderer> ().sprite != boxOnClick) {
					hit.transform.GetComponent<SpriteRenderer> ().sprite = boxOnClick;
					if (currentMode == Mode.Sum) {
						sum += int.Parse (hit.transform.GetComponentInChildren<TextMesh> ().text);
						SetLine (currentBox, hit.transform.gameObject);

						currentBox = hit.transform.gameObject;
						currentBox.GetComponentInChildren<TextMesh> ().color = new Color (1, 1, 1, 1f);
					} else {
						sum += int.Parse (hit.transform.GetComponentInChildren<TextMesh> ().text);
						SetLine (currentBox, hit.transform.gameObject);
						
						currentBox = hit.transform.gameObject;
						currentBox.GetComponentInChildren<TextMesh> ().color = new Color (1, 1, 1, 1f);
					}
					
					//Failed Summary
					formulas [formulas.Count - 1].equation += "+" + currentBox.GetComponentInChildren<TextMesh> ().text;
					formulas [formulas.Count - 1].sequences.Add (int.Parse (currentBox.GetComponentInChildren<TextMesh> ().text));
					
					attempt_sequence.Add (currentBox.name);
					SetFormulaText();
				} else if (attempt_sequence.Count > 1 && attempt_sequence [attempt_sequence.Count - 2] == hit.transform.name) {
					Debug.Log ("Remove");
					string removeNumber = currentBox.GetComponentInChildren<TextMesh> ().text;
					// Counts the removed number plus its "+" sign. For example, "6+2+4" minus "4"
					// removes two characters and leaves "6+2".
					int length = currentBox.GetComponentInChildren<TextMesh> ().text.Length + 1;
					currentBox.GetComponent<SpriteRenderer> ().sprite = boxInit;
					currentBox.GetComponentInChildren<TextMesh> ().color = new Color (0.5176471f, 0.42745098f, 0.33333334f, 1f);
					attempt_sequence.RemoveAt (attempt_sequence.Count - 1);
					
					//Failed Summary
					formulas [formulas.Count - 1].equation = formulas [formulas.Count - 1].equation.Remove (formulas [formulas.Count - 1].equation.Length - length);
					formulas [formulas.Count - 1].sequences.RemoveAt (formulas [formulas.Count - 1].sequences.Count - 1);
					
					sum -= int.Parse (removeNumber);
					// The link to the removed box was drawn on the previous box's LineRenderer, so
					// collapsing that renderer erases the link.
					GameObject newCurrentObj = GameObject.Find (attempt_sequence [attempt_sequence.Count - 1]);
					newCurrentObj.GetComponent<LineRenderer> ().SetPosition (0, newCurrentObj.transform.position);
					newCurrentObj.GetComponent<LineRenderer> ().SetPosition (1, newCurrentObj.transform.position);
										
					currentBox = newCurrentObj;
					SetFormulaText ();
					return;
					
				}
			}
		}
	}

	/// <summary>
	/// Draws the link from currentBox to nextBox on currentBox's LineRenderer. Each end is pulled
	/// 0.06 toward the other box along the direction between them, so the line runs between box
	/// edges rather than centres.
	/// </summary>
	void SetLine(GameObject currentBox , GameObject nextBox) {
		//Fire click
		AudioController.PlayOnce ("number_link");
		int width = 5;

		// Slot numbers come from the names after the "Box" prefix. Rows and columns here count
		// from 1.
		int n1 = int.Parse (currentBox.name.Remove (0, 3));
		int n2 = int.Parse (nextBox.name.Remove (0, 3));

		int n1_Y = 0;
		int n2_Y = 0;

		int n1_ModifyN = 0;
		int n2_ModifyN = 0;
		
		// The loops below find the row by repeated subtraction. For example, 7 → 2 → -3 takes two
		// steps, so Box7 is in row 2 and column 7%5 = 2.
		int i = n1;
		int n = n2;
		
		n1_ModifyN = n1 % width;
		n2_ModifyN = n2 % width;

		// These local values shadow the grid-spacing fields and give a fixed 0.06 inset.
		float offset_y = 0.06f;
		float offset_x = 0.06f;
		if (n1_ModifyN == 0) n1_ModifyN = width;
		if (n2_ModifyN == 0) n2_ModifyN = width;

		while (i > 0) {
			i = i - width;
			n1_Y ++;
		}
		
		while (n > 0) {
			n = n - width;
			n2_Y ++;
		}
		
		// A higher row number is lower on screen, because CreateBox subtracts offset_y per row.
		// The line therefore leaves the current box downward and enters the next box from above.
		if (n2_Y > n1_Y) {
			if ((n2_ModifyN - n1_ModifyN) > 0) {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x + offset_x, currentBox.transform.position.y - offset_y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x - offset_x, nextBox.transform.position.y + offset_y, 3f));

			} else if (n2_ModifyN == n1_ModifyN) {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x, currentBox.transform.position.y - offset_y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x, nextBox.transform.position.y + offset_y, 3f));

			} else {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x - offset_x, currentBox.transform.position.y - offset_y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x + offset_x, nextBox.transform.position.y + offset_y, 3f));
			}	
		}else if (n2_Y == n1_Y) {
			if ((n2_ModifyN - n1_ModifyN) > 0) {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x + offset_x, currentBox.transform.position.y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x - offset_x, nextBox.transform.position.y, 3f));
			}else{
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x - offset_x, currentBox.transform.position.y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x + offset_x, nextBox.transform.position.y, 3f));
			}
		}else{
			if ((n2_ModifyN - n1_ModifyN) > 0) {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x + offset_x, currentBox.transform.position.y + offset_y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x - offset_x, nextBox.transform.position.y - offset_y, 3f));
			}else if ((n2_ModifyN - n1_ModifyN) == 0) {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x, currentBox.transform.position.y + offset_y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x, nextBox.transform.position.y - offset_y, 3f));				
			}else {
				currentBox.GetComponent<LineRenderer> ().SetPosition (0, new Vector3 (currentBox.transform.position.x-offset_x, currentBox.transform.position.y + offset_y, 3f));
				currentBox.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (nextBox.transform.position.x+offset_x, nextBox.transform.position.y - offset_y, 3f));
			}
		}
	}

	/// <summary>
	/// Accepts boxes less than 1.2 grid steps away on both axes, which covers the eight neighbours.
	/// With offset_x at 0.22 the limit is 0.264, so a box two columns away (0.44) fails. The name
	/// check excludes the current box itself.
	/// </summary>
	private bool IsDistanceValid(Transform hit , Transform current) {
		// offset_x and offset_y must already be set by CreateBox; before that they are zero and
		// nothing passes.
		if (Mathf.Abs (hit.position.x - current.position.x) < offset_x * 1.2) {
			if (Mathf.Abs (hit.position.y - current.position.y) < offset_y * 1.2 && hit.name != current.name) {
				return true;	
			}
		}
		return false;
	}

	/// <summary>
	/// Rebuilds the formula label from the chain. Sum mode adds NGUI colour tags and leaves out the
	/// result box as an addend; the other modes show "a+b+c=sum" once there are two boxes.
	/// </summary>
	private void SetFormulaText(bool isFlashResult = false) {
		int formulaLength = 0;
		string s = string.Empty; 
		if(currentMode == Mode.Sum){
			formula.color = Color.white;
		}
		if (currentMode == Mode.Sum) {
			s += "[F37200]";
		}
		// Needs at least one name in attempt_sequence. formulaLength counts the visible
		// characters, for use in placing flashFormuala.
		s += GameObject.Find (attempt_sequence [0]).GetComponentInChildren<TextMesh> ().text;
		formulaLength += GameObject.Find (attempt_sequence [0]).GetComponentInChildren<TextMesh> ().text.Length;
		if (currentMode == Mode.Sum) {
			s += "[-]";
		}
		for (int i = 1; i < attempt_sequence.Count; i++) {
			if(currentMode == Mode.Sum){
				s = s + "[846D55]+[-][F37200]";
			}else{
				s = s + "+";
			}
			s = s + GameObject.Find (attempt_sequence [i]).GetComponentInChildren<TextMesh> ().text;
			formulaLength += (GameObject.Find (attempt_sequence [i]).GetComponentInChildren<TextMesh> ().text.Length + 1);
			
			if (currentMode == Mode.Sum) {
				s += "[-]";
			}

			// In Sum mode the loop stops after the second-to-last box, because the last box is
			// shown as the result after "=". With three boxes it stops at i = 1.
			if(currentMode == Mode.Sum && i == attempt_sequence.Count - 2){
				break;
			}
		}
		
		// Shows the other boxes' total, but with its last digit replaced by the result box's
		// number. For example, 6, 5 and 1 shows "6+5=11".
		if (currentMode == Mode.Sum) {
			if(attempt_sequence.Count > 2){
				int removeBoxSum = int.Parse(currentBox.GetComponentInChildren<TextMesh>().text);
				int backupSum = sum - removeBoxSum;

				string sumToString = backupSum.ToString();
				s += "[846D55]=";
				formulaLength ++;
				// For a single-digit total, only the result box's number follows "=".
				for(int i = 0; i < sumToString.Length; i++){
					if(i == sumToString.Length - 1){
						if(!isFlashResult){
							s += "[-][F37200]"+removeBoxSum+"[-]";
						}else{
							flashFormuala.gameObject.SetActive (true);
							flashFormuala.text = "[F37200]"+removeBoxSum.ToString()+"[-]";
							// In flash mode the result digit goes to a separate label. It is
							// placed 39 units per counted character to the right of the formula.
							flashFormuala.transform.localPosition = formula.transform.localPosition + new Vector3(39 * formulaLength, 0, 0);
						}
					}else{
						s += sumToString[i];
						formulaLength ++;
					}
				}
			}
		}else{
			// Non-Sum modes show the running total once there are two or more boxes.
			if (attempt_sequence.Count > 1) {
				s = s + "=" + sum;
			}
		}
		formula.text = s;
	}

	/// <summary>
	/// Plays the success sound. In Multiples it flashes the chain's boxes, and it shows a score
	/// popup whose tier depends on chain length: 3–4 boxes, 5–8, or 9 or more. Chains of one or two
	/// boxes show no popup.
	/// </summary>
	void AnswerCorrect(int roundScore) {
		AudioController.PlayOnce ("right");
		if (currentMode == Mode.Multiples) {
			List<Vector3> positions = new List<Vector3>();
			foreach (string boxName in attempt_sequence) {
				positions.Add(boxPosDict[boxName]);
			}

			effectController.StartFlashBoxEffect(positions);
		}

		string scoreToString = roundScore.ToString ();
		scoreToString = "+" + scoreToString;
		// Only the count of attempt_sequence matters here, so sorting it beforehand does not
		// change the tier.
		if (attempt_sequence.Count >= 3 && attempt_sequence.Count <= 4) {
			effectController.StartEffect (0, scoreToString);
		} else if (attempt_sequence.Count >= 5 && attempt_sequence.Count <= 8) {
			effectController.StartEffect (1, scoreToString);
		} else if (attempt_sequence.Count >= 9) {
			effectController.StartEffect (2, scoreToString);
		}
	}


	/// <summary>
	/// Completes a Sum move that a holding step left pending. The score was already added in
	/// Update, so this only refreshes the labels, shows the popup and clears the boxes.
	/// </summary>
	private void DelayFinishSum() {
		time.text = attempt.ToString () + "/" + moveAllowed.ToString ();
		int removeBoxSum = int.Parse(currentBox.GetComponentInChildren<TextMesh>().text);
		// Needs currentBox and attempt_sequence still set from the held move; the popup value is
		// recomputed from them with the same rule as in Update.
		int oldScore = (attempt_sequence.Count - 1) * removeBoxSum;
		attempt_sequence.Sort ();
		attemptNo.text = score.ToString();
		AnswerCorrect (oldScore);
		
		// BoxesFallDown clears the chain, sum and currentBox when it finishes.
		StartCoroutine (BoxesFallDown());
	}
	
}
