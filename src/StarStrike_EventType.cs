/// <summary>
/// Kinds of game event that listeners can subscribe to.
/// </summary>
internal enum StarStrike_EventType
{
	BUTTON_CLICKED,
	QUIT_CONFIRMED,
}
