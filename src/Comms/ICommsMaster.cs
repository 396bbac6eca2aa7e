/*
 * Contract for a serial master that sends Cpt packets and reports timeouts and received data
 * through the handlers given to Initialise.
 */
using System;
using System.IO.Ports;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;

namespace UIConfigurator.Comms
{
	public enum ExceptionReason
	{
		UartOpen,
		TxTimeout,
		UartError
	}

	public interface ICommsMaster : IDisposable
	{
		void Initialise(string portName, CommsParms commsParms, EventHandler<TxTimeoutEventArgs> txTimeoutEvtHandler, EventHandler<RxDataEventArgs> rxDataEvtHandler);
		bool IsIdle();
		void Transmit(Cpts.Cpt cpt);
		void Shutdown();
	}
}
