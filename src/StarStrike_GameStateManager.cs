/// <summary>
/// Keeps game states on a stack that Awake starts with PLAYING, and only the top state counts as
/// current. Popping the last state empties the stack, after which IsCurrentState throws
/// InvalidOperationException.
/// </summary>
internal class StarStrike_GameStateManager : UnityEngine.MonoBehaviour
{
	private static StarStrike_GameStateManager instance;

	private System.Collections.Generic.Stack<StarStrike_GameState> states;

	public static StarStrike_GameStateManager GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance	= this;
		this.states	= new();
		this.states.Push(StarStrike_GameState.PLAYING);
	}

	public void Push(StarStrike_GameState state)
	{
		this.states.Push(state);
	}

	public void Pop()
	{
		this.states.Pop();
	}

	public bool IsCurrentState(StarStrike_GameState state)
	{
		return this.states.Peek() == state;
	}
}
