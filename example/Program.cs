// Does the engine's part: builds the scene that the scripts expect, then runs a frame for each
// typed line and prints the screen whenever it changes.
Program.Scene();

string line;
// Reads until input ends, when ReadLine returns null; each line becomes one command.
while ((line = System.Console.ReadLine()) != null)
{
	// A line that fails, whether while parsing its words or inside a script during its frames, is
	// reported, and the loop goes on with the next line.
	try
	{
		Program.Line(line);
	}
	catch (System.Exception exception)
	{
		System.Console.WriteLine("Can't do \"" + line + "\": " + exception.Message);
	}
	// Show prints the screen only when its text differs from the last text printed, so lines that
	// change nothing print nothing.
	UnityEngine.EngineLoop.Show();
}

public partial class Program
{
	/// <summary>
	/// Seconds that each frame advances before Time.timeScale is applied.
	/// </summary>
	private const float FRAME_TIME = 0.05f;

	/// <summary>
	/// Each AddComponent runs the component's Awake at once, so the static instances and fields set
	/// there exist before the next line runs.
	/// </summary>
	public static void Scene()
	{
		var managers = new UnityEngine.GameObject("Managers");
		managers.AddComponent<StarStrike_GameStateManager>();
		managers.AddComponent<StarStrike_ScoringManager>();
		managers.AddComponent<StarStrike_ArmySingletons>();
		// The rect is assigned after Awake has already run, so only later calls such as OnGUI see
		// it.
		managers.AddComponent<PopupManager>().okButtonRect = new UnityEngine.Rect(462, 660, 100, 60);

		// logged here, as the game's sound player would hear them
		var eventManager = managers.AddComponent<StarStrike_EventManagerInstance>();
		foreach (var eventType in System.Enum.GetValues<StarStrike_EventType>())
		{
			eventManager.AddListener(eventType, gameEvent => UnityEngine.Debug.Log("Event " + gameEvent.GetEventType()));
		}

		new UnityEngine.GameObject("LevelManager").AddComponent<StarStrike_LevelManager>().levelNumber = 1;
		new UnityEngine.GameObject("InAppsPurchaseControllers").AddComponent<InAppsController>().products = new[]
		{
			new InAppsController.Product { itemName = "coin_pack", productId = "coin_pack_100", coins = 100 },
		};
		new UnityEngine.GameObject("LanguageManager").AddComponent<LanguageManager>();
		new UnityEngine.GameObject("UserProfile").AddComponent<UserProfileManager>();
		new UnityEngine.GameObject("EventHandler").AddComponent<EventHandler>();

		var quitPrompt = new UnityEngine.GameObject("QuitPrompt").AddComponent<StarStrike_QuitPrompt>();
		quitPrompt.yesButtonRect	= new UnityEngine.Rect(312, 420, 180, 80);
		quitPrompt.noButtonRect		= new UnityEngine.Rect(532, 420, 180, 80);

		var unlockPrompt = new UnityEngine.GameObject("UnlockPrompt").AddComponent<StarStrike_UnlockPrompt>();
		unlockPrompt.gameStateToAppear	= StarStrike_GameState.UNLOCK;
		unlockPrompt.text				= "Heavy units unlocked!";
		unlockPrompt.confirmButtonRect	= new UnityEngine.Rect(422, 440, 180, 80);

		var levelSummary	= new UnityEngine.GameObject("LevelSummary");
		var checkButton		= new UnityEngine.GameObject("CheckButton");
		// Parenting lets GetComponentInChildren on LevelSummary reach the check button's load
		// action.
		checkButton.transform.parent = levelSummary.transform;
		checkButton.AddComponent<StarStrike_LoadLevelAction>().levelName = "Mini_Game";
		var levelSummaryPrompt = levelSummary.AddComponent<StarStrike_LevelSummaryPrompt>();
		levelSummaryPrompt.stateToBecomeActive	= StarStrike_GameState.LEVEL_SUMMARY;
		levelSummaryPrompt.headerText			= "Level Complete";
		levelSummaryPrompt.checkButtonRect		= new UnityEngine.Rect(422, 560, 180, 80);

		new UnityEngine.GameObject("PanningInstruction").AddComponent<StarStrike_PanningInstruction>();

		// the scene's first frame starts its scripts
		Line(string.Empty);
	}

	/// <summary>
	/// Runs one command. The first word picks it, the rest are its arguments, and every command
	/// ends with one frame of FRAME_TIME. An empty line only runs that frame, and a word that
	/// matches no case is read as a key name.
	/// </summary>
	public static void Line(string line)
	{
		var words		= line.Split(' ');
		// Empty rather than null, because Input.GetKeyUp calls Contains on it.
		var keysUp		= new UnityEngine.KeyCode[0];
		float[] click	= null;

		switch (words[0])
		{
			case "":
				break;
			case "click":
				// Screen pixels, the same units as the rects; the click counts only in the single
				// frame that this line runs.
				click = new[] { float.Parse(words[1]), float.Parse(words[2]) };
				break;
			case "wait":
				// Frames run while the counted time stays below the target, and then the closing
				// frame follows. For 0.1, one frame runs here at 0.05 and the closing one makes
				// 0.1 seconds.
				for (var time = FRAME_TIME; time < float.Parse(words[1]); time += FRAME_TIME)
				{
					UnityEngine.EngineLoop.Frame(FRAME_TIME, keysUp, click);
				}
				break;
			case "push":
				StarStrike_GameStateManager.GetInstance().Push(System.Enum.Parse<StarStrike_GameState>(words[1]));
				break;
			case "pop":
				StarStrike_GameStateManager.GetInstance().Pop();
				break;
			case "pan":
				UnityEngine.GameObject.Find("PanningInstruction").GetComponent<StarStrike_PanningInstruction>().Show();
				break;
			case "destroyed":
				StarStrike_ArmySingletons.GetInstance().GetArmyStatistics().AddDestroyedUnit(System.Enum.Parse<UnitType>(words[1]));
				break;
			case "score":
				StarStrike_ScoringManager.GetInstance().AddScore(int.Parse(words[1]));
				break;
			case "credits":
				UnityEngine.GameObject.Find("EventHandler").SendMessage("onCreditsRecieved", int.Parse(words[1]));
				break;
			case "buy":
				// the store stand-in always answers unpaid
				UnityEngine.GameObject.Find("EventHandler").SendMessage("onPurchaseFailed", words[1]);
				break;
			default:
				// For example, Space becomes KeyCode.Space and is released during this line's
				// frame; an unknown name throws from Enum.Parse.
				keysUp = new[] { System.Enum.Parse<UnityEngine.KeyCode>(words[0]) };
				break;
		}
		UnityEngine.EngineLoop.Frame(FRAME_TIME, keysUp, click);
	}
}
