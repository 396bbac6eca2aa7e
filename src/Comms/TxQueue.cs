using System;
using System.Collections.Generic;
using System.Threading;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;

namespace UIConfigurator.Comms
{
    /// <summary>
    /// The one queue of requests to the modules. A worker sends them one at a time through the
    /// comms master, retries failures up to each request's limits and hands every outcome to the
    /// handlers given to Initialise, waiting for them; a request they clear is not sent again.
    /// </summary>
    public class TxQueue
    {
        private static readonly TxQueue _instance = new TxQueue();

        /// <summary>
        /// Times the master stayed busy past its bound and was reset.
        /// </summary>
        public static int LockupCount { get; set; }

        private readonly LinkedList<Cpt> _queue = new LinkedList<Cpt>();
        private readonly AutoResetEvent _added = new AutoResetEvent(false);
        private readonly AutoResetEvent _done = new AutoResetEvent(false);
        private ICommsMaster _master;
        private string _portName;
        private CommsParms _commsParms;
        private EventHandler<TxTimeoutEventArgs> _txTimeout;
        private EventHandler<RxDataEventArgs> _rxData;
        private EventArgs _outcome;
        private volatile Thread _worker;

        public static TxQueue Instance() => _instance;

        public void Initialise(string portName, CommsParms commsParms, EventHandler<TxTimeoutEventArgs> txTimeout, EventHandler<RxDataEventArgs> rxData)
        {
            Shutdown();
            _portName = portName;
            _commsParms = commsParms;
            _txTimeout = txTimeout;
            _rxData = rxData;
            _master = new SerialCommsMaster();
            _master.Initialise(portName, commsParms, (s, e) => Finish(e), (s, e) => Finish(e));
            _worker = new Thread(Work) { IsBackground = true, Name = "TxQueue" };
            _worker.Start();
        }

        public void Shutdown()
        {
            Thread worker = _worker;
            _worker = null;
            _added.Set();
            if (worker != null && worker != Thread.CurrentThread)
            {
                worker.Join(2000);
            }
            _master?.Dispose();
            _master = null;
            Clear();
        }

        public void AddLast(Cpt cpt)
        {
            lock (_queue)
            {
                _queue.AddLast(cpt);
            }
            _added.Set();
        }

        public void Clear()
        {
            Clear(-1);
        }

        /// <summary>
        /// Drops the requests to node; -1 drops all.
        /// </summary>
        public void Clear(int node)
        {
            lock (_queue)
            {
                for (LinkedListNode<Cpt> item = _queue.First; item != null;)
                {
                    LinkedListNode<Cpt> next = item.Next;
                    if (node == -1 || item.Value.Node == node)
                    {
                        _queue.Remove(item);
                    }
                    item = next;
                }
            }
        }

        private void Finish(EventArgs outcome)
        {
            _outcome = outcome;
            _done.Set();
        }

        private void Work()
        {
            // A worker left behind by Shutdown stops once it sees it is no longer the worker.
            while (_worker == Thread.CurrentThread)
            {
                Cpt cpt;
                lock (_queue)
                {
                    cpt = _queue.First?.Value;
                }
                if (cpt == null)
                {
                    _added.WaitOne(100);
                    continue;
                }

                int bound = cpt.CptParms.TxFailDelay + cpt.CptParms.RxFailDelay + 1000;
                _done.Reset();
                _master.Transmit(cpt);
                if (!_done.WaitOne(bound) || !SpinWait.SpinUntil(_master.IsIdle, bound))
                {
                    LockupCount++;
                    _master.Initialise(_portName, _commsParms, (s, e) => Finish(e), (s, e) => Finish(e));
                    continue;
                }

                try
                {
                    Handle(cpt);
                }
                catch (Exception)
                {
                    // The form is going away; nothing is left to tell.
                }
            }
        }

        /// <summary>
        /// The retry count goes up before the handler sees the failure; the request is sent again
        /// while it is below its limit and still queued.
        /// </summary>
        private void Handle(Cpt cpt)
        {
            var rx = _outcome as RxDataEventArgs;
            if (rx != null && rx.Response.IsOk())
            {
                Remove(cpt);
                _rxData(this, rx);
                Thread.Sleep(cpt.WriteOperation ? cpt.CptParms.RxWriteSuccessDelay : cpt.CptParms.RxReadSuccessDelay);
                return;
            }

            bool dropped;
            if (rx == null)
            {
                dropped = ++cpt.TxRetryCount >= cpt.CptParms.TxRetryLimit;
                _txTimeout(this, (TxTimeoutEventArgs)_outcome);
            }
            else
            {
                dropped = ++cpt.RxRetryCount >= cpt.CptParms.RxRetryLimit;
                _rxData(this, rx);
            }
            if (dropped)
            {
                Remove(cpt);
            }
        }

        private void Remove(Cpt cpt)
        {
            lock (_queue)
            {
                _queue.Remove(cpt);
            }
        }
    }
}
