/// <summary>
/// Holds the army statistics, created in Awake; GetInstance returns the last instance awakened, or
/// null before any has been.
/// </summary>
internal class StarStrike_ArmySingletons : UnityEngine.MonoBehaviour
{
	private static StarStrike_ArmySingletons instance;

	private StarStrike_ArmyStatistics armyStatistics;

	public static StarStrike_ArmySingletons GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance			= this;
		this.armyStatistics	= new StarStrike_ArmyStatistics();
	}

	public StarStrike_ArmyStatistics GetArmyStatistics()
	{
		return this.armyStatistics;
	}
}
