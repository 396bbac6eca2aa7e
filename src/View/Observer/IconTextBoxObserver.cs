using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator.View.Observer
{
    /// <summary>   Icon and text box for observing register values. </summary>
    public class IconTextBoxObserver : TextBox, RegisterObserver
    {
        /// <summary>   List of registers. </summary>
        protected List<RegisterSubject> _registers = new List<RegisterSubject>();

        /// <summary>   Indicates if the contents are to be decoded as a versions etc. </summary>
        protected bool _decode = false; // default will be raw data

        /// <summary>   The picture. </summary>
        protected PictureBox _pic = new PictureBox();

        private System.ComponentModel.IContainer components;

        /// <summary>   Initializes a new instance of the <see cref="IconTextBoxObserver"/> class. </summary>
        public IconTextBoxObserver()
        {
            InitializeComponent();

            // The icon is square: the box height less 4, divided by the scaling factor. For
            // example, height 24 at 1.5 gives 13.
            float scaling = Util.GetWindowsScaling().Height;
            float height = (Size.Height - 4) / scaling;
            _pic.ClientSize = new Size((int)height, (int)height);
            _pic.SizeMode = PictureBoxSizeMode.StretchImage;
            _pic.BorderStyle = BorderStyle.None;
            // The picture box is a child of the text box, so it draws inside it.
            Controls.Add(_pic);
        }

        /// <summary> <c>UpdateText(RegisterSubject)</c> - This method is called when an update is performed on the register. </summary>
        ///
        /// <param name="register"> Register to be observed. </param>
        protected virtual void UpdateText(RegisterSubject register)
        {
        }

        /// <summary>   Updates the image described by register. </summary>
        ///
        /// <param name="register"> The register. </param>
        protected virtual void UpdateImage(RegisterSubject register)
        {
        }

        #region Overriden methods

        /// <summary>   Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event. </summary>
        ///
        /// <param name="pe">   A <see cref="T:System.Windows.Forms.PaintEventArgs" /> that contains the event data. </param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>   Releases the unmanaged resources used by the <see cref="IconTextBoxObserver"/> and optionally
        ///             releases the managed resources. </summary>
        ///
        /// <param name="disposing">    true to release both managed and unmanaged resources; false to release only
        ///                             unmanaged resources. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                _pic.Dispose();
            }

            // Unsubscribe from Observer before being disposed of
            foreach (var reg in _registers)
            {
                // Unsubscribing runs whether or not disposing is true, so no register keeps
                // notifying a disposed box.
                reg.Unsubscribe(this);
            }

            // Remove the picture from the controls
            Controls.Remove(_pic);

            base.Dispose(disposing);
        }
        #endregion

        #region Public methods

        /// <summary>   Subscribes for value change notes. </summary>
        /// 
        /// <param name="registers">    The list of registers. </param>
        /// <param name="decode">       (Optional) If true, the values are decoded, else shown as raw data. </param>
        public void Subscribe(List<RegisterSubject> registers, bool decode = false)
        {
            // Old registers are dropped first; otherwise they would keep updating this box after
            // it is reassigned.
            foreach (var reg in _registers)
            {// must unsubscribe from previous lists
                reg.Unsubscribe(this);
            }

            // The caller's list is kept, not copied, so removals in UpdateObserver also change it.
            _registers = registers;     // assign the list of register names
            _decode = decode;
            TextAlign = HorizontalAlignment.Right;

            // With an empty list, the box keeps its old text, image and ReadOnly state.
            if (_registers.Count > 0)
            {
                // Every register is subscribed, but the initial text, image and ReadOnly state
                // come from the first one only.
                foreach (var reg in _registers)
                {// subscribe to all registers
                    reg.Subscribe(this);
                }

                // Update Observer straight away to get an update
                UpdateText(_registers.First()); // register can be any one to get data id
                UpdateImage(_registers.First()); // register can be any one to get data id

                // We seem to inherit the box's properties from the register so do it again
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

        /// <summary>   Unsubscibe to all. </summary>
        public void Unsubscribe()
        {
            // The list is kept, so a later Dispose or Subscribe unsubscribes these same registers
            // again.
            foreach (var reg in _registers)
            {
                reg.Unsubscribe(this);
            }
        }

        /// <summary>   Implement the <c>Update(RegisterSubject,Boolean)</c> method.  </summary>
        ///
        /// <param name="subject">  Register to be observed. </param>
        /// <param name="disposed"> The disposed. </param>
        public virtual void UpdateObserver(RegisterSubject subject, bool disposed = false)
        {
            if (disposed)
            {
                // A disposed subject is only removed from the list; text and image are left as
                // they were.
                _registers.RemoveAll((item) => item == subject);
            }
            else
            {
                UpdateText(subject);
                UpdateImage(subject);
            }
        }

        /// <summary>   Add an image to the control. </summary>
        ///
        /// <param name="image">    Ref to image. </param>
        protected void AddImage(Image image = null)
        {
            // A null image leaves the current one in place, and the same image is not reassigned.
            if (image != null && image != _pic.Image)
            {
                _pic.Image = image;
            }
        }
        #endregion
        #region Component Designer generated code
        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
