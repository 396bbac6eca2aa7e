using System.ComponentModel;
using System;

using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator.View.Observer
{
    /// <summary>   Version text box observer. </summary>
	public class VersionTextBoxObserver : TextBoxObserver
    {
        /// <summary> <c>UpdateText(RegisterSubject)</c> - This method is called when an update is performed on the register. </summary>
        ///
        /// <param name="register"> Register to be observed. </param>
        protected override void UpdateText(RegisterSubject register)
        {
            if (_decode)
            { // format as a version
                if (_hex)
                { // a hex value
                    if (register.Data == DataType.Uint8)
                    {
                        // Convert parses the register text as a decimal number, so non-numeric or
                        // out-of-range text throws.
                        Text = string.Format("0x{0:X2}", Convert.ToByte(register.ToString()));
                    }
                    else if (register.Data == DataType.Uint16)
                    {
                        Text = string.Format("0x{0:X4}", Convert.ToUInt16(register.ToString()));
                    }
                    else if (register.Data == DataType.Uint32)
                    {
                        Text = string.Format("0x{0:X8}", Convert.ToUInt32(register.ToString()));
                    }
                    else
                    {
                        Text = register.ToString();
                    }
                }
                else
                { // a dot separated value
                    if (register.Data == DataType.Uint8)
                    {
                        // Digits are hex even in version form. For example, 10 shows as v0A.
                        Text = string.Format("v{0:X2}", Convert.ToByte(register.ToString()));
                    }
                    else if (register.Data == DataType.Uint16)
                    {
                        var ver = Convert.ToUInt16(register.ToString());
                        // High byte, then low byte. For example, 0x0102 (258) shows as v01.02.
                        Text = string.Format("v{0:X2}.{1:X2}", ver / 256, ver & 0xff);
                    }
                    else if (register.Data == DataType.Uint32)
                    {
                        var ver = Convert.ToUInt32(register.ToString());
                        // Dividing by 16777216, 65536 and 256 shifts by 24, 16 and 8 bits. For
                        // example, 0x01020304 shows as v01.02.03.04.
                        Text = string.Format("v{0:X2}.{1:X2}.{2:X2}.{3:X2}", ver / 16777216, 0xff & (ver / 65536), 0xff & (ver / 256), ver & 0xff);
                    }
                    else
                    {
                        // Types other than 8, 16 and 32-bit unsigned fall back to the raw text.
                        Text = register.ToString();
                    }
                }
            }
            else
            { // coded as raw data
                Text = register.ToString();
            }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>   Initializes a new instance of the <see cref="VersionTextBoxObserver"/> class. </summary>
        public VersionTextBoxObserver()
        {
        }

        #region Component Designer generated code
        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
