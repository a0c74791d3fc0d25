/// <summary>
/// Game states kept on the state manager's stack.
/// </summary>
internal enum StarStrike_GameState
{
	PLAYING,
	UNLOCK,
	LEVEL_SUMMARY,
	QUIT,
	QUIT_CONFIRMED,
}
