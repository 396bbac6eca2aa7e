/*
 * Module types: Unconfig is 0, DI to ACM run 1 to 10, Null is 11, and Common is 100.
 */
namespace UIConfigurator.Model
{
	public enum ModuleType
	{
		Common = 100,
		Unconfig = 0,
		DI,
		DO,
		AI,
		AO,
		THC,
		RTD,
		POT,
		MV,
		RES,
		ACM,
		Null
	}
}
