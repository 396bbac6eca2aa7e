/*
 * Module identities, with Unknown as zero and so the default.
 */
namespace UIConfigurator.Model
{
	public enum ModuleId
	{
		Unknown,
		Acm,
		SuiSafe,
		SuiHaz,
		TiSafe,
		TiHaz
	}
}
