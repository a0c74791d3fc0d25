/// <summary>
/// Shows one notification at a time. ShowPopup stores the text and ignores the type, and OnGUI
/// draws the window, the text and an OK button on each frame while text is set.
/// </summary>
internal class PopupManager : UnityEngine.MonoBehaviour
{
	public enum PopupType
	{
		Notification,
	}

	public static PopupManager Instance { get; private set; }

	public UnityEngine.Texture	windowTexture;
	public UnityEngine.Rect		windowRect;

	public UnityEngine.Rect		textRect;
	public UnityEngine.GUIStyle	textStyle;

	public UnityEngine.Rect		okButtonRect;
	public UnityEngine.GUIStyle	okButtonStyle;

	private string text;

	void Awake()
	{
		Instance = this;
	}

	void OnGUI()
	{
		if (this.text == null)
		{
			return;
		}

		UnityEngine.GUI.matrix = StarStrike_Constants.GUI_MATRIX;

		UnityEngine.GUI.DrawTexture(this.windowRect, this.windowTexture);

		UnityEngine.GUI.Label(this.textRect, this.text, this.textStyle);

		if (UnityEngine.GUI.Button(this.okButtonRect, "OK", this.okButtonStyle) == true)
		{
			// Clearing the text hides the popup from the next frame on; this frame's drawing is
			// already on screen.
			this.text = null;
		}
	}

	public void ShowPopup(PopupType popupType, string text)
	{
		this.text = text;
	}
}
