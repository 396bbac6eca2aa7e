/*
 * Drives Form1's firmware upgrade against a Backplane and checks the rules beneath it. Image
 * builds page-sized test images with a pattern, a version and a CRC in the last page. WriteHex
 * turns them into Intel HEX files of 16-byte data records and an end record, and NewFolder gives
 * each test its own folder, so a folder scan sees only that test's files. Operation tests click a
 * button on the upgrade tab and answer the dialogs that follow, in order, through Ui.WithDialogs.
 * Rule tests call HRecord, NvmMemory and Upgrade directly on a form from Ui.Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using UIConfigurator.View.Tab;
using Xunit;

namespace UIConfigurator.Tests
{
    /// <summary>
    /// The firmware upgrade operations, run through Form1 against the stand-in's bootloader, and the
    /// rules they rest on (Intel HEX pages, image checks, CRC, order, timeouts).
    /// </summary>
    public class UpgradeTests
    {
        // ---- test data: small Intel HEX images -------------------------------------------------

        private static readonly string Folders = Path.Combine(Path.GetTempPath(), "uic-upgrade");

        static UpgradeTests()
        {
            // The folders of the last run go, so runs leave at most one set behind.
            if (Directory.Exists(Folders))
            {
                // Removes the whole tree with its files; the static constructor runs once, before
                // the first test of the class.
                Directory.Delete(Folders, true);
            }
        }

        private static string NewFolder()
        {
            // "N" gives 32 hex digits without dashes; a fresh folder per call keeps one test's
            // files out of another test's folder scan.
            string dir = Path.Combine(Folders, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Computes the Modbus CRC-16 bit by bit, reflected polynomial 0xA001 starting from 0xFFFF,
        /// without calling Utils, so CalculateImageCrc and the image checks are compared against a
        /// separate computation.
        /// </summary>
        private static ushort Crc(IEnumerable<byte> bytes)
        {
            int crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return (ushort)crc;
        }

        private static string Record(int type, int address, params byte[] data)
        {
            // Intel HEX layout: length, 16-bit address high byte first, type, data, then checksum.
            // Only the low 16 bits of address are kept, so higher addresses need type 2 or 4
            // records.
            var bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            bytes.AddRange(data);
            // The checksum is the byte that makes all record bytes sum to zero modulo 256.
            // Record(1, 0) sums to 1, so it gets 0xFF and reads ":00000001FF".
            bytes.Add((byte)(-bytes.Sum(b => b)));
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// An image of pages from 0x2000 whose last page holds pattern (56), version (60) and,
        /// with pattern 0xAAAA, the CRC of everything before it (62).
        /// </summary>
        private static byte[] Image(ushort version, int pages = 2, ushort pattern = 0xAAAA, int crcDelta = 0)
        {
            // Each byte is its offset times 7, cut to a byte, so offset 37 gives 259 and stores 3.
            byte[] image = Enumerable.Range(0, pages * 64).Select(i => (byte)(i * 7)).ToArray();
            // Offset of the last 64-byte page: 64 for two pages, 128 for three.
            int last = (pages - 1) * 64;
            // BitConverter writes in the machine's byte order. The pattern fills offsets 56-57 and
            // the version 60-61, while bytes 58-59 keep their data.
            BitConverter.GetBytes(pattern).CopyTo(image, last + 56);
            BitConverter.GetBytes(version).CopyTo(image, last + 60);
            // The CRC covers every byte before offset last+62, pattern and version included.
            // crcDelta 1 leaves the stored value one too high, and the ushort cast wraps 0xFFFF+1
            // to 0.
            BitConverter.GetBytes((ushort)(Crc(image.Take(last + 62)) + crcDelta)).CopyTo(image, last + 62);
            return image;
        }

        private static string WriteHex(string dir, string name, byte[] image, int start = 0x2000)
        {
            var lines = new List<string>();
            // One type-0 record for each 16 bytes, at start plus the offset; a 128-byte image
            // gives 8 records. Passing start 0x2040 shifts the whole image one page up.
            for (int i = 0; i < image.Length; i += 16)
                lines.Add(Record(0, start + i, image.Skip(i).Take(16).ToArray()));
            lines.Add(Record(1, 0));
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllLines(path, lines);
            return path;
        }

        // ---- helpers through the form ------------------------------------------------------------

        private static void ShowUpgradeTab(Form1 form)
        {
            TreeView tree = Ui.Field<TreeView>(form, "treeView1");
            // The first tree node is selected before the Upgrade menu item is clicked; the upgrade
            // tab is then asserted among the pages and shown.
            tree.SelectedNode = tree.Nodes[0];
            Ui.Field<ToolStripMenuItem>(form, "upgradeToolStripMenuItem").PerformClick();
            TabControl tabs = Ui.Field<TabControl>(form, "tabControl");
            Assert.Contains(Ui.Field<TabPage>(form, "tabPageUpgrade"), tabs.TabPages.Cast<TabPage>());
            tabs.SelectedTab = Ui.Field<TabPage>(form, "tabPageUpgrade");
        }

        private static void Click(Form1 form, string button, params Func<Form, bool>[] answers)
        {
            // Ui.WithDialogs gives the answers in turn while the click runs, then waits until all
            // of them are used, so an expected dialog that never appears fails on the timeout.
            Ui.WithDialogs(() =>
            {
                Ui.Field<Button>(form, button).PerformClick();
                // The run counts as finished only when Upgrade is Idle and the form has left
                // Upgrading, waiting up to two minutes for that.
                Ui.Pump(() => form.Upgrade.State == Upgrade.UpgradeState.Idle && form.AppState != Const.AppState.Upgrading, 120000);
            }, answers);
        }

        /// <summary>
        /// Answers Mono's file dialog by typing the path and pressing Open.
        /// </summary>
        private static Func<Form, bool> OpenFile(string path)
        {
            // Of the controls whose type is exactly ComboBox, not a subclass, the second gets the
            // path before Open is clicked.
            return Ui.Click("Open", dialog => Ui.All(dialog).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = path);
        }

        private static List<string> StatusMessages(Form1 form)
        {
            var messages = new List<string>();
            ToolStripStatusLabel msg = Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelMsg");
            // The handler stays on the label for the form's lifetime, so the list keeps filling
            // during later clicks. Only texts set after this call are recorded.
            msg.TextChanged += (s, e) => messages.Add(msg.Text);
            return messages;
        }

        private static string Text(Form1 form, string box) => Ui.Field<TextBox>(form, box).Text;

        // ---- operations --------------------------------------------------------------------------

        [Fact]
        public void UpgradeAutoRecoversAndUpgradesEveryProcessorInOrder()
        {
            string dir = NewFolder();
            // One file for each processor kind, all at version 0x0102, which the form shows as
            // v01.02; the Haz image is one page longer than the others.
            WriteHex(dir, "SUI_safe_v01.02.hex", Image(0x0102));
            WriteHex(dir, "SUI_haz_v01.02.hex", Image(0x0102, 3));
            WriteHex(dir, "SUI_acm_v01.02.hex", Image(0x0102));
            // With "--boot" "2", module 2 is missing from Modules after detection. The run then
            // reports one module recovered and a boot detect on Safe Ch 3.
            using (new Backplane("0:DI", "1:AI", "2:DO", "--boot", "2"))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.ENG))
            {
                Assert.False(Modules.modules.ContainsKey(2));
                ShowUpgradeTab(form);
                // Set after the tab is shown and before the click, so the auto upgrade scans this
                // test's folder.
                Properties.Settings.Default.UpgradeFolder = dir;
                List<string> messages = StatusMessages(form);
                string confirm = null, done = null;
                // Three dialogs in order: an OK press, the confirmation with the processor count,
                // and the completion message.
                Click(form, "button_UpgradeAuto", Ui.Click("OK"), Ui.Message(t => confirm = t), Ui.Message(t => done = t));

                // Ten processors: four DMx groups plus Safe and Haz on each of three channels.
                Assert.Contains("10 processors(s) require Upgrade", confirm);
                Assert.Contains("Firmware Upgrade complete.\n10 processor(s) have been upgraded.", done);
                Assert.Contains("1 Module(s) have been recovered", done);
                Assert.Contains("Boot Detect Channel: Safe Ch 3", messages);
                // Substring(19, ...) drops "Upgrading Channel: ", which is 19 characters, and cuts
                // before " to version", leaving the channel name. DMx groups come first, then Safe
                // before Haz, channel by channel.
                Assert.Equal(new[] { "DMx Ch 1-4", "DMx Ch 5-8", "DMx Ch 9-12", "DMx Ch 13-16", "Safe Ch 1", "Haz Ch 1", "Safe Ch 2", "Haz Ch 2", "Safe Ch 3", "Haz Ch 3" },
                    messages.Where(m => m.StartsWith("Upgrading Channel: ")).Select(m => m.Substring(19, m.IndexOf(" to version") - 19)));
                Assert.Equal("v01.02", Text(form, "textBoxUpgradeVersion"));
                Assert.Equal("v01.02", form.Upgrade.GetModuleIdent(33).Version.ToString());
                Assert.Equal("v01.02", form.Upgrade.GetModuleIdent(130).Version.ToString());
            }
        }

        [Fact]
        public void UpgradeAutoRefusesEmptyDoubledAndInvalidFolders()
        {
            // Sixteen DI modules, named "0:DI" to "15:DI".
            using (new Backplane(Enumerable.Range(0, 16).Select(n => n + ":DI").ToArray()))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.ENG))
            {
                ShowUpgradeTab(form);
                var seen = new List<string>();
                // Three folders: one empty, one with two acm files, and one with a file named
                // without a version. Each gets its own click, and each refusal's message lands in
                // seen in that order.
                foreach (string[] files in new[] { new string[0], new[] { "SUI_acm_v01.02.hex", "SUI_acm_v01.03.hex" }, new[] { "SUI_safe.hex" } })
                {
                    string dir = NewFolder();
                    foreach (string file in files)
                        WriteHex(dir, file, Image(0x0102));
                    Properties.Settings.Default.UpgradeFolder = dir;
                    Click(form, "button_UpgradeAuto", Ui.Click("OK"), Ui.Message(seen.Add));
                }
                Assert.Contains("No upgrade files found in folder", seen[0]);
                Assert.Contains("Too many SUI_acm*.hex upgrade files in folder: 2", seen[1]);
                // A name without a version is refused here, although LoadNvmMemory alone accepts
                // SUI_safe.hex, as CheckNvmMemoryRefusesEachBadImage shows.
                Assert.Contains("Invalid file found", seen[2]);
                // Module 0 still reports v01.00 after all three refusals.
                Assert.Equal("v01.00", form.Upgrade.GetModuleIdent(0).Version.ToString());
            }
        }

        [Fact]
        public void UpgradeManualChecksTheFileAndUpgradesTheChosenProcessorWithVerify()
        {
            string dir = NewFolder();
            string safe = WriteHex(dir, "SUI_safe_v01.02.hex", Image(0x0102));
            string haz = WriteHex(dir, "SUI_haz_v01.03.hex", Image(0x0103, 4));
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.RALREVAN))
            {
                ShowUpgradeTab(form);
                // At this password level the manual upgrade group is visible.
                Assert.True(Ui.Field<GroupBox>(form, "groupBox_ManualUpgrade").Visible);
                Ui.Field<RadioButton>(form, "radioButtonUpgradeFirmwardHaz").Checked = true;
                // Haz on channel 2 selects node 33. Its boot version reads N/A before the upgrade
                // and v01.01 after it.
                Ui.Field<NumericUpDown>(form, "numericUpDownUpgradeChannel").Value = 2;
                Assert.Equal("33", Text(form, "textBoxUpgradeNode"));
                Assert.Equal("v01.00", Text(form, "textBoxUpgradeVersion"));
                Assert.Equal("N/A", Text(form, "textBoxUpgradeBootVersion"));
                Ui.Field<CheckBox>(form, "checkBox_UpgradeManualVerify").Checked = true;

                string refused = null, done = null;
                // A Safe image is refused while Haz is chosen, and only that message dialog
                // follows.
                Click(form, "button_UpgradeManualUpgrade", OpenFile(safe), Ui.Message(t => refused = t));
                Assert.Contains("Invalid file selected", refused);
                // Subscribed after the refused attempt, so only the second run's status texts are
                // kept.
                List<string> messages = StatusMessages(form);
                Click(form, "button_UpgradeManualUpgrade", OpenFile(haz), Ui.Message(t => done = t));

                Assert.Contains("1 processor(s) have been upgraded", done);
                Assert.Contains("Upgrading Channel: Haz Ch 2 to version v01.03", messages);
                Assert.Equal("v01.03", Text(form, "textBoxUpgradeVersion"));
                Assert.Equal("v01.01", Text(form, "textBoxUpgradeBootVersion"));
                // Node 1 keeps v01.00; only the chosen processor reports the new version.
                Assert.Equal("v01.00", form.Upgrade.GetModuleIdent(1).Version.ToString());
            }
        }

        [Fact]
        public void DetectBootShowsTheBootIdents()
        {
            using (new Backplane("0:DI"))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.RALREVAN))
            {
                ShowUpgradeTab(form);
                Click(form, "button_UpgradeManualDetectBoot");

                // One DI module yields six boot nodes, the same count the bootloader upgrade
                // reports.
                Assert.Equal(new byte[] { 0, 32, 128, 129, 130, 131 }, form.Upgrade.BootNodesIdent.Keys.OrderBy(k => k));
                Assert.Equal("v01.01", Text(form, "textBoxUpgradeBootVersion"));
                Assert.Equal("2", Text(form, "textBoxUpgradeBootModuleId"));
                // Switching to Acm shows node 128 and changes the boot module id from 2 to 1.
                Ui.Field<RadioButton>(form, "radioButtonUpgradeFirmwardAcm").Checked = true;
                Assert.Equal("128", Text(form, "textBoxUpgradeNode"));
                Assert.Equal("1", Text(form, "textBoxUpgradeBootModuleId"));
            }
        }

        [Fact]
        public void UpgradeBootWritesTheBootloaderToEveryProcessor()
        {
            string dir = NewFolder();
            // The bootloader image uses pattern 0xFFFF rather than 0xAAAA.
            string boot = WriteHex(dir, "SUI_boot_upgrader_boot_v01.02.hex", Image(0x0102, 2, 0xFFFF));
            using (new Backplane("0:DI"))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.RALREVAN))
            {
                ShowUpgradeTab(form);
                string confirm = null, done = null;
                Click(form, "button_UpgradeManualUpgradeBoot", OpenFile(boot), Ui.Message(t => confirm = t), Ui.Message(t => done = t));

                Assert.Contains("Bootloader for 6 processors will be upgraded", confirm);
                Assert.Contains("6 processor(s) have been upgraded", done);
                // Four of the six nodes are read back, each reporting v01.02.
                Assert.All(new byte[] { 0, 32, 128, 131 }, node => Assert.Equal("v01.02", form.Upgrade.GetBootIdent(node).Version.ToString()));
                Assert.Equal("v01.02", Text(form, "textBoxUpgradeBootVersion"));
            }
        }

        // ---- rules -------------------------------------------------------------------------------

        [Fact]
        public void HRecordChecksRecordsFollowsExtendedAddressesAndSplitsPages()
        {
            string dir = NewFolder();
            var reader = new HRecord();
            var memory = new NvmMemory();
            string bad = Path.Combine(dir, "bad.hex");
            string line = Record(0, 0x2000, 1, 2, 3);
            // The checksum is replaced by 00. The correct one is 0xD7, since 3+0x20+0+0+1+2+3 is
            // 41 and 256-41 is 215, so the record no longer sums to zero and ReadFile returns 253.
            System.IO.File.WriteAllLines(bad, new[] { line.Substring(0, line.Length - 2) + "00", Record(1, 0) });
            Assert.Equal(253, reader.ReadFile(bad, memory));

            string path = Path.Combine(dir, "SUI_x_v02.0A.hex");
            System.IO.File.WriteAllLines(path, new[]
            {
                Record(0, 0x2038, Enumerable.Range(1, 16).Select(i => (byte)i).ToArray()),   // crosses 0x2040
                Record(4, 0, 0x00, 0x01),                                                   // linear base 0x10000
                Record(0, 0x0004, 0xAB),
                Record(2, 0, 0x20, 0x00),                                                   // segment base 0x20000
                Record(0, 0x0080, 0xCD),
                Record(1, 0)
            });
            // ReadFile returns 0 here; the same NvmMemory is reused after the failed read.
            Assert.Equal(0, reader.ReadFile(path, memory));
            // Pages are keyed by their 64-byte-aligned start. 0x2038 splits into 0x2000 and
            // 0x2040. Type 4 with 00 01 sets the base to 0x10000, so offset 4 lands in page
            // 0x10000. Type 2 with 0x2000 times 16 gives 0x20000, so 0x80 lands at 0x20080.
            Assert.Equal(new uint[] { 0x2000, 0x2040, 0x10000, 0x20080 }, memory.NvmPages.Keys);
            // Bytes 1-8 fill offsets 56-63 of the first page and bytes 9-16 fill offsets 0-7 of
            // the next; every unwritten byte stays 0xFF.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, memory.NvmPages[0x2000].Data.Skip(56));
            Assert.Equal(0xFF, memory.NvmPages[0x2000].Data[55]);
            Assert.Equal(new byte[] { 9, 10, 11, 12, 13, 14, 15, 16, 0xFF }, memory.NvmPages[0x2040].Data.Take(9));
            Assert.Equal(0xAB, memory.NvmPages[0x10000].Data[4]);
            Assert.Equal(0xCD, memory.NvmPages[0x20080].Data[0]);
            Assert.Equal(0x2000u, memory.FirstPageAddress);
            Assert.Equal(0x20080u, memory.LastPageAddress);
            // The name's v02.0A becomes 0x020A, with the major number in the high byte.
            Assert.Equal(0x020A, memory.FileNameVersion);
        }

        [Fact]
        public void CheckNvmMemoryRefusesEachBadImage()
        {
            string dir = NewFolder();
            using (Form1 form = Ui.Start())
            {
                Upgrade upgrade = form.Upgrade;
                // Returns the last word of an ArgumentException message, which is the code of the
                // failed check, or null when the file loads.
                Func<string, string> error = path =>
                {
                    try { upgrade.LoadNvmMemory(path); return null; }
                    catch (ArgumentException e) { return e.Message.Substring(e.Message.LastIndexOf(' ') + 1); }
                };
                string bad = WriteHex(dir, "SUI_safe_v01.02_c.hex", Image(0x0102));
                string[] lines = System.IO.File.ReadAllLines(bad);
                // Breaking the first record's checksum gives code 1.
                lines[0] = lines[0].Substring(0, lines[0].Length - 2) + "00";
                System.IO.File.WriteAllLines(bad, lines);
                Assert.Equal("1", error(bad));
                // One page gives 2, an image starting at 0x2040 gives 3, and a stored CRC one too
                // high gives 4. A name saying v01.03 over a v01.02 image gives 5, and pattern
                // 0x1234 gives 6.
                Assert.Equal("2", error(WriteHex(dir, "SUI_safe_v01.02_p.hex", Image(0x0102, 1))));
                Assert.Equal("3", error(WriteHex(dir, "SUI_safe_v01.02_a.hex", Image(0x0102), 0x2040)));
                Assert.Equal("4", error(WriteHex(dir, "SUI_safe_v01.02_r.hex", Image(0x0102, 2, 0xAAAA, 1))));
                Assert.Equal("5", error(WriteHex(dir, "SUI_safe_v01.03.hex", Image(0x0102))));
                Assert.Equal("6", error(WriteHex(dir, "SUI_safe_v01.02_d.hex", Image(0x0102, 2, 0x1234))));
                // Pattern 0x5555 loads despite its wrong CRC, and a name with no version loads an
                // image of any version.
                Assert.Null(error(WriteHex(dir, "SUI_safe_v01.02_n.hex", Image(0x0102, 2, 0x5555, 1))));
                Assert.Null(error(WriteHex(dir, "SUI_safe.hex", Image(0x0109))));
                string boot = WriteHex(dir, "SUI_boot_upgrader_boot_v01.02.hex", Image(0x0102, 2, 0x1234));
                // With the second argument false, a boot image with pattern 0x1234 loads without
                // an exception.
                upgrade.LoadNvmMemory(boot, false);
            }
        }

        [Fact]
        public void CalculateImageCrcFillsGapsWithErasedBytesAndStopsBeforeTheStoredCrc()
        {
            // A started form is needed because Upgrade is reached through it.
            using (Form1 form = Ui.Start())
            {
                var memory = new NvmMemory();
                var first = new NvmPage(0x2000);
                var last = new NvmPage(0x2080);
                for (int i = 0; i < 64; i++)
                {
                    first.Data[i] = (byte)i;
                    last.Data[i] = (byte)(200 - i);
                }
                memory.AddPage(first);
                memory.AddPage(last);
                memory.FirstPageAddress = 0x2000;
                memory.LastPageAddress = 0x2080;
                // Page 0x2040 is absent, so 64 bytes of 0xFF take its place. The last page counts
                // only its first 62 bytes, leaving out the stored CRC at 62-63.
                ushort expected = Crc(first.Data.Concat(Enumerable.Repeat((byte)0xFF, 64)).Concat(last.Data.Take(62)));
                Assert.Equal(expected, form.Upgrade.CalculateImageCrc(memory));
            }
        }

        [Fact]
        public void SortUpgradeModulesPutsDmxFirstThenSafeBeforeHazAndDropsOthers()
        {
            using (Form1 form = Ui.Start())
            {
                Upgrade upgrade = form.Upgrade;
                var memory = new NvmMemory();
                memory.AddPage(new NvmPage(0x2000));
                foreach (byte node in new byte[] { 33, 1, 129, 0, 200, 128, 32, 15 })
                    upgrade.AddModule(node, memory, new FwVersion(1), false);
                upgrade.SortUpgradeModules();
                // Trace: from 33, 1, 129, 0, 200, 128, 32, 15 the sort gives 128 and 129 first,
                // then 0 and 32, then 1 and 33, then 15; node 200 is dropped.
                Assert.Equal(new byte[] { 128, 129, 0, 32, 1, 33, 15 }, upgrade.UpgradeModules.Select(m => m.Node));
                // Reset empties the Upgrade before the form is disposed.
                upgrade.Reset();
            }
        }

        [Fact]
        public void TimeoutsEndTheUpgradeAtTheLimitAndExitWaitsForItsLastRetry()
        {
            using (Form1 form = Ui.Start())
            {
                Upgrade upgrade = form.Upgrade;
                var memory = new NvmMemory();
                memory.AddPage(new NvmPage(0x2000));
                CptParms parms = form.ModuleComponents.CptParmsRequest;

                // Exit: a failure before the last retry is waited out; the last one moves on.
                upgrade.AddModule(0, memory, new FwVersion(0x0102), false, false);
                upgrade.Start();
                // State is set to BootExiting through reflection, as if the run had reached its
                // exit step.
                typeof(Upgrade).GetProperty("State").SetValue(upgrade, Upgrade.UpgradeState.BootExiting);
                var exit = new CptRequestWrite(parms, 0, (byte)BlockId.BootExit, new byte[4], 4) { RxRetryCount = 1 };
                // With RxRetryCount 1 the failure is waited out, and the state stays BootExiting.
                upgrade.RxTimeoutHandler(exit, new CptResponse());
                Assert.Equal(Upgrade.UpgradeState.BootExiting, upgrade.State);
                string done = null;
                // At RxRetryLimit - 1, the last retry, the exit is treated as done: the completion
                // message shows and the state returns to Idle.
                exit.RxRetryCount = (ushort)(parms.RxRetryLimit - 1);
                Ui.WithDialogs(() => upgrade.RxTimeoutHandler(exit, new CptResponse()), Ui.Message(t => done = t));
                Assert.Contains("Firmware Upgrade complete", done);
                Assert.Equal(Upgrade.UpgradeState.Idle, upgrade.State);

                // Any request given up while upgrading ends the upgrade with its message.
                var seen = new List<string>();
                foreach (bool tx in new[] { true, false })
                {
                    upgrade.AddModule(33, memory, new FwVersion(0x0102), false);
                    upgrade.Start();
                    // Both retry counts are already at their limits, so each handler gives the
                    // request up.
                    var read = new CptRequestRead(parms, 33, (byte)BlockId.BootReadIdent, 3) { TxRetryCount = (ushort)parms.TxRetryLimit, RxRetryCount = (ushort)parms.RxRetryLimit };
                    Ui.WithDialogs(() =>
                    {
                        if (tx) upgrade.TxTimeoutHandler(read);
                        else upgrade.RxTimeoutHandler(read, new CptResponse());
                    }, Ui.Message(seen.Add));
                    // Either timeout ends the run, leaving Idle and no modules. The message names
                    // operation 100 and the channel of node 33.
                    Assert.Equal(Upgrade.UpgradeState.Idle, upgrade.State);
                    Assert.Empty(upgrade.UpgradeModules);
                }
                Assert.Contains("TX Timeout No Response Operation: 100 Channel: Haz Ch 2", seen[0]);
                Assert.Contains("RX Timeout No Response Operation: 100 Channel: Haz Ch 2", seen[1]);
            }
        }
    }
}
