/*
 * Builds and drives the main window's channel views and menus. CreateOverviewTable lays out one
 * read-only group box per channel, UpdateOverviewTable binds its boxes to a module's registers,
 * and ResetOverviewTable unbinds them; all three find the boxes by the label text used as each
 * box's Name. TreeViewCreate rebuilds the channel tree only when the set of module nodes changes.
 * It tags the root and each channel node so treeView1_AfterSelect can pick which tabs to show for
 * the current password level. Image changes come back through ImageChangedCallBack, which keeps
 * each parent showing the lowest image index among its children. The menu handlers check AppState
 * and password level before file, lock, erase, login and send actions, queue writes on TxQueue,
 * and reopen that queue when a new COM port is picked.
 */
using System.Windows.Forms;
using 
System.Collections.Generic;
using System.Linq;
using System;
using System.Drawing;
using System.Threading;
using System.IO.Ports;
using UIConfigurator.Model;
using UIConfigurator.View.Tool;
using UIConfigurator.Comms;
using Misc = UIConfigurator.Misc;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.View.Observer;
using System.Collections;
using System.Xml.Schema;
using UIConfigurator.Misc;

namespace UIConfigurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one 192 by 148 group box holding six rows, each a label and a read-only text box,
        /// and advances the caller's loc for the next box. Each text box takes its label's text as
        /// its Name. UpdateOverviewTable and ResetOverviewTable look the boxes up by that key, so
        /// changing a label's text breaks their lookups.
        /// </summary>
        GroupBox CreateOverviewTable(byte node, ref Point loc)
        {
            GroupBox groupBox = new GroupBox();
            groupBox.Size = new Size(192, 212 - 64);
            groupBox.Location = loc;
            // The caption counts from 1, so node 0 shows Channel 1. UpdateOverviewTable may later
            // replace it with the module's Channel value.
            groupBox.Text = "Channel " + (node + 1);
            groupBox.Name = groupBox.Text;

            // Rows start at (6,19) and step down 21 pixels, giving label Y values 19, 40, 61, 82,
            // 103 and 124. Each box sits 80 pixels right of its label and 3 pixels higher, so its
            // text lines up with the label.
            Point groupLoc = new Point(6, 19);
            Size inc = new Size(0, 21);
            Size size = new Size(100, 20);
            int offset = 80;

            Label labelChannelTag = new Label()
            {
                AutoSize = true,
                Location = groupLoc,
                Text = "Channel Tag"
            };
            groupBox.Controls.Add(labelChannelTag);

            TextBoxObserver textBoxChannelTag = new TextBoxObserver()
            {
                Name = labelChannelTag.Text,
                Size = size,
                Location = new Point(labelChannelTag.Location.X + offset, labelChannelTag.Location.Y - 3),
                ReadOnly = true
            };
            groupBox.Controls.Add(textBoxChannelTag);
            groupLoc = Point.Add(groupLoc, inc);

            Label labelModuleState = new Label()
            {
                AutoSize = true,
                Location = groupLoc,
                Text = "Module State"
            };
            groupBox.Controls.Add(labelModuleState);

            // The two methods below cast this box to IconTextBoxObserver, so this control type has
            // to stay castable to it.
            StateIconTextBoxObserver textBoxModuleState = new StateIconTextBoxObserver()
            {
                Name = labelModuleState.Text,
                Size = size,
                Location = new Point(labelModuleState.Location.X + offset, labelModuleState.Location.Y - 3),
                ReadOnly = true
            };
            groupBox.Controls.Add(textBoxModuleState);
            groupLoc = Point.Add(groupLoc, inc);

            Label labelModuleType = new Label()
            {
                AutoSize = true,
                Location = groupLoc,
                Text = "Module Type"
            };
            groupBox.Controls.Add(labelModuleType);

            TextBoxObserver textBoxModuleType = new TextBoxObserver()
            {
                Name = labelModuleType.Text,
                Size = size,
                Location = new Point(labelModuleType.Location.X + offset, labelModuleType.Location.Y - 3),
                ReadOnly = true
            };
            groupBox.Controls.Add(textBoxModuleType);
            groupLoc = Point.Add(groupLoc, inc);

            Label labelFieldMode = new Label()
            {
                AutoSize = true,
                Location = groupLoc,
                Text = "Field Mode"
            };
            groupBox.Controls.Add(labelFieldMode);

            TextBoxObserver textBoxFieldMode = new TextBoxObserver()
            {
                Name = labelFieldMode.Text,
                Size = size,
                Location = new Point(labelFieldMode.Location.X + offset, labelFieldMode.Location.Y - 3),
                ReadOnly = true
            };
            groupBox.Controls.Add(textBoxFieldMode);
            groupLoc = Point.Add(groupLoc, inc);

            Label labelSystemMode = new Label()
            {
                AutoSize = true,
                Location = groupLoc,
                Text = "System Mode"
            };
            groupBox.Controls.Add(labelSystemMode);

            TextBoxObserver textBoxSystemMode = new TextBoxObserver()
            {
                Name = labelSystemMode.Text,
                Size = size,
                Location = new Point(labelSystemMode.Location.X + offset, labelSystemMode.Location.Y - 3),
                ReadOnly = true
            };
            groupBox.Controls.Add(textBoxSystemMode);
            groupLoc = Point.Add(groupLoc, inc);

            Label labelSystemValue = new Label()
            {
                AutoSize = true,
                Location = groupLoc,
                Text = "System Value"
            };
            groupBox.Controls.Add(labelSystemValue);

            TextBoxObserver textBoxSystemValue = new TextBoxObserver()
            {
                Name = labelSystemValue.Text,
                Size = size,
                Location = new Point(labelSystemValue.Location.X + offset, labelSystemValue.Location.Y - 3),
                ReadOnly = true
            };
            groupBox.Controls.Add(textBoxSystemValue);
            groupLoc = Point.Add(groupLoc, inc);

            // Each box takes 202 pixels across: 192 wide plus a 10 pixel gap. After nodes 3, 7, 11
            // and 15, X returns to 10 and Y drops 152 pixels (148 high plus 4). Starting at X 10,
            // four boxes land at 10, 212, 414 and 616 before the row wraps.
            loc.X += groupBox.Size.Width + 10;
            if ((node + 1) % 4 == 0)
            {
                loc.X = 10;
                loc.Y += groupBox.Size.Height + 4;
            }

            return groupBox;
        }
        // Updates the Over panel
        // Connects the registers to the relevant text boxes

        void UpdateOverviewTable(GroupBox groupBox, Module module)
        {
            Register r;

            // Each register is looked up on its own, and a box whose register the module lacks is
            // left as it was. The box casts assume a group box built by CreateOverviewTable; a
            // name that is not found gives null, and the Subscribe call then throws.
            if (module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out r))
            {
                // A ModuleStatus register only decides whether to retitle here: the caption
                // switches from the layout number (node + 1) to the module's own Channel value.
                groupBox.Text = "Channel " + module.Channel;
            }

            if (module.GetRegister(BlockId.ChannelTag, RegisterId.Tag, out r))
            {
                TextBoxObserver tb = (TextBoxObserver)groupBox.Controls["Channel Tag"];
                // Channel Tag passes false as the second Subscribe argument, where the other text
                // boxes pass true. The flags go to TextBoxObserver.Subscribe unchanged.
                tb.Subscribe(new List<RegisterSubject> { r }, false, false, ",");
                tb.ReadOnly = true;
            }

            if (module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out r))
            {
                IconTextBoxObserver tb = (IconTextBoxObserver)groupBox.Controls["Module State"];
                tb.Subscribe(new List<RegisterSubject> { r }, true);
                tb.ReadOnly = true;
            }

            if (module.GetRegister(BlockId.Config, RegisterId.ModuleType, out r))
            {
                TextBoxObserver tb = (TextBoxObserver)groupBox.Controls["Module Type"];
                tb.Subscribe(new List<RegisterSubject> { r }, true, false, ",");
                tb.ReadOnly = true;
            }
            
            if ( module.GetRegister(BlockId.Config, RegisterId.HazType, out r))
            {
                TextBoxObserver tb = (TextBoxObserver)groupBox.Controls["Field Mode"];
                tb.Subscribe(new List<RegisterSubject> { r }, true, false, ",");
                tb.ReadOnly = true;
            }

            if (module.GetRegister(BlockId.Config, RegisterId.SafeType, out r))
            {
                TextBoxObserver tb = (TextBoxObserver)groupBox.Controls["System Mode"];
                tb.Subscribe(new List<RegisterSubject> { r }, true, false, ",");
                tb.ReadOnly = true;
            }

            if (module.GetRegister(BlockId.Data, RegisterId.PrimaryData, out r))
            {
                TextBoxObserver tb = (TextBoxObserver)groupBox.Controls["System Value"];
                tb.Subscribe(new List<RegisterSubject> { r }, true, false, ",");
                tb.ReadOnly = true;
            }
        }

        // Disconnects the registers from the Over panel text boxes

        void ResetOverviewTable(GroupBox groupBox)
        {
            // Every lookup is a direct cast, so the group box must come from CreateOverviewTable.
            // A missing name yields null and Unsubscribe throws NullReferenceException; a control
            // of another type throws InvalidCastException.
            TextBoxObserver channelTagBox = (TextBoxObserver)groupBox.Controls["Channel Tag"];
            channelTagBox.Unsubscribe();

            IconTextBoxObserver moduleStateBox = (IconTextBoxObserver)groupBox.Controls["Module State"];
            moduleStateBox.Unsubscribe();

            TextBoxObserver moduleTypeBox = (TextBoxObserver)groupBox.Controls["Module Type"];
            moduleTypeBox.Unsubscribe();

            TextBoxObserver fieldModeBox = (TextBoxObserver)groupBox.Controls["Field Mode"];
            fieldModeBox.Unsubscribe();

            TextBoxObserver systemModeBox = (TextBoxObserver)groupBox.Controls["System Mode"];
            systemModeBox.Unsubscribe();

            TextBoxObserver systemValueBox = (TextBoxObserver)groupBox.Controls["System Value"];
            systemValueBox.Unsubscribe();
        }

        /// <summary>
        /// Setting the stored checksum to -1 forces the next TreeViewCreate to rebuild. For node
        /// numbers 0 to 30, a sum of distinct powers of two is never negative, so -1 never matches.
        /// </summary>
        void TreeViewReset() { modulesChecksumTv = -1; }

        /// <summary>
        /// Rebuilds the tree from Modules.modules. There is a root tagged as the overview, plus one
        /// child for each module that has both a Tag register and a ModuleStatus register. Images
        /// come from each module's decoded status.
        /// </summary>
        void TreeViewCreate(Dictionary<byte, Module> modules)
        {
            // The checksum sets bit Node for each module, so nodes 0 and 2 give 1 + 4 = 5. It
            // records only which nodes are present, so the rebuild is skipped when the same set is
            // seen again, even if register values differ.
            int modulesChecksum = 0;

            foreach (Module m in Modules.modules.Values)
            {
                modulesChecksum += 1 << m.Node;
            }

            if (modulesChecksumTv == modulesChecksum)
            {
                return;
            }
            modulesChecksumTv = modulesChecksum;

            // Observer nodes at every depth, walked through Collect, are disposed before
            // Nodes.Clear drops them.
            foreach (TreeNode node in Collect(treeView1.Nodes))
            {
                if (node is TreeNodeObserver)
                {
                    ((TreeNodeObserver)node).Dispose();
                }
            }

            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();

            // 6 is the starting ceiling for the root image. Each module's index lowers it through
            // Math.Min, so modules decoded as 3 and 5 give the root 3.
            int rootImageIndex = 6;

            imageList1.Images.AddRange(Misc.Util.moduleStateImgs);
            float windowScaleing = Misc.Util.GetWindowsScaling().Height;
            // Icon and row sizes follow the Windows scaling height; at 1.5 scaling, icons are 24
            // pixels and rows 30 pixels.
            imageList1.ImageSize = new Size((int)(windowScaleing * 16), (int)(windowScaleing * 16));
            treeView1.ItemHeight = (int)(windowScaleing * 20);
            treeView1.Sorted = false;
            treeView1.ShowNodeToolTips = true;
            treeView1.ImageList = imageList1;
            TreeNode root = treeView1.Nodes.Add("RALREVAN-SUM5");
            // treeView1_AfterSelect recognises this Tag by its type, a pair of string and module
            // dictionary, and shows the overview tabs for it.
            root.Tag = new KeyValuePair<string, Dictionary<byte, Module>>("overview", modules);

            foreach (Module module in Modules.modules.Values)
            {
                TreeNodeObserver node;
                int imageIndex = (int)module.GetModuleStatusDecode();

                Register cTag;
                Register mState;
                // A module lacking either register gets no tree node, but its status still lowers
                // the root image below.
                if ( module.GetRegister(BlockId.ChannelTag, RegisterId.Tag, out cTag) &&
                     module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out mState))
                {
                    ImageUpdateCallBack callback = new ImageUpdateCallBack(ImageChangedCallBack);
                    // ImageChangedCallBack is handed to the observer as its image update callback,
                    // together with the tag register and the status register.
                    node = new TreeNodeObserver(String.Format("Ch{0}:", module.Channel), cTag, new List<RegisterSubject> { mState }, callback);
                    treeView1.Nodes[0].Nodes.Add(node);
                    node.ImageIndex = imageIndex;
                    node.SelectedImageIndex = imageIndex;
                    node.Tag = new KeyValuePair<string, Module>("detail", module);
                }
                rootImageIndex = Math.Min(rootImageIndex, imageIndex);
            }

            // With no modules the loop never runs and the root would keep 6, so it is set to 0
            // instead.
            if ( Modules.modules.Count == 0 ) { rootImageIndex = 0; }
            ToolTipUpdateTreeView(treeView1.Nodes);

            root.ImageIndex = rootImageIndex;
            root.SelectedImageIndex = rootImageIndex;

            // Only top-level nodes are expanded, which is just the root, revealing the channel
            // nodes. Selecting the root then raises AfterSelect, which shows the overview tabs.
            foreach (TreeNode tn in treeView1.Nodes)
            {
                tn.Expand();
            }
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Shows tabs for the kind of node picked, told apart by the Tag's type: the root's
        /// overview pair or a channel's module pair.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeView1.BeginUpdate();
            if (e.Node.Tag is KeyValuePair<string, Dictionary<byte, Module>>)
            {
                KeyValuePair<string, Dictionary<byte, Module>> kv = (KeyValuePair<string, Dictionary<byte, Module>>)e.Node.Tag;
                string level = kv.Key;
                Dictionary<byte, Module> modules = kv.Value;

                if (level == "overview")
                {
                    // The three per-module tabs are reset and then removed, leaving the overview
                    // tab selected.
                    DetailTabReset();
                    ConfigTabReset();
                    EngineerTabReset();

                    tabControl.SelectTab(tabPageOver);
                    tabControl.Controls.Remove(tabPageDetail);
                    tabControl.Controls.Remove(tabPageConfig);
                    tabControl.Controls.Remove(tabPageEng);

                    // Below ENG the upgrade menu item is unchecked first. The Upgrade tab
                    // therefore appears only when the item is checked and the level is at least
                    // ENG.
                    if (Pass.PasswordLevel < Const.PasswordLevel.ENG)
                    {
                        upgradeToolStripMenuItem.Checked = false;
                    }

                    if ( upgradeToolStripMenuItem.Checked == true )
                    {
                        // This reads as (true == Contains) == false, which holds only when the tab
                        // is absent, so the tab is never added twice.
                        if ( true == tabControl.Controls.Contains(tabPageUpgrade)==false)
                        {
                            tabControl.Controls.Add(tabPageUpgrade);
                        }
                    }
                    else
                    {
                        tabControl.Controls.Remove(tabPageUpgrade);
                    }

                    // The Acm tab appears only at the exact level that an OK login result sets,
                    // and only in the overview.
                    if (Pass.PasswordLevel == Const.PasswordLevel.RALREVAN)
                    {
                        if (true == tabControl.Controls.Contains(tabPageAcm) == false)
                        {
                            tabControl.Controls.Add(tabPageAcm);
                        }
                    }
                    else
                    {
                        tabControl.Controls.Remove(tabPageAcm);
                    }
                }
            }
            else if (e.Node.Tag is KeyValuePair<string, Module>)
            {
                KeyValuePair<string, Module> kv = (KeyValuePair<string, Module>)e.Node.Tag;
                string level = kv.Key;
                Module module = kv.Value;

                // The detail tab is rebuilt for the chosen module on every selection. The view
                // switches to it only when the overview was showing; otherwise the user's current
                // tab is kept.
                DetailTabCreate(module);
                if (tabControl.Controls.Contains(tabPageDetail)==false)
                {
                    tabControl.Controls.Add(tabPageDetail);
                }
                if (tabControl.SelectedTab == tabPageOver)
                {
                    tabControl.SelectTab(tabPageDetail);
                }

                // Config needs at least USER. The engineer tab also needs the level set by an OK
                // login result, and it is nested here so it is never added below USER.
                if (Pass.PasswordLevel >= Const.PasswordLevel.USER)
                {
                    ConfigTabCreate(module);
                    if (tabControl.Controls.Contains(tabPageConfig)==false)
                    {
                        tabControl.Controls.Add(tabPageConfig);
                    }

                    if (Pass.PasswordLevel == Const.PasswordLevel.RALREVAN)
                    {
                        EngineerTabCreate(module);
                        if (tabControl.Controls.Contains(tabPageEng)==false)
                        {
                            tabControl.Controls.Add(tabPageEng);
                        }
                    }
                }

                // Acm and Upgrade appear only in the overview, so they are removed whenever a
                // channel is selected.
                tabControl.Controls.Remove(tabPageAcm);
                tabControl.Controls.Remove(tabPageUpgrade);
            }

            treeView1.EndUpdate();
        }

        /// <summary>
        /// Keeps tree images consistent after one node's image changes, so that each parent shows
        /// the lowest image index among its children. A new index equal to the current one changes
        /// nothing.
        /// </summary>
        public void ImageChangedCallBack(TreeNode treeNode, int newImageIndex)
        {
            int imageIndex;
            TreeNode parent = treeNode;

            treeView1.BeginUpdate();
            {
                // A lower index can only lower each ancestor, so one Math.Min step per ancestor up
                // the chain is enough.
                if (newImageIndex < treeNode.ImageIndex)
                {
                    // Set the node and each parent to have the same image
                    treeNode.ImageIndex = newImageIndex;
                    treeNode.SelectedImageIndex = newImageIndex;

                    while (parent.Parent != null)
                    {
                        parent = parent.Parent;

                        parent.ImageIndex = Math.Min(parent.ImageIndex, newImageIndex);
                        parent.SelectedImageIndex = Math.Min(parent.ImageIndex, newImageIndex);
                    }
                }
                // A higher index may raise a parent, so each ancestor recomputes over all its
                // children. Example: a parent at 2 has children at 2 and 4. When the first child
                // moves to 5, the parent becomes min(5, 4) = 4, and the root then recomputes from
                // its own children.
                if (newImageIndex > treeNode.ImageIndex)
                {
                    // Set the node to the new image
                    treeNode.ImageIndex = newImageIndex;
                    treeNode.SelectedImageIndex = newImageIndex;

                    while (parent.Parent != null)
                    {
                        // and each parent to be the lowest image, and set the parent to the new image
                        parent = parent.Parent;
                        // 999 is a seed above any image index, so the first child always replaces
                        // it.
                        imageIndex = 999;

                        foreach (var child in parent.Nodes)
                        {
                            imageIndex = Math.Min(((TreeNode)child).ImageIndex, imageIndex);
                        }

                        parent.ImageIndex = imageIndex;
                        parent.SelectedImageIndex = imageIndex;
                    }
                }
            }
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Yields every node depth first, each parent before its children, lazily through nested
        /// iterators.
        /// </summary>
        IEnumerable<TreeNode> Collect(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Collect(node.Nodes))
                    yield return child;
            }
        }

        /// <summary>
        /// Lists the menu items that ConstrainMenuItems enables only from USER up. It must run
        /// before ConstrainMenuItems, whose foreach would otherwise throw on a null list.
        /// </summary>
        void ToolStripInitialise()
        {
            _constrainMenuEnable = new List<ToolStripMenuItem> { 
                this.openFileToolStripMenuItem,
                this.saveAsFileToolStripMenuItem,
                this.sendConfigToolStripMenuItem,
                this.lockConfigToolStripMenuItem,
                this.eraseConfigToolStripMenuItem,
                this.logoutToolStripMenuItem,
                this.changePasswordToolStripMenuItem
            };
        }


        public void ConstrainMenuItems()
        {
            // Upgrade needs at least ENG, while each listed item needs at least USER.
            upgradeToolStripMenuItem.Enabled = (Pass.PasswordLevel >= Const.PasswordLevel.ENG);

            foreach (ToolStripMenuItem item in _constrainMenuEnable)
            {
                item.Enabled = Pass.PasswordLevel >= Const.PasswordLevel.USER;
            }
        }

        public void UpdateStatusLableMsg(string text)
        {
            toolStripStatusLabelMsg.Text = text;
        }
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The state is FileOpening during the dialog and always returns to Idle. A successful
            // load clears Detect.DetectRun and disables changes-only sending; only a later
            // successful full send enables it again.
            UpdataAppState(Const.AppState.FileOpening);
            if ( true == _configFile.FileOpenFile() )
            {
                Detect.DetectRun = false;
                changesOnlyToolStripMenuItem.Enabled = false;
            }
            UpdataAppState(Const.AppState.Idle);
            SetToolstripFileStatus();
        }

        private void saveFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save reports FileSaving and then Idle, then refreshes the title and the Save item
            // from the file name.
            UpdataAppState(Const.AppState.FileSaving);
            _configFile.FileSaveFile();
            UpdataAppState(Const.AppState.Idle);
            SetToolstripFileStatus();
        }

        private void saveAsFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdataAppState(Const.AppState.FileSaving);
            _configFile.FileSaveAsFile();
            UpdataAppState(Const.AppState.Idle);
            SetToolstripFileStatus();
        }
        /// <summary>
        /// Save is enabled only when a file name is known, so an unnamed configuration has to go
        /// through Save As first. The title shows the app name alone, or the app name and the file
        /// name joined by " - ".
        /// </summary>
        void SetToolstripFileStatus()
        {
            if (_configFile.CurrentFileName == string.Empty)
            {
                this.Text = string.Format("{0}", Const.AppName);
                saveFileToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.Text = String.Format("{0} - {1}",Const.AppName, _configFile.CurrentFileName);
                saveFileToolStripMenuItem.Enabled = true;
            }
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Log("UIConfigurator Application Exit");
            System.Environment.Exit(0);
        }

        private void detectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Detection runs only after a COM port is confirmed. Any exception is shown in a
            // message box rather than escaping the handler.
            try
            {
                if (IsAskComPortSelected() == false) return;

                Detect.DetectModules();
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Detect Error", string.Format("{0}", exc));
            }
        }

        private void lockConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in this order: no modules shows an error message, while an
                // unconfirmed COM port or any state other than Idle returns silently.
                if (AppState == Const.AppState.IdleNoModules)
                {
                    MessageBoxExclamation("Lock Config Error", "No modules have been detected");
                    return;
                }

                if (IsAskComPortSelected() == false) return;
                if (AppState != Const.AppState.Idle) return;

                Logger.Log("Lock Config");

                Register r;
                // There is one check box per node 0 to 15, indexed by node. Boxes for absent nodes
                // are disabled, and present ones start checked when their ConfigLock register
                // reads "1".
                CheckBox[] checkBoxes = new CheckBox[16];

                for (byte node = 0; node < 16; node++)
                {
                    CheckBox cb = new CheckBox();
                    checkBoxes[node] = cb;
                    cb.Enabled = Modules.modules.ContainsKey(node);
                    cb.Text = "Channel " + (node + 1);
                    if (Modules.modules.ContainsKey(node))
                    {
                        if (Modules.modules[node].GetRegister(BlockId.Config, RegisterId.ConfigLock, out r))
                        {
                            cb.Checked = (r.ToString() == "1");
                        }
                    }
                }

                if (RadioMessageBox.Show("Lock Configuration", checkBoxes) == System.Windows.Forms.DialogResult.OK)
                {
                    UpdataAppState(Const.AppState.Sending);

                    // Every detected module gets a write, checked or not. Convert.ToByte turns the
                    // box into 1 to lock or 0 to unlock; this one-byte payload goes to the
                    // ConfigLockWrite block, and that module's model is then resynced.
                    foreach (Module m in Modules.modules.Values)
                    {
                        byte[] data = new byte[1];
                        data[0] = Convert.ToByte(checkBoxes[m.Node].Checked);
                        TxQueue.Instance().AddLast(new CptRequestWrite(ModuleComponents.CptParmsRequest, m.Node, (byte)BlockId.ConfigLockWrite, data, 1));

                        SyncModelFromUnit(m);
                    }
                    UpdataAppState(Const.AppState.Idle);
                }
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Lock Config Error", string.Format("{0}", exc));
            }
        }

        private void eraseConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppState == Const.AppState.IdleNoModules)
                {
                    MessageBoxExclamation("Erase Config Error", "No modules have been detected");
                    return;
                }

                if (IsAskComPortSelected() == false) return;
                if (AppState != Const.AppState.Idle) return;

                Logger.Log("Erase Config");

                CheckBox[] checkBoxes = new CheckBox[16];

                for (byte node = 0; node < 16; node++)
                {
                    CheckBox cb = new CheckBox();
                    checkBoxes[node] = cb;
                    cb.Enabled = Modules.modules.ContainsKey(node);
                    cb.Text = "Channel " + (node + 1);
                }

                if (RadioMessageBox.Show("Erase Configuration", checkBoxes) == System.Windows.Forms.DialogResult.OK)
                {
                    UpdataAppState(Const.AppState.Sending);

                    // Unlike locking, only checked modules are sent an erase, with an empty
                    // payload and length 0. The view is reset afterwards whether or not any box
                    // was checked.
                    foreach (Module m in Modules.modules.Values)
                    {
                        if (checkBoxes[m.Node].Checked)
                        {
                            byte[] data = new byte[0];
                            TxQueue.Instance().AddLast(new CptRequestWrite(ModuleComponents.CptParmsRequest, m.Node, (byte)BlockId.ConfigErase, data, 0));
                            
                            SyncModelFromUnit(m);
                        }
                    }
                    ResetView();
                    UpdataAppState(Const.AppState.Idle);
                }
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Erase Config Error", string.Format("{0}", exc));
            }
        }

        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool newLevel = true;
                Const.PasswordLevel oldLevel = Pass.PasswordLevel;

                // The login dialog's result picks the level: OK, Yes and No set three distinct
                // levels, Abort logs failed attempts, and any other result leaves the level
                // unchanged.
                switch (PwLoginBox.Show(Pass.PasswordLevel))
                {

                    case System.Windows.Forms.DialogResult.OK:                // RALREVAN login
                        Pass.PasswordLevel = Const.PasswordLevel.RALREVAN;
                        break;
                    case System.Windows.Forms.DialogResult.Yes:               // Admin login
                        Pass.PasswordLevel = Const.PasswordLevel.ADMIN;
                        break;
                    case System.Windows.Forms.DialogResult.No:                // Eng login
                        Pass.PasswordLevel = Const.PasswordLevel.ENG;
                        break;
                    case System.Windows.Forms.DialogResult.Abort:
                        newLevel = false;
                        Logger.Log("Login - attempts failed with password set");
                        break;
                    default:
                        newLevel = false;
                        break;
                }

                // ResetView runs after any accepted login, even one that keeps the same level.
                if (newLevel)
                {
                    Logger.Log(String.Format("Login - Old/New level: {0}/{1}", oldLevel.ToString(), Pass.PasswordLevel.ToString()));
                    ResetView();
                }
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Login Error", string.Format("{0}", exc));
            }
        }

        private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Const.PasswordLevel oldLevel = Pass.PasswordLevel;
            // Logging out drops to USER when a password is set; with no password set it lands on
            // ADMIN.
            if (Pass.IsPasswordSet())
            {
                Pass.PasswordLevel = Const.PasswordLevel.USER;
            }
            else
            {
                Pass.PasswordLevel = Const.PasswordLevel.ADMIN;
            }
            Logger.Log(String.Format("Logout - Old/New level: {0}/{1}", oldLevel.ToString(), Pass.PasswordLevel.ToString()));
            ResetView();
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = PwChangeBox.Show(Pass.PasswordLevel);
                // The outcome is logged whatever the dialog returns; Abort also logs failed
                // attempts.
                Logger.Log(String.Format("Change Password - IsPasswordset: {0}, Current level: {1}", Pass.IsPasswordSet().ToString(), Pass.PasswordLevel.ToString()));
                if (dr == System.Windows.Forms.DialogResult.Abort)
                {
                    Logger.Log("Change Password - attempts failed with password set");
                }
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Change Password Error", string.Format("{0}", exc));
            }
        }

        private void changesOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.Log(String.Format("Send Config - changes only {0}", comPort));

                _sendConfig.Send(false);
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Send Config - changes Error", string.Format("{0}", exc));
            }
        }

        private void sendAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.Log(String.Format("Send Config - all {0}", comPort));

                // Only a successful full send enables the changes-only item, and opening a file
                // disables it again.
                if (_sendConfig.Send(true))
                {
                    changesOnlyToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Send Config - all Error", string.Format("{0}", exc));
            }
        }

        private void ComPortToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt every time the menu opens, so ports added since the last
                // opening appear.
                toolStripMenuItemCom.DropDownItems.Clear();
                var ports = SerialPort.GetPortNames();
                // COM ports are sorted by number, so COM10 comes after COM9. Other names, such as
                // Mono's /dev/tty... ports, follow them in name order.
                var portsFormatted = ports.OrderBy(port => int.TryParse(port.Replace("COM", string.Empty), out int number) ? number : int.MaxValue)
                                          .ThenBy(port => port);

                // With no ports a message is shown and the loop adds nothing, leaving the submenu
                // empty.
                if (ports.Length == 0)
                {
                    MessageBoxExclamation("Com Port Selection Error", "No Com Ports found");
                }

                foreach (string port in portsFormatted)
                {
                    ToolStripMenuItem toolStripMenuItemComX = new ToolStripMenuItem();
                    toolStripMenuItemComX.Name = port;
                    toolStripMenuItemComX.Size = new Size(180, 22);
                    toolStripMenuItemComX.Text = port;
                    toolStripMenuItemComX.Click += new EventHandler(ComxToolStripMenuItem_Click);
                    toolStripMenuItemCom.DropDownItems.Add(toolStripMenuItemComX);

                    // The item matching the current comPort is shown checked.
                    if (comPort == port)
                    {
                        toolStripMenuItemComX.Checked = true;
                        toolStripMenuItemComX.CheckState = CheckState.Checked;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Com Port Selection Error", string.Format("{0}", exc));
            }
        }

        private void ComxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // sender is a port item created when the menu opened, and its text is the port
                // name.
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                menuItem.Checked = true;
                comPort = menuItem.Text;

                // The scan timer is stopped, then the transmit queue is shut down and
                // reinitialised on the chosen port with the same parameters and handlers. The
                // timer is not restarted here.
                _txScanTimer.Stop();
                TxQueue.Instance().Shutdown();
                TxQueue.Instance().Initialise(comPort, ModuleComponents.CommsParms, TxHandler.TimeoutHandler, RxHandler.DataHandler);
            }
            catch (Exception exc)
            {
                MessageBoxExclamation("Com Port Selected error", string.Format("{0}", exc));
            }
        }

    }
}
