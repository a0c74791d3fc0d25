/// <summary>
/// Keeps one running score total, reached through GetInstance once Awake has run; AddScore adds any
/// int, negatives included.
/// </summary>
internal class StarStrike_ScoringManager : UnityEngine.MonoBehaviour
{
	private static StarStrike_ScoringManager instance;

	private int totalScore;

	public static StarStrike_ScoringManager GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	public void AddScore(int score)
	{
		this.totalScore += score;
	}

	public int GetTotalScore()
	{
		return this.totalScore;
	}
}
