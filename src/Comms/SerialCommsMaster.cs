using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading.Tasks;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;

namespace UIConfigurator.Comms
{
    /// <summary>
    /// Sends one request at a time on a serial port and reports its reply, or its failure, through
    /// the handlers given to Initialise.
    /// </summary>
    public class SerialCommsMaster : ICommsMaster
    {
        private SerialPort _port;
        private EventHandler<TxTimeoutEventArgs> _txTimeoutEvtHandler;
        private EventHandler<RxDataEventArgs> _rxDataEvtHandler;
        private volatile bool _busy;

        public void Initialise(string portName, CommsParms commsParms, EventHandler<TxTimeoutEventArgs> txTimeoutEvtHandler, EventHandler<RxDataEventArgs> rxDataEvtHandler)
        {
            Shutdown();
            _txTimeoutEvtHandler = txTimeoutEvtHandler;
            _rxDataEvtHandler = rxDataEvtHandler;
            _port = new SerialPort(portName, commsParms.Baud, (Parity)commsParms.Parity, commsParms.DataBits, (StopBits)commsParms.StopBits);
            _port.Handshake = (Handshake)commsParms.Handshake;
            _port.Open();
        }

        public bool IsIdle() => !_busy;

        public void Transmit(Cpt cpt)
        {
            _busy = true;
            Task.Run(() =>
            {
                try
                {
                    Exchange(cpt);
                }
                finally
                {
                    _busy = false;
                }
            });
        }

        /// <summary>
        /// A write not done within TxFailDelay is a Tx timeout; the reply is read until the bytes
        /// expected are in, or RxFailDelay has passed.
        /// </summary>
        private void Exchange(Cpt cpt)
        {
            cpt.Serialise();
            byte[] txData = cpt.TxData.ToArray();
            try
            {
                _port.DiscardInBuffer();
                _port.WriteTimeout = cpt.CptParms.TxFailDelay;
                _port.Write(txData, 0, txData.Length);
            }
            catch (Exception)
            {
                _txTimeoutEvtHandler(this, new TxTimeoutEventArgs(cpt));
                return;
            }

            // An exception reply is node, op | 0x80, code, crc: 5 bytes whatever was expected.
            byte[] rxData = new byte[cpt.RxValueCountExpected + 5];
            int length = 0;
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (length < (length >= 2 && rxData[1] == (cpt.Operation | 0x80) ? 5 : cpt.RxValueCountExpected + 4)
                   && stopwatch.ElapsedMilliseconds < cpt.CptParms.RxFailDelay)
            {
                try
                {
                    _port.ReadTimeout = Math.Max(1, cpt.CptParms.RxFailDelay - (int)stopwatch.ElapsedMilliseconds);
                    length += _port.Read(rxData, length, (length < 2 ? 2 : rxData.Length) - length);
                }
                catch (TimeoutException)
                {
                }
            }
            _rxDataEvtHandler(this, new RxDataEventArgs(cpt, new CptResponse(cpt, rxData, length)));
        }

        public void Shutdown()
        {
            if (_port != null)
            {
                _port.Close();
                _port = null;
            }
        }

        public void Dispose()
        {
            Shutdown();
        }
    }
}
