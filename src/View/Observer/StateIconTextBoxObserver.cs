using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator.View.Observer
{
    /// <summary>   A state icon text box observer. </summary>
    public class StateIconTextBoxObserver : IconTextBoxObserver
    {
        /// <summary>   Initializes a new instance of the <see cref="StateIconTextBoxObserver"/> class. </summary>
        public StateIconTextBoxObserver()
        {
        }

        /// <summary> <c>UpdateText(RegisterSubject)</c> - This method is called when an update is performed on the register. </summary>
        ///
        /// <param name="register"> Register to be observed. </param>
        protected override void UpdateText(RegisterSubject register)
        {
            // Raw text is set first. Only the ModuleStatus register, with decoding on, is replaced
            // by its decoded form.
            Text = register.ToString();

            if (register.Name == RegisterId.ModuleStatus.ToString() && _decode)
            {
                Text = Util.DecodeModuleStatus(register.ToString()).ToString();
            }
        }

        /// <summary>   Updates the image described by register. </summary>
        ///
        /// <param name="register"> The register. </param>
        protected override void UpdateImage(RegisterSubject register)
        {
            // Other registers leave the current image unchanged.
            if (register.Name == RegisterId.ModuleStatus.ToString())
            {
                // The decoded status indexes moduleStateImgs directly, so every status value needs
                // an image at that index.
                int index = (int)Util.DecodeModuleStatus(register.ToString()); // convert to int from byte
                AddImage(Util.moduleStateImgs[index]); // add image for status
            }
        }

    }
}
