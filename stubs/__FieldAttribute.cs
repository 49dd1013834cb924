// Stand-in for the PLC runtime, which no registry serves: the attribute on each field of a block.
using System;

/// <summary>
/// Marks a field of a block with its kind. For a CONST, Value is what PlcRuntime.Create loads into
/// the static field. The last three arguments are taken and nothing reads them.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class __FieldAttribute : Attribute
{
	public FieldType Type;

	public int Value;

	public __FieldAttribute(FieldType type, int value, int unused1, int unused2, bool unused3)
	{
		Type = type;
		Value = value;
	}
}
