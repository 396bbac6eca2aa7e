using System;
using System.Collections.Generic;
using System.Linq;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator.Comms
{
    /// <summary>
    /// A node's failed tries: first retry, second retry and given up.
    /// </summary>
    public class CommsError
    {
        public int Retry1 { get; set; }
        public int Retry2 { get; set; }
        public int RetryFail { get; set; }
    }

    /// <summary>
    /// Runs the queue's reports on the form's thread and counts each node's failures.
    /// </summary>
    public abstract class CommsHandler
    {
        protected readonly Form1 _form;

        public Dictionary<byte, CommsError> CommsErrors { get; } = new Dictionary<byte, CommsError>();

        protected CommsHandler(Form1 form)
        {
            _form = form;
        }

        /// <summary>
        /// Totals of Retry1, Retry2 and RetryFail over all nodes.
        /// </summary>
        public int[] GetAllModulesRetries()
        {
            return new[]
            {
                CommsErrors.Values.Sum(e => e.Retry1),
                CommsErrors.Values.Sum(e => e.Retry2),
                CommsErrors.Values.Sum(e => e.RetryFail)
            };
        }

        public void ClearRetries()
        {
            CommsErrors.Clear();
        }

        /// <summary>
        /// Counts a failure whose retry count has gone up already; true when the request is dropped.
        /// </summary>
        protected bool CountError(Cpt request, int retryCount, int retryLimit)
        {
            if (!CommsErrors.TryGetValue(request.Node, out CommsError error))
            {
                error = CommsErrors[request.Node] = new CommsError();
            }
            bool dropped = retryCount >= retryLimit;
            if (dropped)
            {
                error.RetryFail++;
            }
            else if (retryCount == 1)
            {
                error.Retry1++;
            }
            else
            {
                error.Retry2++;
            }
            return dropped;
        }

        /// <summary>
        /// Runs the report on the form's thread and waits for it.
        /// </summary>
        protected bool OnFormThread(Action action)
        {
            if (_form.InvokeRequired)
            {
                _form.Invoke(action);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A failure while detecting is reported once, when the request is given up.
        /// </summary>
        protected void Failed(Cpt request, bool dropped, Action upgradeHandler)
        {
            switch (_form.AppState)
            {
                case Const.AppState.Upgrading:
                    upgradeHandler();
                    break;
                case Const.AppState.Detecting:
                case Const.AppState.DetectingInfo:
                    if (dropped)
                    {
                        _form.Detect.TimeoutHandler(request);
                    }
                    break;
            }
        }
    }

    public class TxHandler : CommsHandler
    {
        public TxHandler(Form1 form) : base(form)
        {
        }

        public void TimeoutHandler(object sender, TxTimeoutEventArgs e)
        {
            if (OnFormThread(() => TimeoutHandler(sender, e)))
            {
                return;
            }
            Cpt request = e.Request;
            bool dropped = CountError(request, request.TxRetryCount, request.CptParms.TxRetryLimit);
            Failed(request, dropped, () => _form.Upgrade.TxTimeoutHandler(request));
        }
    }

    public class RxHandler : CommsHandler
    {
        public RxHandler(Form1 form) : base(form)
        {
        }

        /// <summary>
        /// Routes a good reply by the form's state; anything else is an Rx failure.
        /// </summary>
        public void DataHandler(object sender, RxDataEventArgs e)
        {
            if (OnFormThread(() => DataHandler(sender, e)))
            {
                return;
            }
            Cpt request = e.Request;
            Cpt response = e.Response;
            if (!response.IsOk())
            {
                bool dropped = CountError(request, request.RxRetryCount, request.CptParms.RxRetryLimit);
                Failed(request, dropped, () => _form.Upgrade.RxTimeoutHandler(request, response));
                return;
            }
            switch (_form.AppState)
            {
                case Const.AppState.Detecting:
                case Const.AppState.DetectingInfo:
                    _form.Detect.RxDataHandler(response);
                    break;
                case Const.AppState.Upgrading:
                    _form.Upgrade.RxDataHandler(request, response);
                    break;
                default:
                    if (Acms.acms.ContainsKey(response.Node))
                    {
                        Acms.UpdateFromComms(response);
                    }
                    else
                    {
                        Modules.UpdateFromComms(response);
                    }
                    break;
            }
        }
    }
}
