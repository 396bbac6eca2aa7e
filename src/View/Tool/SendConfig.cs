using System.Windows.Forms;
using System;

using UIConfigurator.Misc;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Model;

namespace UIConfigurator.View.Tool
{
    /// <summary>   Sends the configuration blocks to the detected modules. </summary>
    public class SendConfig
    {
        /// <summary>   Main form to be refered to. </summary>
        private Form1 _form;

        /// <summary>   Constructor. </summary>
        ///
        /// <param name="form"> Main form to be refered to. </param>
        public SendConfig(Form1 form)
        {
            _form = form;
        }

        #region Public Methods

        /// <summary>   Starts Sending. </summary>
        ///
        /// <param name="all">          set to <c>true</c> [all]. </param>
        ///
        /// <returns>   True if started sending, false if not because already sending or busy. </returns>
        public bool Send(bool all)
        {
            bool notify;
            Register lockRegister;
            byte[] lockValue = new byte[1];     // local data holder for value sent to Comm Port

            // Returns false and leaves the app state untouched when the port check fails.
            if (!_form.IsAskComPortSelected())
            {
                return false;
            }

            // Only an idle app may send, so a send cannot interleave with detection.
            if (_form.AppState != Const.AppState.Idle)
            { // sending while busy is not aloud
                return false;
            }

            _form.UpdataAppState(Const.AppState.Sending);   // set busy for main form 

            foreach (Module module in Modules.modules.Values)
            {
                notify = false;
                // lockRegister is only read below when notify is true, which needs this lookup to
                // succeed.
                if (module.GetRegister(BlockId.Config, RegisterId.ConfigLock, out lockRegister))
                {
                    if (all || lockRegister.Changed)
                    { // if we are forcing all or the config lock has changed then we need to notfiy users.
                        notify = true;
                    }
                }

                // Blocks are queued in this order, then the lock write. Unchanged blocks are
                // skipped unless all is set.
                SendBlock(all, module, BlockId.Config, BlockId.ConfigWrite);
                SendBlock(all, module, BlockId.BackplaneTag, BlockId.BackplaneTagWrite);
                SendBlock(all, module, BlockId.ChannelTag, BlockId.ChannelTagWrite);

                if (notify)
                {
                    // The lock register's text must parse as a value from 0 to 255, or Convert
                    // throws.
                    lockValue[0] = Convert.ToByte(lockRegister.ToString());
                    TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.ConfigLockWrite, lockValue, 1));
                }

                _form.SyncModelFromUnit(module); // reflect that changes have been made at module level
            }

            _form.ResetView();
            // Idle is restored once the writes are queued, not once the modules have received
            // them.
            _form.UpdataAppState(Const.AppState.Idle);      // set ready for main form

            return true;
        }
        #endregion
        #region Private methods

        /// <summary>   Sends a block. </summary>
        ///
        /// <param name="all">              set to <c>true</c> [all]. </param>
        /// <param name="module">           The module. </param>
        /// <param name="blockId">          Identifier for the block. </param>
        /// <param name="blockIdWrite">     Identifier for the block write. </param>
        private void SendBlock(bool all, Module module, BlockId blockId, BlockId blockIdWrite)
        {
            Block block;
            // UpdateToComms fills this 128-byte buffer and sets length to the number of bytes
            // used.
            byte[] data = new byte[128];
            ushort length = 0;

            if (module.GetBlock(blockId, out block))
            {
                if (all || block.IsValueChanged())
                {
                    block.UpdateToComms(data, ref length);
                    TxQueue.Instance().AddLast(new CptRequestWrite(_form.ModuleComponents.CptParmsRequest, module.Node, (byte)blockIdWrite, data, length));
                }
            }
        }
        #endregion
    }
}
