/// <summary>
/// An event of one type with attachments by key. Attach overwrites an existing key, and
/// GetAttachment throws KeyNotFoundException for a key never attached.
/// </summary>
internal class StarStrike_Event<TEventType, TAttachmentKey>
{
	private TEventType eventType;
	private System.Collections.Generic.Dictionary<TAttachmentKey, object> attachments;

	public StarStrike_Event(TEventType eventType)
	{
		this.eventType		= eventType;
		this.attachments	= new();
	}

	public TEventType GetEventType()
	{
		return this.eventType;
	}

	public void Attach(TAttachmentKey key, object value)
	{
		this.attachments[key] = value;
	}

	public object GetAttachment(TAttachmentKey key)
	{
		return this.attachments[key];
	}
}
