/// <summary>
/// Base for components that perform one action when ExecuteAction is called.
/// </summary>
internal abstract class StarStrike_ActionBehaviour : UnityEngine.MonoBehaviour
{
	public abstract void ExecuteAction();
}
