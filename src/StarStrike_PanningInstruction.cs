/// <summary>
/// Shows a "Drag to pan" window for three seconds each time Show is called, using a countdown timer
/// that Update advances only while the window is shown.
/// </summary>
internal class StarStrike_PanningInstruction : UnityEngine.MonoBehaviour
{
	private const float DISPLAY_TIME	= 3.0f;

	public UnityEngine.Texture	windowTexture;
	public UnityEngine.Rect		windowRect;

	public UnityEngine.Texture	image;
	public UnityEngine.Rect		imageRect;

	public UnityEngine.Rect		textRect;
	public UnityEngine.GUIStyle	textStyle;

	private bool						displayed;
	private StarStrike_CountdownTimer	displayTimer;

	// Use this for initialization
	void Start()
	{
		this.displayed		= false;
		this.displayTimer	= new StarStrike_CountdownTimer(DISPLAY_TIME);
	}
	
	// Update is called once per frame
	void Update()
	{
		if (this.displayed == false)
		{
			return;
		}

		// Elapse is checked before the timer advances, so the window hides on the frame after the
		// time runs out.
		if (this.displayTimer.HasElapsed() == true)
		{
			this.displayed = false;
		}

		this.displayTimer.Update();
	}

	void OnGUI()
	{
		if (this.displayed == false)
		{
			return;
		}

		UnityEngine.GUI.matrix = StarStrike_Constants.GUI_MATRIX;

		UnityEngine.GUI.DrawTexture(this.windowRect, this.windowTexture);

		UnityEngine.GUI.DrawTexture(this.imageRect, this.image);

		UnityEngine.GUI.Label(this.textRect, "Drag to pan", this.textStyle);
	}

	/// <summary>
	/// Calling again while shown restarts the full three seconds.
	/// </summary>
	public void Show()
	{
		this.displayed = true;
		this.displayTimer.Reset();
	}
}
