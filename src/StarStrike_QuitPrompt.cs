/// <summary>
/// Draws an "Are you sure?" dialog while QUIT is the current game state, freezing time meanwhile.
/// Yes pushes QUIT_CONFIRMED, posts quit-confirmed and click events and loads the Mini_Game scene;
/// No pops QUIT to resume the previous state. The level manager is found by object name in Start
/// and is used only for a log line.
/// </summary>
internal class StarStrike_QuitPrompt : UnityEngine.MonoBehaviour
{
	public UnityEngine.Rect		windowRect;
	public UnityEngine.Texture	windowTexture;

	public UnityEngine.Rect		textRect;
	public UnityEngine.GUIStyle	textStyle;

	public UnityEngine.Rect		yesButtonRect;
	public UnityEngine.GUIStyle	yesButtonStyle;

	public UnityEngine.Rect		noButtonRect;
	public UnityEngine.GUIStyle	noButtonStyle;

	private StarStrike_LevelManager		levelManager;
	private StarStrike_GameStateManager	gameStateManager;

	// Use this for initialization
	void Start()
	{
		// Find needs a scene object named exactly LevelManager; the assertion flags its absence at
		// start-up.
		this.levelManager = UnityEngine.GameObject.Find("LevelManager").GetComponent<StarStrike_LevelManager>();
		StarStrike_Assertion.AssertNotNull(this.levelManager, "levelManager");

		this.gameStateManager = StarStrike_GameStateManager.GetInstance();
		StarStrike_Assertion.AssertNotNull(this.gameStateManager, "gameStateManager");
	}
	
	// Update is called once per frame
	void Update()
	{
		// Outside QUIT nothing here touches timeScale.
		if (this.gameStateManager.IsCurrentState(StarStrike_GameState.QUIT) == false)
		{
			return;
		}

		// Time is frozen every frame while QUIT is current; the Yes and No buttons set it back to 1.
		UnityEngine.Time.timeScale		= 0.0f;
	}

	void OnGUI()
	{
		if (this.gameStateManager.IsCurrentState(StarStrike_GameState.QUIT) == false)
		{
			return;
		}

		UnityEngine.GUI.matrix = StarStrike_Constants.GUI_MATRIX;

		UnityEngine.GUI.DrawTexture(this.windowRect, this.windowTexture);

		{ // text
			UnityEngine.GUI.Label(this.textRect, "Are you sure?", this.textStyle);
		}

		{ // yes button
			if (UnityEngine.GUI.Button(this.yesButtonRect, string.Empty, this.yesButtonStyle) == true)
			{
				UnityEngine.Debug.Log("levelManager.GetLevelNumber(): " + this.levelManager.GetLevelNumber());

				// QUIT_CONFIRMED is pushed and announced before the load is requested, so
				// listeners in this scene can react to it.
				this.gameStateManager.Push(StarStrike_GameState.QUIT_CONFIRMED);

				var quitConfirmedEvent	= new StarStrike_Event<StarStrike_EventType, StarStrike_AttachmentKey>(StarStrike_EventType.QUIT_CONFIRMED);
				StarStrike_EventManagerInstance.GetInstance().PostEvent(quitConfirmedEvent);

				this.PostButtonClickedEvent();

				// Time is restored before the load, as No does, since timeScale outlives the scene.
				UnityEngine.Time.timeScale	= 1.0f;

				UnityEngine.Application.LoadLevel("Mini_Game");
			}
		}

		{ // no button
			if (UnityEngine.GUI.Button(this.noButtonRect, string.Empty, this.noButtonStyle) == true)
			{
				UnityEngine.Time.timeScale	= 1.0f;

				// The asserts around Pop require QUIT to be on top and only once, so popping it
				// leaves some other state current and the dialog stops drawing.
				StarStrike_Assertion.Assert((this.gameStateManager.IsCurrentState(StarStrike_GameState.QUIT) == true), "The current game state should be QUIT.");
				this.gameStateManager.Pop();
				StarStrike_Assertion.Assert((this.gameStateManager.IsCurrentState(StarStrike_GameState.QUIT) == false), "The current game state should no longer be QUIT.");

				this.PostButtonClickedEvent();
			}
		}
	}

	/// <summary>
	/// Shared by both buttons; the sound source is this prompt's own object.
	/// </summary>
	private void PostButtonClickedEvent()
	{
		var buttonClickedEvent	= new StarStrike_Event<StarStrike_EventType, StarStrike_AttachmentKey>(StarStrike_EventType.BUTTON_CLICKED);
		// should be on the object currently running this script
		buttonClickedEvent.Attach(StarStrike_AttachmentKey.SOUND_SOURCE, this.gameObject);
		StarStrike_EventManagerInstance.GetInstance().PostEvent(buttonClickedEvent);
	}
}
