/*
 * Display units for a register value, numbered from Ascii at 0 to None at 21.
 */
namespace UIConfigurator.Model
{
	public enum UnitType
	{
		Ascii,
		Bitmapped,
		Bitmapped2,
		Current,
		Date,
		DegC,
		Enum,
		Hex,
		Hours,
		Ma,
		Mbar,
		MlMin,
		MwDegC,
		Numeric,
		NumLimits,
		Ohms,
		Percent,
		Ppm,
		Seconds,
		Version,
		Voltage,
		None
	}
}
