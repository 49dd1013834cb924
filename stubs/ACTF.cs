// Stand-in for the PLC runtime, which no registry serves: the step transition of a block.
/// <summary>
/// Chooses the next step of a step chain.
/// </summary>
public static class ACTF
{
	/// <summary>
	/// Gives whenTrue when the condition holds, else whenFalse.
	/// </summary>
	public static ushort __ACTF(bool condition, ushort whenTrue, ushort whenFalse)
	{
		return condition ? whenTrue : whenFalse;
	}
}
