using System.Linq;
using System.Windows.Forms;
using System;

using UIConfigurator.Comms.Cpts;
using UIConfigurator.Comms;
using UIConfigurator.Model;
using UIConfigurator.Misc;

namespace UIConfigurator.View.Tool
{
    /// <summary>   Detects the connected modules and reads their details. </summary>
    public class Detect
    {
        /// <summary>   Main form to be refered to. </summary>
        private Form1 _form;

        /// <summary>   Contains names of info fields that did not respond </summary>
        private string _failedInfoRead;

        /// <summary>
        /// Null when no detect is running. Each detect creates it and Reset disposes it.
        /// </summary>
        private DetectProgress _detectProgress;

        /// <summary>   defines if the detect routine ran (used to repopulate tree) </summary>
        public bool DetectRun { get; set; }

        /// <summary>   Constructor. </summary>
        ///
        /// <param name="form"> Main form to be refered to. </param>
        public Detect(Form1 form)
        {
            _form = form;
            Reset();
        }

        /// <summary>   Resets this object. </summary>
        public void Reset()
        {
            // Discard memory associated with progress bar
            if (_detectProgress != null)
            {
                // Hidden and disposed, then nulled so a second Reset or a new detect never touches
                // the disposed form.
                _detectProgress.Hide();
                _detectProgress.Dispose();      // free associated memory
                _detectProgress = null;
                _form.Enabled = true;       // user input back, as the detect has ended
            }
        }

        /// <summary>   Executes the detect module event. </summary>
        public void DetectModules()
        {
            Const.AppState state = _form.AppState;

            // Detection may start from Idle, with or without modules, and restart from Error. Any
            // other state ignores the request.
            if (state == Const.AppState.Idle || state == Const.AppState.IdleNoModules || state == Const.AppState.Error)
            { // form the commands from this point as detect must succeed if you have a file open.

                _form.UpdataAppState(Const.AppState.Detecting);     // set detecting for main form 

                _form.AcmTabInitialise();
                // Modules are cleared so that only nodes answering this scan remain.
                Modules.Clear();    // clears un-detected modules from the collection 

                _failedInfoRead = string.Empty;

                // Now scan the 1st 16 nodes for a standard module.
                _form.Enabled = false;      // disables user input is disabled whilst waiting for detect

                _detectProgress = new DetectProgress(_form);
                // One progress step per node, since each of the 16 reads either answers or times
                // out.
                _detectProgress.Init(16);
                _detectProgress.Show(_form) ;

                // Nodes 0 to 15 are probed. Both handlers treat node 15 as the last, so this bound
                // and those checks must change together.
                for (byte node = 0; node < 16; node++)
                {
                    TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest, node, (byte)BlockId.Config, (ushort)CommsDataSize.ReadConfig));
                }
            }
        }
        /// <summary>   Detect module timeout handler. </summary>
        ///
        /// <param name="cptRequest">   request that timed-out. </param>
        public void TimeoutHandler(Cpt cptRequest)
        {
            try
            {
                switch (_form.AppState)
                {
                    case Const.AppState.Detecting: // listening to detect modules in node garden

                        _detectProgress.PerformStep();
                        // Node is zero-based and the status shows it one-based, so node 0 is
                        // channel 1.
                        _form.UpdateStatusLableMsg(string.Format("Channel {0} not found", cptRequest.Node + 1));
                        if (cptRequest.Node == 15)
                        { // last module has failed to provide a response
                            DetectGetInfo();      // send requests for module info
                        }
                        break;

                    case Const.AppState.DetectingInfo: // detecting module details 
                        // Clear is given the timed-out node; elsewhere -1 is passed to reset all
                        // comms.
                        TxQueue.Instance().Clear(cptRequest.Node);

                        // Nodes 128 to 131 each cover four channels. For example, node 129 gives
                        // channels 5 to 8.
                        if (cptRequest.Node >= 128 && cptRequest.Node < 132)
                        {
                            byte chnlStart = (byte)(1 + ((cptRequest.Node - 128) * 4));
                            _failedInfoRead += string.Format("DMx Module for Channels {0} to {1}\n", chnlStart, chnlStart + 4 - 1);
                        }
                        else
                        {
                            _failedInfoRead += string.Format("UI Module Channel {0}\n", cptRequest.Node + 1);
                        }
                        // The view is only finalised when node 131 answers or times out.
                        if (cptRequest.Node == 131)
                        { // last channel has failed to provide a response
                            DetectUpdateView();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _form.MessageBoxExclamation("Detect Comms Failure", $"TimeoutHandler\n{ex}");
                // Any failure drops all queued requests, closes the progress form and returns to
                // Idle so detect can run again.
                TxQueue.Instance().Clear(-1);      // reset comms
                Reset();
                _form.UpdataAppState(Const.AppState.Idle);
            }
        }

        /// <summary>   Detect module Rx data handler. </summary>
        ///
        /// <param name="cptResponse">  Response Cpt. </param>
        public void RxDataHandler(Cpt cptResponse)
        {
            try
            {
                switch (_form.AppState)
                {
                    case Const.AppState.Detecting: // listening to detect modules in node garden

                        try
                        {
                            // The first response byte is taken as the module type.
                            ModuleType modType = (ModuleType)cptResponse.Values[0];
                            Module module = new Module(cptResponse.Node, modType, _form.ModuleComponents); // create a data structure representation for it.

                            _detectProgress.PerformStep();
                            _form.UpdateStatusLableMsg(string.Format("Channel {0} found", cptResponse.Node + 1));
                            // The module is added before UpdateFromComms, so it stays in the
                            // collection even if that call throws.
                            Modules.Add(module);
                            module.UpdateFromComms(cptResponse);    // fill it with presently stored data

                            if (cptResponse.Node == 15)
                            { // last module has sent a response
                                DetectGetInfo();      // send requests for module info
                            }
                        }
                        catch (Exception ex)
                        {
                            _form.MessageBoxExclamation("Module Detect Create Failure", $"Failed creating module descriptions:\n {ex.Message}");
                            if (cptResponse.Node == 15)
                            { // the last module's reply still ends the node scan
                                DetectGetInfo();
                            }
                            return;     // leave as unexpeced exception
                        }
                        break;

                    case Const.AppState.DetectingInfo: // detecting module details 

                        // Nodes known as ACMs are routed to Acms; every other node goes to the UI
                        // modules.
                        if (Acms.acms.ContainsKey(cptResponse.Node))
                        {   // response from ADC Chn Module
                            Acms.UpdateFromComms(cptResponse);      // fills it with presently stored data
                        }
                        else
                        {   // response from UI Module
                            Modules.UpdateFromComms(cptResponse);   // fills all modules with presently stored data
                        }
                        if (cptResponse.Node == 131)
                        { // last channel has sent a response
                            DetectUpdateView();
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Reset runs before the message box, so the progress form closes first.
                Reset();
                _form.MessageBoxExclamation("Detect Comms Failure", $"RxDataHandler\n{ex}");
                TxQueue.Instance().Clear(-1);      // reset comms

                _form.UpdataAppState(Const.AppState.Idle);
            }
        }

        /// <summary>   Detect module get information subroutine. </summary>
        private void DetectGetInfo()
        {
            foreach (Module module in Modules.modules.Values)
            { // gets the module version info followed by the value blocks
                // UI modules get one Ident read. ACMs get a status read, an Ident read and an
                // empty write, in that order.
                TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest, module.Node, 
                                                (byte)BlockId.Ident, 
                                                module.blocks[BlockId.Ident].ReadRange));

                _form.SyncModelFromUnit(module);
            }

            foreach (Module acm in Acms.acms.Values)
            { // get ACM module info 
                // get the current status first to prioritise hearbeat
                TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest, acm.Node, 
                                                (byte)BlockId.StatusLong, 
                                                acm.blocks[BlockId.StatusLong].ReadRange));

                TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest, acm.Node, 
                                                (byte)BlockId.Ident, 
                                                acm.blocks[BlockId.Ident].ReadRange));

                // Send a consecutive write command, with no changes, in order to 'cleanly' initialise modules echo address
                byte[] data = new byte[0];
                TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest, acm.Node, 
                                                (byte)BlockId.ConfigErase, data, 0));
            }

            // The state changes only after all info requests are queued, and both handlers route
            // replies by this state.
            _form.UpdataAppState(Const.AppState.DetectingInfo);
        }

        /// <summary>   Detect module update view. </summary>
        private void DetectUpdateView()
        {
            DetectRun = true;
            Reset();

            // Failures collected during the info phase are shown once, then cleared for the next
            // detect.
            if (_failedInfoRead != string.Empty)
            {
                _form.MessageBoxExclamation("Com Port No Response", $"Detect Read Info Failed:\n{_failedInfoRead}");
                _failedInfoRead = string.Empty;
            }

            _form.ResetView();
            _form.UpdataAppState(Const.AppState.Idle);
        }

    }
}
