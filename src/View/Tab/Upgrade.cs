/*
 * Drives firmware upgrades and boot-loader detection for modules over a queued request/response
 * link, as a state machine whose current step is held in State. Images are loaded and validated
 * with LoadNvmMemory, queued with AddModule (optionally ordered by SortUpgradeModules), and run by
 * Start. StartBootDetect runs a separate pass that only probes nodes for a running boot loader.
 * Every later step is driven by RxDataHandler, TxTimeoutHandler or RxTimeoutHandler, which all
 * funnel into ProcessState; each step queues its next request through TxQueue and waits for the
 * reply. Retry counts, the module and node enumerators, the progress window and the boot identity
 * dictionaries are shared across these callbacks, and Reset returns everything except
 * BootNodesIdent to idle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using UIConfigurator.View.Extended;

namespace UIConfigurator.View.Tab
{
    public class Upgrade
    {
        /// <summary>
        /// AppEnteringBootDetect covers the whole boot-detect pass, while an upgrade moves each
        /// module from AppEnteringBoot through the Boot states to BootExiting and, when FullCheck
        /// is set, through AppAbortErasing and AppIdentUpdating.
        /// </summary>
        public enum UpgradeState
        {
            Idle,
            AppEnteringBootDetect,
            AppEnteringBoot,
            BootReadingIdent,
            BootErasingApp,
            BootReadingNvmStatus,
            BootUpgradingHRec,
            BootExiting,
            AppAbortErasing,
            AppIdentUpdating
        }

        /// <summary>
        /// One queued image: the target node, its parsed pages and version, whether each written
        /// page is read back (Verify), whether the app ident is re-read after exit (FullCheck), and
        /// whether the image is a boot loader, in which case the stored boot version is updated.
        /// </summary>
        public class UpgradeModule
        {
            public byte Node { get; private set; }
            public NvmMemory NvmMemory { get; private set; }
            public FwVersion ImageVersion { get; private set; }
            public bool Verify { get; private set; }
            public bool FullCheck { get; private set; }
            public bool BootImage { get; private set; }
            private UpgradeModule() { }
            public UpgradeModule(byte node, NvmMemory nvmMemory, FwVersion imageVersion, bool verify, bool fullCheck = true, bool bootImage = false)
            {
                Node = node;
                NvmMemory = nvmMemory;
                ImageVersion = imageVersion;
                Verify = verify;
                FullCheck = fullCheck;
                BootImage = bootImage;
            }
        }

        /// <summary>
        /// Invoked once at the end of a boot-detect pass with the nodes whose boot loader answered
        /// its ident read, keyed by node.
        /// </summary>
        public delegate void BootDetectDel(Dictionary<byte, ModuleIdent> bootNodes);

        public UpgradeState State { get; private set; }

        private Form1 _form;
        /// <summary>
        /// Failed-reply count for the current step, mirrored on the form; shared by boot detect and
        /// upgrade and cleared whenever a step succeeds or a new module starts.
        /// </summary>
        private int _commsRetries;
        /// <summary>
        /// Counts the extra ident reads made in BootReadingIdent before the erase is sent.
        /// </summary>
        private int _readIdentRepeats;
        /// <summary>
        /// Estimated upgrade time summed by AddModule from per-page constants; cleared only by
        /// Reset.
        /// </summary>
        public TimeSpan Duration { get; private set; } = new TimeSpan(0);
        private List<byte> _bootDetectNodes = new List<byte>();
        /// <summary>
        /// Held in a field so each MoveNext in ProcessState advances the same position; List
        /// enumerators are structs, so a local copy would not carry the position back.
        /// </summary>
        private List<byte>.Enumerator _bootDetectNode;
        /// <summary>
        /// Current module of the running upgrade; most upgrade states read _module.Current, so it
        /// must stay positioned on a module while those states are active.
        /// </summary>
        private List<UpgradeModule>.Enumerator _module;
        private UpgradeProgress _progress;
        private BootDetectDel _bootDetectCb;
        /// <summary>
        /// Reply object passed to ProcessState when a request times out, so timeouts travel the
        /// same path as real replies.
        /// </summary>
        private Comms.Cpts.Cpt _cptDummyResponse = new CptResponse();
        /// <summary>
        /// Nodes that answered the boot ident read in the latest boot-detect pass; cleared at each
        /// StartBootDetect and by Reset.
        /// </summary>
        public Dictionary<byte, ModuleIdent> BootNodesRecovered { get; private set; } = new Dictionary<byte, ModuleIdent>();
        /// <summary>
        /// Last boot loader identity seen per node, filled by both boot detect and upgrade; Reset
        /// does not clear it, so GetBootIdent keeps answering after a run ends.
        /// </summary>
        public Dictionary<byte, ModuleIdent> BootNodesIdent { get; private set; } = new Dictionary<byte, ModuleIdent>();
        public List<UpgradeModule> UpgradeModules { get; private set; } = new List<UpgradeModule>();

        private Upgrade() { }

        public Upgrade(Form1 form)
        {
            _form = form;
            State = UpgradeState.Idle;
            // Marking the shared reply as a CRC failure is what makes ProcessState treat a timeout
            // like a failed reply.
            _cptDummyResponse.CrcFail = true;
        }

        /// <summary>
        /// Returns to idle after completion or any error: closes the progress window, zeroes
        /// retries, forgets queued modules, the estimated duration and the boot-detect result, and
        /// sets the form's app state to idle. It does not touch the TxQueue; the error paths clear
        /// it before calling here.
        /// </summary>
        public void Reset()
        {
            ProgressHide();
            _commsRetries = 0;
            _form.UpgradeSetRetries(0);
            BootNodesRecovered.Clear();
            UpgradeModules.Clear();

            Duration = new TimeSpan(0);
            State = UpgradeState.Idle;
            _form.UpdataAppState(Const.AppState.Idle);
            _form.controlUpgradeChannel_Changed(null, null);
        }

        private void ProgressShow()
        {
            // A fresh window is created for each run; ProgressHide disposes it and nulls the
            // field, so a second hide does nothing.
            _progress = new UpgradeProgress(_form);
            _progress.Show(_form);
        }

        private void ProgressHide()
        {
            if (_progress != null)
            {
                _progress.Hide();
                _progress.Dispose();
                _progress = null;
            }
        }

        /// <summary>
        /// Queues one image and adds its estimated time as page count times the verify or no-verify
        /// per-page constant. Example: a 100-page image with verify adds 100 ×
        /// Const.upradePageTimeVerify.
        /// </summary>
        public void AddModule(byte node, NvmMemory nvmMemory, FwVersion imageVersion, bool verify, bool fullCheck = true, bool bootImage = false)
        {
            UpgradeModules.Add(new UpgradeModule(node, nvmMemory, imageVersion, verify, fullCheck, bootImage));
            if (verify)
                Duration += TimeSpan.FromTicks(Const.upradePageTimeVerify.Ticks * nvmMemory.NvmPages.Count());
            else
                Duration += TimeSpan.FromTicks(Const.upradePageTimeNoVerify.Ticks * nvmMemory.NvmPages.Count());
        }

        /// <summary>
        /// Builds the run order: DMx nodes 128–131 first, then each Safe node i followed by its Haz
        /// node i+32, for i from 0 to 15. Modules on any other node number do not appear in the
        /// result, and several modules on one node keep their added order. Example: nodes {33, 1,
        /// 129, 0} become 129, 0, 1, 33.
        /// </summary>
        public void SortUpgradeModules()
        {
            //Push DMx to top of list
            List<UpgradeModule> sortedUpgradeModules = new List<UpgradeModule>();
            for (byte i = 128; i < 132; i++)
            {
                foreach (var module in UpgradeModules)
                    if (module.Node == i)
                        sortedUpgradeModules.Add(module);
            }

            //Interleave Safe and Haz
            for (byte i = 0; i < 16; i++)
            {
                foreach (var module in UpgradeModules)
                    if (module.Node == i)
                        sortedUpgradeModules.Add(module);
                foreach (var module in UpgradeModules)
                    if (module.Node == i + 32)
                        sortedUpgradeModules.Add(module);
            }

            // Replaces the list object rather than reordering it, so this must run before Start
            // takes its enumerator.
            UpgradeModules = sortedUpgradeModules;
        }

        /// <summary>
        /// Accepts a path when its extension equals the filter's and its file name contains the
        /// filter text with "*.hex" removed, all compared in lower case. Example: filter
        /// "Safe*.hex" gives match "safe", so "fw/SAFE_v12.hex" passes and "fw/haz_v12.hex" fails.
        /// Any exception from the path or string calls, such as a null argument, returns false.
        /// </summary>
        public bool CheckFileNameValid(string filePath, string filter)
        {
            try
            {
                string name = Path.GetFileName(filePath).ToLower();
                string ext = Path.GetExtension(filePath).ToLower();
                string match = filter.ToLower().Replace("*.hex", "");
                if (ext != Path.GetExtension(filter).ToLower())
                    return false;
                if (!name.Contains(match))
                    return false;
                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Maps a node to a display label: 128–131 are DMx blocks of four channels, 32–47 are Haz,
        /// 0–15 are Safe, and anything else is Unknown. Example: node 129 gives startCh (1 × 4) + 1
        /// = 5 and "DMx Ch 5-8"; node 35 gives "Haz Ch 4"; node 3 gives "Safe Ch 4".
        /// </summary>
        public string GetChannelTextNode(byte node)
        {
            var msg = string.Empty;
            if (node >= 128 && node < 132)
            {
                int startCh = ((node - 128) * 4) + 1;
                int endCh = startCh + 4 - 1;
                msg = string.Format("DMx Ch {0}-{1}", startCh, endCh);
            }
            else if (node >= (0 + 32) && node < (16 + 32))
            {
                msg = string.Format("Haz Ch {0}", node - (0 + 32) + 1);
            }
            else if (node >= (0 + 00) && node < (16 + 00))
            {
                msg = string.Format("Safe Ch {0}", node + 1);
            }
            else
            {
                msg = string.Format("Unknown Ch {0}", node + 1);
            }
            return msg;
        }

        private void MessageBoxExclamationNode(string caption, string text, byte node)
        {
            _form.MessageBoxExclamation(caption, string.Format("{0} Channel: {1}", text, GetChannelTextNode(node)));
        }

        private void UpdateStatusLableMsgNode(string text, byte node)
        {
            _form.UpdateStatusLableMsg(string.Format("{0} Channel: {1}", text, GetChannelTextNode(node)));
        }

        /// <summary>
        /// Probes each listed node in order: enter boot, read ident, exit boot, then the next node,
        /// with one progress step per node. The callback runs once at the end with
        /// BootNodesRecovered; for an empty list it runs at once with a new empty dictionary and
        /// State is left unchanged.
        /// </summary>
        public void StartBootDetect(List<byte> bootDetectNodes, BootDetectDel bootDetectCb)
        {
            _bootDetectNodes = bootDetectNodes;
            BootNodesRecovered.Clear();
            if (_bootDetectNodes.Count() == 0)
            {   // No nodes to detect just call the call back as complete (avoids checking for 0 in the call back)
                bootDetectCb(new Dictionary<byte, ModuleIdent>());
                return;
            }
            // MoveNext positions on the first node; the list is known to be non-empty here.
            _bootDetectNode = _bootDetectNodes.GetEnumerator();
            _bootDetectNode.MoveNext();
            _commsRetries = 0;
            _form.UpgradeSetRetries(0, true);
            ProgressShow();
            _progress.InitProcessor(_bootDetectNodes.Count());
            _progress.InitSystem(0);
            State = UpgradeState.AppEnteringBootDetect;
            _bootDetectCb = bootDetectCb;
            byte node = _bootDetectNode.Current;
            TxAppBootEnter(node);
            UpdateStatusLableMsgNode("Boot Detect", node);
        }

        /// <summary>
        /// Upgrades UpgradeModules in list order; an empty list returns with State unchanged and no
        /// window shown. Each module runs the enter-boot, ident, erase, write and exit sequence in
        /// ProcessState, and RestartProcess starts the next one.
        /// </summary>
        public void Start()
        {
            //Note: Never give up on file less channels
            _module = UpgradeModules.GetEnumerator();
            if (!_module.MoveNext()) return;
            _commsRetries = 0;
            _form.UpgradeSetRetries(0, true);
            ProgressShow();
            _progress.InitProcessor(50);    // Just to init something, will change with boot detect
            _progress.InitSystem(UpgradeModules.Count());
            State = UpgradeState.AppEnteringBoot;
            TxAppBootEnter(_module.Current.Node);
            UpdateStatusLableMsgNode("Entering Boot", _module.Current.Node);
        }

        /// <summary>
        /// Central step function: given the request that was answered or timed out and its reply,
        /// it acts on the current State and, when the step succeeded, queues the next request and
        /// moves State on. Replies in Idle, and failed replies in most Boot and App states, queue
        /// nothing. In the entering states and while writing pages, the request's Operation decides
        /// what the reply means.
        /// </summary>
        private void ProcessState(Comms.Cpts.Cpt cptRequest, Comms.Cpts.Cpt cptResponse)
        {
            uint address;
            // The node comes from the answered request, so each step acts on the node the request
            // went to, including the Safe node substituted for a Haz node by TxEraseAbort and
            // TxIdent.
            byte node = cptRequest.Node;
            switch (State)
            {
                //BootDetect
                case UpgradeState.AppEnteringBootDetect:
                    // Every node runs enter, ident and exit whether or not it answered, so one
                    // silent node does not stop the pass.
                    switch ((BlockId)cptRequest.Operation)
                    {
                        // The enter request's own reply is not checked; after the pause the ident
                        // read decides whether a boot loader is running.
                        case BlockId.EnterBootAcm:
                        case BlockId.EnterBootSafe:
                        case BlockId.EnterBootHaz:
                            {
                                Thread.Sleep(200);  // Reset time (safety)
                                TxBootReadIdent(node);
                            }
                            break;
                        case BlockId.BootReadIdent:
                            if (cptResponse.IsOk())
                            {
                                // Ident reply layout, also used in BootReadingIdent: bytes 0–1
                                // hold the boot image version, byte 2 the module id.
                                FwVersion bootImageVersion = new FwVersion(BitConverter.ToUInt16(cptResponse.Values, 0));
                                byte moduleId = cptResponse.Values[2];
                                ModuleIdent bootIdent = new ModuleIdent(bootImageVersion, moduleId);
                                BootNodesRecovered[node] = bootIdent;
                                BootNodesIdent[node] = bootIdent;
                                TxAppBootExit(node);
                            }
                            else if (++_commsRetries >= 5)
                            {
                                // After five failed ident reads the node is treated as having no
                                // boot loader and is sent the exit command so the pass moves on;
                                // it is not added to BootNodesRecovered.
                                _commsRetries = 0;
                                TxAppBootExit(node);
                            }
                            else
                            {
                                // Under five failures the enter command is repeated rather than
                                // only the ident read, so the module gets another chance to switch
                                // to its boot loader.
                                TxAppBootEnter(node);
                                _form.UpgradeSetRetries(_commsRetries);
                            }
                            break;
                        // Exit is the last step for a node, so progress and retries advance here
                        // whether or not the ident read succeeded.
                        case BlockId.BootExit:
                            _progress.PerformStepProcessor();
                            _commsRetries = 0;
                            _form.UpgradeSetRetries(_commsRetries);
                            if (_bootDetectNode.MoveNext())
                            {
                                TxAppBootEnter(_bootDetectNode.Current);
                                UpdateStatusLableMsgNode("Boot Detect", _bootDetectNode.Current);
                                break;
                            }
                            // All nodes are done. State stays AppEnteringBootDetect, since Reset
                            // is not called on this path.
                            ProgressHide();
                            _bootDetectCb(BootNodesRecovered);
                            break;
                        // Any other operation answered in this state ends the pass without calling
                        // the callback.
                        default:
                            TxQueue.Instance().Clear();
                            Reset();
                            break;
                    }
                    break;

                //Normal upgrade for down stream using module memory
                case UpgradeState.AppEnteringBoot:
                    // Only the enter and ident operations are expected here; anything else aborts
                    // the run after queuing an exit for the node.
                    switch ((BlockId)cptRequest.Operation)
                    {
                        case BlockId.EnterBootAcm:
                        case BlockId.EnterBootSafe:
                        case BlockId.EnterBootHaz:
                            {
                                Thread.Sleep(200);  // Reset time (safety)
                                TxBootReadIdent(node);
                            }
                            break;
                        case BlockId.BootReadIdent:
                            {
                                // Progress steps once per ident attempt; the processor bar was
                                // sized to 50 by Start or to the page count by RestartProcess.
                                _progress.PerformStepProcessor();
                                if (cptResponse.IsOk())
                                {
                                    // The first good ident only shows the boot loader is up;
                                    // BootReadingIdent repeats the read before storing the
                                    // identity.
                                    _readIdentRepeats = 0;
                                    State = UpgradeState.BootReadingIdent;
                                    TxBootReadIdent(node);
                                }
                                else if (++_commsRetries >= 50) // ~5 Seconds
                                {
                                    // Fifty failures abort the whole run, not just this module.
                                    MessageBoxExclamationNode("Upgrade Error Timeout No Response", "Module failed to respond\nEnter boot loader failed", cptRequest.Node);
                                    TxAppBootExit(node);    // Try to clean up
                                    Reset();
                                }
                                else
                                {
                                    // A failed ident resends the enter command, not just the read.
                                    TxAppBootEnter(node);
                                    _form.UpgradeSetRetries(_commsRetries);
                                }
                            }
                            break;
                        default:
                            TxQueue.Instance().Clear();
                            TxAppBootExit(node);    // Try to clean up
                            Reset();
                            break;
                    }
                    break;
                // Eleven good ident replies are needed in this state: reads are resent while
                // _readIdentRepeats is 0 to 9, and the reply that finds it at 10 is decoded, so
                // the stored ident comes from the last read. A failed reply queues nothing here.
                case UpgradeState.BootReadingIdent:
                    if (cptResponse.IsOk())
                    {
                        if (_readIdentRepeats++ < 10)
                        {
                            TxBootReadIdent(node);
                        }
                        else
                        {
                            FwVersion bootImageVersion = new FwVersion(BitConverter.ToUInt16(cptResponse.Values, 0));
                            byte moduleId = cptResponse.Values[2];
                            ModuleIdent bootIdent = new ModuleIdent(bootImageVersion, moduleId);
                            BootNodesIdent[node] = bootIdent;
                            // The identity is stored before the erase is sent, so BootNodesIdent
                            // holds the node even if the erase fails.
                            State = UpgradeState.BootErasingApp;
                            TxBootErase(node);
                        }
                    }
                    break;
                case UpgradeState.BootErasingApp:
                    if (cptResponse.IsOk())
                    {
                        Thread.Sleep(200);  // Erase Time (safety)
                        // The app image is gone after the erase, so the cached version register is
                        // set to 0 while the node holds no app.
                        ClearModuleVersion(node);
                        State = UpgradeState.BootReadingNvmStatus;
                        TxBootReadNvmStatus(node);
                    }
                    break;
                // A first status byte of 0 lets writing start; any other value shows a message and
                // aborts the run.
                case UpgradeState.BootReadingNvmStatus:
                    if (cptResponse.IsOk())
                    {
                        if (cptResponse.Values[0] == 0)
                        {
                            _commsRetries = 0;
                            _form.UpgradeSetRetries(0);
                            State = UpgradeState.BootUpgradingHRec;
                            // The processor bar now counts pages; each write reply steps it once
                            // and readback replies do not.
                            _progress.InitProcessor(_module.Current.NvmMemory.NvmPages.Count());
                            FwVersion imageVersion = _module.Current.ImageVersion;
                            string msg = string.Format("Upgrading Channel: {0} to version {1}", GetChannelTextNode(node), imageVersion.ToString());
                            if (_module.Current.BootImage)
                                msg += " (bootloader)";
                            _form.Logger.Log(msg);
                            _form.UpdateStatusLableMsg(msg);
                            // With Verify, each page write is followed by a readback request;
                            // without it only writes are queued. Both queue pages from the highest
                            // address down, so the page at 0x2000 goes last.
                            if (_module.Current.Verify)
                                UpgradeNvmMemory(node, _module.Current.NvmMemory);
                            else
                                UpgradeTxNvmMemory(node, _module.Current.NvmMemory);
                        }
                        else
                        {
                            MessageBoxExclamationNode("Upgrade Error", "Read Nvm status not OK", cptRequest.Node);
                            Reset();
                        }
                    }
                    break;
                // Replies arrive one per queued request; only the reply for address 0x2000, the
                // last page queued, moves on to exiting.
                case UpgradeState.BootUpgradingHRec:
                    if (cptResponse.IsOk())
                    {
                        switch ((BlockId)cptRequest.Operation)
                        {
                            case BlockId.BootWriteData64:
                                address = cptRequest.Address;
                                _progress.PerformStepProcessor();
                                // Without Verify the write reply for 0x2000 ends the image; with
                                // Verify the step waits for that page's readback instead.
                                if(!_module.Current.Verify && address == 0x2000)
                                {
                                    State = UpgradeState.BootExiting;
                                    TxAppBootExit(node);
                                }
                                break;
                            case BlockId.BootReadData64:
                                address = cptRequest.Address;
                                // A readback reply carries the address in bytes 0–3 followed by
                                // the page data; the address must equal the one requested.
                                if (address != BitConverter.ToUInt32(cptResponse.Values, 0))
                                {
                                    MessageBoxExclamationNode("Upgrade Error", string.Format("Address Verify failed address: {0}", address), cptRequest.Node);
                                    TxQueue.Instance().Clear();
                                    Reset();
                                    break;
                                }
                                // Bytes 4–67 of the reply must equal the page loaded from the
                                // file; any mismatch clears the queued pages and aborts the run.
                                if (!cptResponse.Values.Skip(4).Take(64).ToArray().SequenceEqual(_module.Current.NvmMemory.NvmPages[address].Data))
                                {
                                    MessageBoxExclamationNode("Upgrade Error", string.Format("Data Verify failed address: {0}", address), cptRequest.Node);
                                    TxQueue.Instance().Clear();
                                    Reset();
                                    break;
                                }
                                // The readback of 0x2000, the lowest page, means every queued page
                                // has been written and checked.
                                if (address == 0x2000)
                                {
                                    State = UpgradeState.BootExiting;
                                    TxAppBootExit(node);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Failed replies only update the retry display; State and the queue are
                        // left as they are.
                        _commsRetries++;
                        _form.UpgradeSetRetries(_commsRetries);
                    }
                    break;
                // Acts on any reply to the exit request, successful or not, and on timeouts passed
                // in by CommonTimeoutHandler.
                case UpgradeState.BootExiting:
                    Thread.Sleep(200);  // Reset time (safety)
                    _progress.PerformStepSystem();
                    // A boot-loader image changes the boot version, so the stored boot identity
                    // for this node takes the image version when one was recorded.
                    if (_module.Current.BootImage && BootNodesIdent.ContainsKey(node))
                    {
                        BootNodesIdent[node].Version = _module.Current.ImageVersion; // Updated Boot version
                    }
                    // FullCheck adds an erase-abort and an app ident read before moving on;
                    // without it the next module starts at once.
                    if (_module.Current.FullCheck)
                    {
                        TxEraseAbort(node);
                        State = UpgradeState.AppAbortErasing;
                    }
                    else
                    {
                        // UpgradeComplete is called before Reset clears the module list.
                        if (_module.MoveNext())
                        {
                            RestartProcess();
                        }
                        else
                        {
                            _form.UpgradeComplete(); 
                            Reset();
                        }
                    }
                    break;
                // Only a good reply moves on; the ident read goes to the same Safe node used for
                // the erase-abort.
                case UpgradeState.AppAbortErasing:
                    if (cptResponse.IsOk())
                    {
                        Thread.Sleep(200);  // Reset time (safety)
                        TxIdent(node);
                        State = UpgradeState.AppIdentUpdating;
                    }
                    break;
                // The ident reply refreshes the cached module data, through Acms when the
                // answering node is an ACM key and through Modules otherwise. A failed reply
                // queues nothing.
                case UpgradeState.AppIdentUpdating:
                    if (cptResponse.IsOk())
                    {
                        if (Acms.acms.ContainsKey(cptResponse.Node))
                            Acms.UpdateFromComms(cptResponse);
                        else
                            Modules.UpdateFromComms(cptResponse);
                        if (_module.MoveNext())
                        {
                            RestartProcess();
                        }
                        else
                        {
                            _form.UpgradeComplete();
                            Reset();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts the module _module.MoveNext just reached: clears retries, sizes the processor bar
        /// to its page count and enters boot on its node, repeating Start's first step without a
        /// new progress window.
        /// </summary>
        private void RestartProcess()
        {
            _commsRetries = 0;
            _form.UpgradeSetRetries(0);
            _progress.InitProcessor(_module.Current.NvmMemory.NvmPages.Count());
            _form.UpdataAppState(Const.AppState.Upgrading);
            State = UpgradeState.AppEnteringBoot;
            TxAppBootEnter(_module.Current.Node);
            UpdateStatusLableMsgNode("Entering Boot", _module.Current.Node);
        }

        /// <summary>
        /// Nodes with no cached module are skipped.
        /// </summary>
        private void ClearModuleVersion(byte node)
        {
            var reg = GetModuleVersionRegister(node);
            if (reg != null)
                reg.UpdateFromString("0", true, true);
        }

        /// <summary>
        /// Builds the app identity from the cached Ident registers of the node's module, or returns
        /// null when either register is missing. The register text must parse as numbers, since
        /// Convert throws otherwise.
        /// </summary>
        public ModuleIdent GetModuleIdent(byte node)
        {
            var verReg = GetModuleVersionRegister(node);
            var idReg = GetModuleIdRegister(node);
            if (verReg != null && idReg != null)
            {
                var ver = new FwVersion(Convert.ToUInt16(verReg.ToString()));
                var id = Convert.ToByte(idReg.ToString());
                return new ModuleIdent(ver, id);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Last boot identity read for the node by boot detect or an upgrade, or null if none was
        /// read.
        /// </summary>
        public ModuleIdent GetBootIdent(byte node)
        {
            if (BootNodesIdent.ContainsKey(node))
                return BootNodesIdent[node];
            else
                return null;
        }

        /// <summary>
        /// ACM nodes are looked up by their full number; others fall back to node % 32, so Safe
        /// node 3 and Haz node 35 share module 3, and the Haz range selects HazVer instead of
        /// SafeVer. Example: node 35 gives baseNode 3 and isHaz true.
        /// </summary>
        private Register GetModuleVersionRegister(byte node)
        {
            Module module = null;
            Register reg = null;
            bool isHaz = node >= 32 && node < (32 + 16);
            byte baseNode = (byte)(node % 32);
            if (Acms.acms.ContainsKey(node))
            {
                module = Acms.acms[node];
            }
            else if (Modules.modules.ContainsKey(baseNode))
            {
                module = Modules.modules[baseNode];
            }
            if (module != null)
            {
                if (isHaz)
                {
                    reg = module.GetRegister(BlockId.Ident, RegisterId.HazVer);
                }
                else
                {
                    reg = module.GetRegister(BlockId.Ident, RegisterId.SafeVer);
                }
            }
            return reg;
        }

        /// <summary>
        /// Same module lookup as GetModuleVersionRegister, but the Safe and Haz nodes of one module
        /// share its ModuleId register.
        /// </summary>
        private Register GetModuleIdRegister(byte node)
        {
            Module module = null;
            Register reg = null;
            byte baseNode = (byte)(node % 32);
            if (Acms.acms.ContainsKey(node))
            {
                module = Acms.acms[node];
            }
            else if (Modules.modules.ContainsKey(baseNode))
            {
                module = Modules.modules[baseNode];
            }
            if (module != null)
            {
                reg = module.GetRegister(BlockId.Ident, RegisterId.ModuleId);
            }
            return reg;
        }

        /// <summary>
        /// Parses the H-record file into a new NvmMemory and validates it; either step throws
        /// ArgumentException naming the file, so a returned memory has passed CheckNvmMemory.
        /// </summary>
        public NvmMemory LoadNvmMemory(string fileNamePath, bool fullCheck = true)
        {
            NvmMemory nvmMemory = new NvmMemory();
            LoadHrecFile(fileNamePath, nvmMemory);
            CheckNvmMemory(fileNamePath, nvmMemory, fullCheck);
            return nvmMemory;
        }

        /// <summary>
        /// ReadFile returns 0 on success; 253 is reported as a checksum error and any other
        /// non-zero status as a read error carrying that number.
        /// </summary>
        public void LoadHrecFile(string fileNamePath, NvmMemory nvmMemory)
        {
            HRecord hrec = new HRecord();
            byte status = hrec.ReadFile(fileNamePath, nvmMemory);
            if (status != 0)
            {
                if (status == 253)
                {
                    throw FileException(fileNamePath, Const.UpgradeFileError.Checksum);
                }
                else
                {
                    throw new ArgumentException(
                        $"H-record {fileNamePath} File read error status: {status.ToString("d")}\n");
                }
            }
        }

        /// <summary>
        /// An image must have at least two pages and a first page at 0x2000, and with fullCheck a
        /// recognised debug pattern in its last page. Debug mode, image version and image CRC are
        /// 16-bit fields at bytes 56, 60 and 62 of the last page.
        /// </summary>
        public void CheckNvmMemory(string fileNamePath, NvmMemory nvmMemory, bool fullCheck = true)
        {
            if (nvmMemory.NvmPages.Count < 2)
            {
                throw FileException(fileNamePath, Const.UpgradeFileError.PageCount);
            }
            NvmPage nvmPage = nvmMemory.NvmPages[nvmMemory.LastPageAddress];
            ushort debugMode = BitConverter.ToUInt16(nvmPage.Data, 56);
            ushort imageVersion = BitConverter.ToUInt16(nvmPage.Data, 60);
            ushort imageCrc = BitConverter.ToUInt16(nvmPage.Data, 62);
            // The same address TxAppBootExit sends as the jump address and the write phase treats
            // as its final page.
            if (nvmMemory.FirstPageAddress != 0x2000)
            {
                throw FileException(fileNamePath, Const.UpgradeFileError.FirstPageAddress);
            }
            if (fullCheck)
            {
                // Pattern 0xAAAA also requires the stored CRC to match CalculateImageCrc; 0x5555
                // skips the CRC; any other value is rejected.
                if (debugMode == 0xAAAA || debugMode == 0x5555)
                {
                    if (debugMode == 0xAAAA && imageCrc != CalculateImageCrc(nvmMemory))
                    {
                        throw FileException(fileNamePath, Const.UpgradeFileError.ImageCrcFail);
                    }
                    else if (nvmMemory.FileNameVersion > 0
                             && nvmMemory.FileNameVersion != imageVersion)
                    {
                        // The version check runs only when the CRC passed or was skipped, and only
                        // when FileNameVersion is above 0.
                        throw FileException(fileNamePath, Const.UpgradeFileError.ImageVersion);
                    }
                }
                else
                {
                    throw FileException(fileNamePath, Const.UpgradeFileError.DebugPattern);
                }
            }
        }

        /// <summary>
        /// Builds the exception for callers to throw, with the error code written as its number.
        /// </summary>
        private ArgumentException FileException(string fileNamePath, Const.UpgradeFileError error)
        {
            return new ArgumentException($"H-record {fileNamePath}\nFile validation error: {error.ToString("d")}");
        }

        /// <summary>
        /// Reads the same byte-60 version field that CheckNvmMemory validates.
        /// </summary>
        public FwVersion GetImageVersion(NvmMemory nvmMemory)
        {
            NvmPage nvmPage = nvmMemory.NvmPages[nvmMemory.LastPageAddress];
            ushort imageVersion = BitConverter.ToUInt16(nvmPage.Data, 60);
            return new FwVersion(imageVersion);
        }

        /// <summary>
        /// CRC over the image as one block from the first page address: gaps between pages are fed
        /// as 0xFF bytes, each page counts as 64 bytes, and the last page gives only bytes 0–61,
        /// leaving out its stored CRC at 62–63. Example: pages at 0x2000 and 0x2080 feed 64 bytes
        /// of page one, 64 bytes of 0xFF for 0x2040–0x207F, then 62 bytes of the last page.
        /// </summary>
        public ushort CalculateImageCrc(NvmMemory nvmMemory)
        {
            ushort crcCheck = 0xFFFF;

            //Calc Crc over the whole memory
            uint address = nvmMemory.FirstPageAddress;
            foreach (NvmPage page in nvmMemory.NvmPages.Values)
            {
                // Fill bytes are added only while the running address is below the page start.
                while (address < page.Address)
                {
                    Utils.UpdateCrc(ref crcCheck, 0xFF);
                    address++;
                }
                if (page.Address != nvmMemory.LastPageAddress)
                {
                    foreach (byte b in page.Data)
                    {
                        Utils.UpdateCrc(ref crcCheck, b);
                    }
                }
                else
                {
                    // Use only the first part of the page (data before CRC)
                    for (int i = 0; i < 62; i++)
                    {
                        Utils.UpdateCrc(ref crcCheck, page.Data[i]);
                    }
                }
                // The running address advances by a fixed 64 per page, whatever the page data
                // length.
                address += 64;
            }
            return crcCheck;
        }

        /// <summary>
        /// Picks the enter-boot operation and a fixed 4-byte payload by node range; any node
        /// outside DMx 128–131 and Safe 0–15 is sent the Haz form.
        /// </summary>
        private void TxAppBootEnter(byte node)
        {
            byte cptCode;
            UInt32 debug;
            if (node >= 128 && node < 132)
            {   //DMx
                debug = 0xDEAD_CAFE;
                cptCode = (byte)BlockId.EnterBootAcm;
            }
            else if (node >= 0 && node < 16)
            {   //Safe
                debug = 0xDEAD_BEEF;
                cptCode = (byte)BlockId.EnterBootSafe;
            }
            else
            {   //Haz
                debug = 0xDEAD_FACE;
                cptCode = (byte)BlockId.EnterBootHaz;
            }
            // BitConverter gives the payload bytes in the machine's byte order.
            byte[] debugBytes = BitConverter.GetBytes(debug);
            TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest,
                node, cptCode, debugBytes, (byte)debugBytes.Length));
        }

        /// <summary>
        /// Its reply is decoded in ProcessState as boot version and module id.
        /// </summary>
        private void TxBootReadIdent(byte node)
        {
            TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest,
                node, (byte)BlockId.BootReadIdent, (ushort)CommsDataSize.BootReadIdent));
        }

        /// <summary>
        /// Asks the boot loader to leave, passing 0x2000 as a 4-byte jump address, the address the
        /// image's first page must start at.
        /// </summary>
        private void TxAppBootExit(byte node)
        {
            byte[] jumpAddressBytes = BitConverter.GetBytes((uint)0x2000);
            TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest,
                node, (byte)BlockId.BootExit, jumpAddressBytes, (byte)jumpAddressBytes.Length));
        }

        /// <summary>
        /// Erases the app area; the request carries an empty payload.
        /// </summary>
        private void TxBootErase(byte node)
        {
            byte[] data = new byte[0];
            TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest,
                node, (byte)BlockId.BootEraseApp, data, 0));
        }

        private void TxBootReadNvmStatus(byte node)
        {
            TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest,
                node, (byte)BlockId.BootReadNvmStatus, (ushort)CommsDataSize.BootReadNvmStatus));
        }

        /// <summary>
        /// Queues a write and a readback for every page using the boot request parameters; each
        /// readback reply is checked in BootUpgradingHRec.
        /// </summary>
        private void UpgradeNvmMemory(byte node, NvmMemory nvmMemory)
        {
            // Sorting by descending address puts the 0x2000 page last, and its reply ends the
            // write phase.
            Dictionary<uint, NvmPage> pages = nvmMemory.NvmPages
                .OrderByDescending(i => i.Key)
                .ToDictionary(t => t.Key, t => t.Value);
            foreach (NvmPage nvmPage in pages.Values)
            {
                TxQueue.Instance().AddLast(new CptRequestWriteBoot(_form.ModuleComponents.CptParmsRequestBoot,
                    node, (byte)BlockId.BootWriteData64,
                    nvmPage.Address, nvmPage.Data, (ushort)nvmPage.Data.Length));
                TxQueue.Instance().AddLast(new CptRequestReadBoot(_form.ModuleComponents.CptParmsRequestBoot,
                    node, (byte)BlockId.BootReadData64,
                    nvmPage.Address, (ushort)nvmPage.Data.Length));
            }
        }

        /// <summary>
        /// Same as UpgradeNvmMemory without readbacks; the write reply for 0x2000 ends the phase.
        /// </summary>
        private void UpgradeTxNvmMemory(byte node, NvmMemory nvmMemory)
        {
            Dictionary<uint, NvmPage> pages = nvmMemory.NvmPages
                .OrderByDescending(i => i.Key)
                .ToDictionary(t => t.Key, t => t.Value);
            foreach (NvmPage nvmPage in pages.Values)
            {
                TxQueue.Instance().AddLast(new CptRequestWriteBoot(_form.ModuleComponents.CptParmsRequestBoot,
                    node, (byte)BlockId.BootWriteData64,
                    nvmPage.Address, nvmPage.Data, (ushort)nvmPage.Data.Length));
            }
        }

        /// <summary>
        /// Sent after exit when FullCheck is set; Haz nodes are redirected to their Safe node, so
        /// the reply and the following ident read come from that node.
        /// </summary>
        private void TxEraseAbort(byte node)
        {
            if (node >= 32 && node < 48)    // Always use module on the Tx/Rx as its compatible
                node = (byte)(node % 32);

            byte[] noData = new byte[0];
            TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest,
                node, (byte)BlockId.EraseAbortData, noData, 0));
        }

        /// <summary>
        /// Reads the app ident with the general request parameters; its reply is handled in
        /// AppIdentUpdating.
        /// </summary>
        private void TxIdent(byte node)
        {
            if (node >= 32 && node < 48)    // Always use module on the Tx/Rx as its compatible
                node = (byte)(node % 32);

            TxQueue.Instance().AddLast(new CptRequestRead(_form.ModuleComponents.CptParmsRequest,
                node, (byte)BlockId.Ident, (ushort)CommsDataSize.ReadIdent));
        }

        /// <summary>
        /// Handles a TX timeout for cptRequest. At the retry limit the run is aborted;
        /// CommonTimeoutHandler still runs afterwards, but State is then Idle, so ProcessState does
        /// nothing. Any exception, including one from ProcessState, shows a message and aborts the
        /// run.
        /// </summary>
        public void TxTimeoutHandler(Comms.Cpts.Cpt cptRequest)
        {
            try
            {
                if (cptRequest.TxRetryCount >= cptRequest.CptParms.TxRetryLimit)
                {
                    MessageBoxExclamationNode("Upgrade Error", string.Format("TX Timeout No Response Operation: {0}", cptRequest.Operation), cptRequest.Node);
                    TxQueue.Instance().Clear();
                    Reset();
                }
                CommonTimeoutHandler(cptRequest);
            }
            catch (Exception e)
            {
                _form.MessageBoxExclamation("Upgrade Comms Failure", string.Format("TxTimeoutHandler\n{0}", e));
                TxQueue.Instance().Clear();
                Reset();
            }
        }

        /// <summary>
        /// RX counterpart of TxTimeoutHandler, using the receive retry count and limit; cptResponse
        /// is not used.
        /// </summary>
        public void RxTimeoutHandler(Comms.Cpts.Cpt cptRequest, Comms.Cpts.Cpt cptResponse)
        {
            try
            {
                if (cptRequest.RxRetryCount >= cptRequest.CptParms.RxRetryLimit)
                {
                    MessageBoxExclamationNode("Upgrade Error", string.Format("RX Timeout No Response Operation: {0}", cptRequest.Operation), cptRequest.Node);
                    TxQueue.Instance().Clear();
                    Reset();
                }
                CommonTimeoutHandler(cptRequest);
            }
            catch (Exception e)
            {
                _form.MessageBoxExclamation("Upgrade Comms Failure", string.Format("RxTimeoutHandler\n{0}", e));
                TxQueue.Instance().Clear();
                Reset();
            }
        }

        /// <summary>
        /// Turns a timeout into a failed reply for ProcessState. In the entering states the queue
        /// is cleared first so the retry logic there decides what to resend; in BootExiting only
        /// the last retry is acted on; other states get the failed reply on every timeout.
        /// </summary>
        private void CommonTimeoutHandler(Comms.Cpts.Cpt cptRequest)
        {
            switch (State)
            {
                case UpgradeState.AppEnteringBootDetect:
                case UpgradeState.AppEnteringBoot:
                    TxQueue.Instance().Clear();
                    ProcessState(cptRequest, _cptDummyResponse);
                    break;
                case UpgradeState.BootExiting:
                    // At one below either limit the next timeout would abort the run, so the queue
                    // is cleared and the exit step is processed now, letting the run continue as
                    // if the exit had been answered.
                    if (cptRequest.TxRetryCount == cptRequest.CptParms.TxRetryLimit - 1
                     || cptRequest.RxRetryCount == cptRequest.CptParms.RxRetryLimit - 1)
                    {   //Clear queue to end on next retry.
                        TxQueue.Instance().Clear();
                        ProcessState(cptRequest, _cptDummyResponse);
                    }
                    break;
                default:
                    ProcessState(cptRequest, _cptDummyResponse);
                    break;
            }
        }

        /// <summary>
        /// Handles each real reply; any exception in a step is shown and ends the run with the
        /// queue cleared.
        /// </summary>
        public void RxDataHandler(Comms.Cpts.Cpt cptRequest, Comms.Cpts.Cpt cptResponse)
        {
            try
            {
                ProcessState(cptRequest, cptResponse);
            }
            catch (Exception e)
            {
                _form.MessageBoxExclamation("Upgrade Comms Failure", string.Format("RxDataHandler\n{0}", e));
                TxQueue.Instance().Clear();
                Reset();
            }
        }
    }
}
