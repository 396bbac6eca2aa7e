/*
 * Expected reply sizes: ReadIdent is 20, ReadConfig is 22.
 */
namespace UIConfigurator.Model
{
	public enum CommsDataSize : ushort
	{
		ReadIdent = 10 * 2,
		ReadConfig = 11 * 2,
		BootReadIdent = 3,
		BootReadNvmStatus = 1
	}
}
