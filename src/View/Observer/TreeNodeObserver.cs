/*
 * A tree node that shows a prefix followed by a tag register's value. It asks its owner to change
 * its image when a module status register reports a different state. It subscribes to the tag
 * register and to every status register at construction, and its Dispose unsubscribes from them.
 * Notifications are told apart by register name: ModuleStatus drives the image, and anything else
 * rebuilds the text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using UIConfigurator.Model;
using UIConfigurator.Misc;

namespace UIConfigurator.View.Observer
{
    public class TreeNodeObserver : TreeNode, RegisterObserver
    {
        public string TextPrefix { get; private set; }

        private RegisterSubject _registerChannelTag;
        private List<RegisterSubject> _registersModuleStatus;
        /// <summary>
        /// Receives the node and the new image index; the node does not set ImageIndex itself.
        /// </summary>
        private ImageUpdateCallBack _callback;

        public TreeNodeObserver(string textPrefix, RegisterSubject registerChannelTag, List<RegisterSubject> registersModuleStatus, ImageUpdateCallBack callback)
        {
            _registersModuleStatus = new List<RegisterSubject>();
            TextPrefix = textPrefix;
            if (_registerChannelTag != null)
            {
                _registerChannelTag.Unsubscribe(this);
            }
            if (registerChannelTag != null)
            {
                _registerChannelTag = registerChannelTag;
                _registerChannelTag.Subscribe(this);
                Text = string.Format("{0} {1}", TextPrefix, _registerChannelTag.ToString());
            }
            foreach (RegisterSubject register in _registersModuleStatus)
            {
                register.Unsubscribe(this);
            }
            // The caller's list is kept as is and must not be null; disposed status registers are
            // later removed from it.
            _registersModuleStatus = registersModuleStatus;
            _callback = callback;
            foreach (RegisterSubject register in _registersModuleStatus)
            {
                register.Subscribe(this);
            }
        }

        /// <summary>
        /// TreeNode has no Dispose of its own, so this runs only when the owner calls it.
        /// </summary>
        public void Dispose()
        {
            if (_registerChannelTag != null)
            {
                _registerChannelTag.Unsubscribe(this);
            }
            foreach (RegisterSubject register in _registersModuleStatus)
            {
                register.Unsubscribe(this);
            }
        }

        /// <summary>
        /// A disposed subject is dropped: the tag reference only when it is the tag register.
        /// </summary>
        public virtual void UpdateObserver(RegisterSubject subject, bool disposed = false)
        {
            if (disposed)
            {
                if (subject == _registerChannelTag)
                {
                    _registerChannelTag = null;
                }
                _registersModuleStatus.RemoveAll(item => item == subject);
            }
            else
            {
                if (subject.Name == "ModuleStatus")
                {
                    // The decoded status value is used directly as the image index.
                    int newImageIndex = (int)Util.DecodeModuleStatus(subject.ToString());
                    // The callback fires only when the index differs from the current one.
                    if (ImageIndex != newImageIndex)
                    {
                        _callback(this, newImageIndex);
                    }
                }
                else
                {
                    // Any notification not from ModuleStatus is taken as a tag change and reads
                    // the tag register again.
                    string newText = string.Format("{0} {1}", TextPrefix, _registerChannelTag.ToString());
                    if (newText != Text)
                    {
                        Text = newText;
                    }
                }
            }
        }
    }
}
