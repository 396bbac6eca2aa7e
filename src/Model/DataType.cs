/*
 * Kinds of register value, numbered from zero as listed.
 */
namespace UIConfigurator.Model
{
	public enum DataType
	{
		Asc16,
		Float,
		Uint8,
		Uint16,
		Uint32
	}
}
