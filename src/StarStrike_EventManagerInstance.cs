/*
 * Dispatches events by type through the instance that Awake records. Each type chains its
 * listeners, which are called in the order added, and a PostEvent with no listeners does nothing.
 */
using StarStrike_GameEvent = StarStrike_Event<StarStrike_EventType, StarStrike_AttachmentKey>;

internal class StarStrike_EventManagerInstance : UnityEngine.MonoBehaviour
{
	private static StarStrike_EventManagerInstance instance;

	private System.Collections.Generic.Dictionary<StarStrike_EventType, System.Action<StarStrike_GameEvent>> listeners;

	public static StarStrike_EventManagerInstance GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance		= this;
		this.listeners	= new();
	}

	public void AddListener(StarStrike_EventType eventType, System.Action<StarStrike_GameEvent> listener)
	{
		System.Action<StarStrike_GameEvent> added;
		this.listeners.TryGetValue(eventType, out added);
		// TryGetValue leaves added null for a new type, and null plus a delegate gives that
		// delegate; adding the same listener twice calls it twice.
		this.listeners[eventType] = added + listener;
	}

	public void PostEvent(StarStrike_GameEvent gameEvent)
	{
		System.Action<StarStrike_GameEvent> listener;
		if (this.listeners.TryGetValue(gameEvent.GetEventType(), out listener) == true)
		{
			listener(gameEvent);
		}
	}
}
