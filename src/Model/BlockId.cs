/*
 * Request block identifiers: Status to ResetModule run 0 to 16, StatusLong is 22, EnterBootHaz 25,
 * the boot group runs 100 to 107, and Null is 255.
 */
namespace UIConfigurator.Model
{
	public enum BlockId
	{
		Status,
		Ident,
		IdentWrite,
		Config,
		ConfigWrite,
		ConfigErase,
		ConfigLockWrite,
		Data,
		Diag,
		ChannelTag,
		ChannelTagWrite,
		BackplaneTag,
		BackplaneTagWrite,
		SafeAbortData,
		HazAbortData,
		EraseAbortData,
		ResetModule,
		StatusLong = 22,
		EnterBootAcm,
		EnterBootSafe,
		EnterBootHaz,
		WriteDevOperation = 30,
		BootReadIdent = 100,
		BootEraseApp,
		BootWriteData16,
		BootWriteData64,
		BootReadData16,
		BootReadData64,
		BootReadNvmStatus,
		BootExit,
		Null = 255
	}
}
