using System;
using UIConfigurator.Comms.Cpts;

namespace UIConfigurator.Comms
{
    /// <summary>
    /// A request that could not be transmitted in time.
    /// </summary>
    public class TxTimeoutEventArgs : EventArgs
    {
        public Cpt Request { get; private set; }

        public TxTimeoutEventArgs(Cpt request)
        {
            Request = request;
        }
    }

    /// <summary>
    /// A request and what came back for it; a failed reply has CrcFail set.
    /// </summary>
    public class RxDataEventArgs : EventArgs
    {
        public Cpt Request { get; private set; }

        public Cpt Response { get; private set; }

        public RxDataEventArgs(Cpt request, Cpt response)
        {
            Request = request;
            Response = response;
        }
    }
}
