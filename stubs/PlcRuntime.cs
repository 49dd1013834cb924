// Stand-in for the PLC runtime, which no registry serves: its clock and the creation of a block.
using System;
using System.Reflection;

/// <summary>
/// The runtime's part: the clock that the host sets each cycle, and the creation of a block.
/// </summary>
public static class PlcRuntime
{
	/// <summary>
	/// The clock in ms, set by the host each cycle and read by TON.
	/// </summary>
	public static long Time;

	/// <summary>
	/// Creates a block, creates each block that it holds (its fields with no __FieldAttribute), and
	/// loads every CONST static from its attribute's value.
	/// </summary>
	public static T Create<T>() where T : new()
	{
		T block = new T();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			__FieldAttribute attribute = field.GetCustomAttribute<__FieldAttribute>();
			if (attribute == null && !field.IsStatic)
			{
				field.SetValue(block, Activator.CreateInstance(field.FieldType));
			}
			else if (attribute != null && attribute.Type == FieldType.CONST)
			{
				field.SetValue(null, Convert.ChangeType(attribute.Value, field.FieldType));
			}
		}
		return block;
	}
}
