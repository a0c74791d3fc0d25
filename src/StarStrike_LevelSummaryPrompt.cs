/// <summary>
/// Shows an end-of-level summary window while its configured game state is current, drawing the
/// total score and the destroyed melee, ranged and heavy counts from the scoring manager and army
/// statistics. The check button and the Space key both run the child action behaviour and then post
/// a button-click sound event. Start must run first, since Update and OnGUI use the managers it
/// fetches.
/// </summary>
internal class StarStrike_LevelSummaryPrompt : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update and OnGUI do nothing unless this state is the current one in the game state manager.
	/// </summary>
	public StarStrike_GameState stateToBecomeActive;

	public string				headerText;
	public UnityEngine.GUIStyle	headerTextStyle;
	public UnityEngine.Rect		headerTextRect;

	public UnityEngine.GUIStyle	totalScoreTextStyle;
	public UnityEngine.Rect		totalScoreTextRect;

	public UnityEngine.GUIStyle	destroyedUnitsCountStyle;

	public UnityEngine.Rect	 	meleeIconRect;
	public UnityEngine.Texture 	meleeIcon;
	public UnityEngine.Rect		meleeCountTextRect;

	public UnityEngine.Rect	 	rangedIconRect;
	public UnityEngine.Texture	rangedIcon;
	public UnityEngine.Rect		rangedCountTextRect;

	public UnityEngine.Rect		heavyIconRect;
	public UnityEngine.Texture 	heavyIcon;
	public UnityEngine.Rect		heavyCountTextRect;

	public UnityEngine.GUIStyle	checkButtonStyle;
	public UnityEngine.Rect		checkButtonRect;

	public UnityEngine.Texture	windowTexture;
	public UnityEngine.Rect		windowRect;

	private StarStrike_GameStateManager	gameStateManager;
	private StarStrike_ScoringManager	scoringManager;
	
	private StarStrike_ArmyStatistics	armyStatistics;

	private StarStrike_ActionBehaviour	actionBehaviour;

	// Use this for initialization
	void Start()
	{
		this.gameStateManager	= StarStrike_GameStateManager.GetInstance();
		this.scoringManager		= StarStrike_ScoringManager.GetInstance();

		this.armyStatistics		= StarStrike_ArmySingletons.GetInstance().GetArmyStatistics();

		// a child of the CheckButton
		this.actionBehaviour	= this.GetComponentInChildren<StarStrike_ActionBehaviour>();
		// OnClickAction calls this behaviour with no null check, so a missing child fails here at
		// start-up instead of on the first click.
		StarStrike_Assertion.Assert(this.actionBehaviour != null, "actionBehaviour must not be null.");
	}
	
	// Update is called once per frame
	void Update()
	{
		if (this.gameStateManager.IsCurrentState(this.stateToBecomeActive) == false)
		{
			return;
		}


		if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Space))
		{
			this.OnClickAction();
		}
	}

	void OnGUI()
	{
		if (this.gameStateManager.IsCurrentState(this.stateToBecomeActive) == false)
		{
			return;
		}

		// The shared matrix is applied before drawing so all rects below are read in its
		// coordinate space.
		UnityEngine.GUI.matrix = StarStrike_Constants.GUI_MATRIX;

		UnityEngine.GUI.DrawTexture(this.windowRect, this.windowTexture);

		UnityEngine.GUI.Label(this.headerTextRect, this.headerText, this.headerTextStyle);

		UnityEngine.GUI.Label(this.totalScoreTextRect, "Score: " + this.scoringManager.GetTotalScore(), this.totalScoreTextStyle);

		UnityEngine.GUI.DrawTexture(this.meleeIconRect, this.meleeIcon);
		this.DisplayDestroyedCount(this.meleeCountTextRect, UnitType.MELEE);

		UnityEngine.GUI.DrawTexture(this.rangedIconRect, this.rangedIcon);
		this.DisplayDestroyedCount(this.rangedCountTextRect, UnitType.RANGED);

		UnityEngine.GUI.DrawTexture(this.heavyIconRect, this.heavyIcon);
		this.DisplayDestroyedCount(this.heavyCountTextRect, UnitType.HEAVY);

		// An empty label: the button's look comes from its style alone.
		if (UnityEngine.GUI.Button(this.checkButtonRect, string.Empty, this.checkButtonStyle) == true)
		{
			this.OnClickAction();
		}
	}

	private void OnClickAction()
	{
		// The action runs first, then the click sound is posted.
		this.actionBehaviour.ExecuteAction();

		{ // post event for sound

			var eventProperty	= new StarStrike_Event<StarStrike_EventType, StarStrike_AttachmentKey>(StarStrike_EventType.BUTTON_CLICKED);
			eventProperty.Attach(StarStrike_AttachmentKey.SOUND_SOURCE, this.gameObject);
			StarStrike_EventManagerInstance.GetInstance().PostEvent(eventProperty);
		}
	}

	private void DisplayDestroyedCount(UnityEngine.Rect rect, UnitType unitType)
	{
		// Zero shows only "- "; any positive count is appended, so 3 shows "- x3".
		var destroyedCount = this.armyStatistics.GetDestroyedUnitsCount(unitType);
		
		var countText = "- ";
		if (destroyedCount > 0)
		{
			countText += "x" + destroyedCount.ToString();
		}

		UnityEngine.GUI.Label(rect, countText, this.destroyedUnitsCountStyle);
	}
}
