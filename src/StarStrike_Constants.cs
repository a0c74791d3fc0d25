internal static class StarStrike_Constants
{
	// the rects are in screen pixels
	public static readonly UnityEngine.Matrix4x4 GUI_MATRIX = UnityEngine.Matrix4x4.identity;
}
