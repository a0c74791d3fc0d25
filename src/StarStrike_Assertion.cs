/// <summary>
/// Throws a plain System.Exception carrying the given message whenever a checked condition is
/// false.
/// </summary>
internal static class StarStrike_Assertion
{
	public static void Assert(bool condition, string message)
	{
		if (condition == false)
		{
			throw new System.Exception(message);
		}
	}

	public static void AssertNotNull(object value, string name)
	{
		Assert(value != null, name + " must not be null.");
	}
}
