/*
 * Shows an icon-and-text unlock window while its configured game state is current and closes it by
 * popping that state, on a confirm click or on Space once a 0.1 second wait has passed. The wait
 * timer advances only while the prompt is active and is reset on each close, so every showing
 * starts a fresh wait.
 */
using UnityEngine;

internal class StarStrike_UnlockPrompt : UnityEngine.MonoBehaviour
{
	private const float KEYBOARD_HANDLING_WAIT_TIME	= 0.1f;

	public StarStrike_GameState	gameStateToAppear;

	public UnityEngine.Texture	icon;
	public UnityEngine.Rect		iconRect;

	public string 				text;
	public UnityEngine.Rect		textRect;
	public UnityEngine.GUIStyle	textStyle;

	public UnityEngine.Texture	windowTexture;
	public UnityEngine.Rect		windowRect;

	public UnityEngine.Rect		confirmButtonRect;
	public UnityEngine.GUIStyle	confirmButtonStyle;

	private StarStrike_GameStateManager		gameStateManager;
	private StarStrike_CountdownTimer		keyboardHandlingWaitTimer;

	// Use this for initialization
	void Start()
	{
		this.gameStateManager			= StarStrike_GameStateManager.GetInstance();
		this.keyboardHandlingWaitTimer	= new StarStrike_CountdownTimer(KEYBOARD_HANDLING_WAIT_TIME);
	}
	
	// Update is called once per frame
	void Update()
	{
		if (this.gameStateManager.IsCurrentState(this.gameStateToAppear) == false)
		{
			return;
		}

		// While waiting, the timer advances and Space is ignored; once elapsed the timer is no
		// longer updated until the next reset.
		if (this.keyboardHandlingWaitTimer.HasElapsed() == true) {

			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Space))
			{
				this.OnClickAction();
			}
		} else {
			this.keyboardHandlingWaitTimer.Update();
		}
	}

	void OnGUI()
	{
		if (this.gameStateManager.IsCurrentState(this.gameStateToAppear) == false)
		{
			return;
		}

		UnityEngine.GUI.matrix = StarStrike_Constants.GUI_MATRIX;

		UnityEngine.GUI.DrawTexture(this.windowRect, this.windowTexture);

		UnityEngine.GUI.DrawTexture(this.iconRect, this.icon);

		UnityEngine.GUI.Label(this.textRect, this.text, this.textStyle);

		// The mouse button works from the first frame, without the wait that gates Space.
		if (UnityEngine.GUI.Button(this.confirmButtonRect, string.Empty, this.confirmButtonStyle) == true)
		{
			this.OnClickAction();
		}
	}

	private void OnClickAction()
	{
		// Popping changes the current state, so Update and OnGUI go quiet from the next call.
		this.gameStateManager.Pop();

		this.keyboardHandlingWaitTimer.Reset();

		{ // post button clicked event
			var buttonClickedEvent	= new StarStrike_Event<StarStrike_EventType, StarStrike_AttachmentKey>(StarStrike_EventType.BUTTON_CLICKED);
			// should be on the object currently running this script
			buttonClickedEvent.Attach(StarStrike_AttachmentKey.SOUND_SOURCE, this.gameObject);
			StarStrike_EventManagerInstance.GetInstance().PostEvent(buttonClickedEvent);
		}
	}
}
