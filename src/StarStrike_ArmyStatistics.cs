/// <summary>
/// Counts destroyed units per UnitType in an array indexed by each enum value's integer.
/// </summary>
internal class StarStrike_ArmyStatistics
{
	/// <summary>
	/// The length equals the number of UnitType values, three here, which fits while the values run
	/// from 0 upward.
	/// </summary>
	private int[] destroyedUnitsCounts = new int[System.Enum.GetValues(typeof(UnitType)).Length];

	public void AddDestroyedUnit(UnitType unitType)
	{
		this.destroyedUnitsCounts[(int)unitType]++;
	}

	public int GetDestroyedUnitsCount(UnitType unitType)
	{
		return this.destroyedUnitsCounts[(int)unitType];
	}
}
