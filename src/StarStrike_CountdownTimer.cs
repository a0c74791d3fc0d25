/// <summary>
/// Adds Time.deltaTime on each Update and reports elapsed once the total reaches the duration;
/// Reset restarts from zero.
/// </summary>
internal class StarStrike_CountdownTimer
{
	private float duration;
	private float elapsedTime;

	public StarStrike_CountdownTimer(float duration)
	{
		this.duration = duration;
	}

	public void Update()
	{
		this.elapsedTime += UnityEngine.Time.deltaTime;
	}

	public bool HasElapsed()
	{
		return this.elapsedTime >= this.duration;
	}

	public void Reset()
	{
		this.elapsedTime = 0.0f;
	}
}
