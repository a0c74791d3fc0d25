/// <summary>
/// An action that asks Application to load the level named by levelName.
/// </summary>
internal class StarStrike_LoadLevelAction : StarStrike_ActionBehaviour
{
	public string levelName;

	public override void ExecuteAction()
	{
		UnityEngine.Application.LoadLevel(this.levelName);
	}
}
