/*
 * Shows one of two fixed texts depending on whether a masked bit of a register value is set.
 */
using System.Collections.Generic;

using UIConfigurator.Model;

namespace UIConfigurator.View.Observer
{
    public partial class BitTextBoxObserver : TextBoxObserver
    {
        private uint _bitMask;
        private string _offText;
        private string _onText;

        /// <summary>
        /// The mask and texts are stored first because subscribing renders the first register at
        /// once.
        /// </summary>
        public void SubscribeBit(List<RegisterSubject> registers, uint bitMask, string offText, string onText)
        {
            _bitMask = bitMask;
            _offText = offText;
            _onText = onText;
            base.Subscribe(registers, false, false, ",");
        }

        protected override void UpdateText(RegisterSubject register)
        {
            // Needs the register text to be an unsigned integer. Example: mask 4 and value 6 give
            // the on text.
            if ((System.Convert.ToUInt32(register.ToString()) & _bitMask) == 0)
            {
                Text = _offText;
            }
            else
            {
                Text = _onText;
            }
        }
    }
}
