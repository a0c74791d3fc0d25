/// <summary>
/// Keys under which values are attached to game events.
/// </summary>
internal enum StarStrike_AttachmentKey
{
	SOUND_SOURCE,
}
