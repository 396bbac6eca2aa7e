/*
 * Callback a subject invokes with itself and a disposed flag.
 */
namespace UIConfigurator.Model
{
	public interface RegisterObserver
	{
		void UpdateObserver(RegisterSubject subject, bool disposed);
	}
}
