/// <summary>
/// Unit kinds; their integer values index the destroyed-unit counts.
/// </summary>
internal enum UnitType
{
	MELEE,
	RANGED,
	HEAVY,
}
