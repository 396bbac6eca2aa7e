/*
 * Observable register with a name, read-only flag, data type and decoded text form.
 */
namespace UIConfigurator.Model
{
	public interface RegisterSubject
	{
		void Subscribe(RegisterObserver observer);
		void Unsubscribe(RegisterObserver observer);
		string DecodeToString();
		bool ReadOnly { get; }
		string Name { get; }
		DataType Data { get; }
	}
}
