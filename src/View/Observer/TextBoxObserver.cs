/*
 * A text box that displays register values and refreshes itself whenever a subscribed register
 * notifies it. Subscribe swaps the whole register set, renders the first register and copies its
 * read-only state to the box. Later notifications render whichever register changed. Disposal
 * unsubscribes from every register still listed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using UIConfigurator.Model;
using UIConfigurator.Misc;

namespace UIConfigurator.View.Observer
{
    public partial class TextBoxObserver : TextBox, RegisterObserver
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy, so removing a disposed register here also
        /// removes it from the caller's list.
        /// </summary>
        public List<RegisterSubject> _registers = new List<RegisterSubject>();
        protected bool _decode;
        protected bool _hex;
        protected string _seperator;

        public TextBoxObserver()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            foreach (RegisterSubject register in _registers)
            {
                register.Unsubscribe(this);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Unsubscribes from the previous set before taking the new one, so a box never follows two
        /// sets at once. An empty list leaves the current text and read-only state unchanged.
        /// </summary>
        public virtual void Subscribe(List<RegisterSubject> registers, bool decode = false, bool hex = false, string seperator = ",")
        {
            foreach (RegisterSubject register in _registers)
            {
                register.Unsubscribe(this);
            }

            _registers = registers;

            _decode = decode;
            _hex = hex;
            _seperator = seperator;

            if (_registers.Count > 0)
            {
                foreach (RegisterSubject register in _registers)
                {
                    register.Subscribe(this);
                }

                // Update and transition style
                UpdateText(_registers.First());
                if (_registers.First().ReadOnly)
                {
                    ReadOnly = true;
                }
                else
                {
                    ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Keeps the list, so a later Subscribe unsubscribes these registers again, which the
        /// registers ignore.
        /// </summary>
        public void Unsubscribe()
        {
            foreach (RegisterSubject register in _registers)
            {
                register.Unsubscribe(this);
            }
        }

        public virtual void UpdateObserver(RegisterSubject subject, bool disposed = false)
        {
            if (disposed)
            {
                // Only drops the reference; calling Unsubscribe here would change the register's
                // observer list while the register is iterating it.
                _registers.RemoveAll(item => item == subject);
            }
            else
            {
                // Update text
                UpdateText(subject);
            }
        }

        protected virtual void UpdateText(RegisterSubject register)
        {
            if (_decode)
            {
                // Formats by data width, so a Uint16 value of 4660 shows as 0x1234; other types
                // fall back to plain text.
                if (_hex)
                {
                    if (register.Data == DataType.Uint8)
                    {
                        Text = string.Format("0x{0:X2}", System.Convert.ToByte(register.ToString()));
                    }
                    else if (register.Data == DataType.Uint16)
                    {
                        Text = string.Format("0x{0:X4}", System.Convert.ToUInt16(register.ToString()));
                    }
                    else if (register.Data == DataType.Uint32)
                    {
                        Text = string.Format("0x{0:X8}", System.Convert.ToUInt32(register.ToString()));
                    }
                    else
                    {
                        Text = register.ToString();
                    }
                }
                else
                {
                    // Decoded lists come comma-separated, so the commas are swapped for the
                    // configured separator.
                    Text = register.DecodeToString();
                    Text = Text.Replace(",", _seperator);
                }
            }
            else
            {
                Text = register.ToString();
            }
        }
    }
}
