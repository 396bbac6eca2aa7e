/*
 * Bit flags for a module status word, each a single bit so they can be tested by mask. SurgeFitted
 * and ProcesAlarmRelaysFitted share bit 6, so a set bit reads as either; bits 17 to 29 are not
 * named.
 */
namespace UIConfigurator.Model
{
	public enum ModuleStatus
	{
		Fault						= 1 << 0,
		LFDopen						= 1 << 1,
		LFDshort					= 1 << 2,
		TripHigh					= 1 << 3,
		TripLow						= 1 << 4,
		EarlyBurnout				= 1 << 5,
		SurgeFitted					= 1 << 6,
		ProcesAlarmRelaysFitted		= 1 << 6,
		HighCurrentFitted			= 1 << 7,
		Unconfigured				= 1 << 8,
		ConfigMissmatch				= 1 << 9,
		ConfigRejected				= 1 << 10,
		NoHazProcComms				= 1 << 11,
		UncalibratedSafe			= 1 << 12,
		UncalibratedHaz				= 1 << 13,
		NoBootSafe					= 1 << 14,
		NoBootHaz					= 1 << 15,
		NonIsUsedOnIs				= 1 << 16,
		BootFwdMode					= 1 << 30
	}
}
