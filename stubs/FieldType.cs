// Stand-in for the PLC runtime, which no registry serves: the kinds of a block's fields.
/// <summary>
/// The kind of a field of a function block, as its __FieldAttribute gives it.
/// </summary>
public enum FieldType
{
	INPUT,
	OUTPUT,
	INTERNAL,
	CONST
}
