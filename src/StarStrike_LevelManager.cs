/// <summary>
/// Holds the level number set on the scene object.
/// </summary>
internal class StarStrike_LevelManager : UnityEngine.MonoBehaviour
{
	public int levelNumber;

	public int GetLevelNumber()
	{
		return this.levelNumber;
	}
}
