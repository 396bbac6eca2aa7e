using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using UIConfigurator.Model;

namespace UIConfigurator.Misc
{
    public static class Util
    {
        /// <summary>
        /// One image per Const.ModuleState, indexed by its value.
        /// </summary>
        public static Image[] moduleStateImgs = new Image[0];

        /// <summary>
        /// "IdleNoModules" gives "Idle No Modules".
        /// </summary>
        public static string SplitCamelCase(this string text)
        {
            return Regex.Replace(text, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        /// <summary>
        /// Blank placeholders until the state art is supplied.
        /// </summary>
        public static void LoadModuleStateImages()
        {
            moduleStateImgs = Enum.GetValues(typeof(Const.ModuleState)).Cast<Const.ModuleState>()
                .Select(state => (Image)new Bitmap(16, 16)).ToArray();
        }

        public static SizeF GetWindowsScaling()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f);
            }
        }

        /// <summary>
        /// The most severe state whose status bits are set; Normal when none are.
        /// </summary>
        public static Const.ModuleState DecodeModuleStatus(string status)
        {
            uint bits = Convert.ToUInt32(status);
            if ((bits & (uint)(ModuleStatus.Fault | ModuleStatus.NoHazProcComms | ModuleStatus.UncalibratedSafe | ModuleStatus.UncalibratedHaz | ModuleStatus.NoBootSafe | ModuleStatus.NoBootHaz)) != 0)
            {
                return Const.ModuleState.Fault;
            }
            if ((bits & (uint)(ModuleStatus.ConfigMissmatch | ModuleStatus.ConfigRejected)) != 0)
            {
                return Const.ModuleState.ConfigFault;
            }
            if ((bits & (uint)ModuleStatus.Unconfigured) != 0)
            {
                return Const.ModuleState.Unconfigured;
            }
            if ((bits & (uint)(ModuleStatus.LFDopen | ModuleStatus.LFDshort | ModuleStatus.EarlyBurnout)) != 0)
            {
                return Const.ModuleState.LineFault;
            }
            if ((bits & (uint)(ModuleStatus.TripHigh | ModuleStatus.TripLow)) != 0)
            {
                return Const.ModuleState.Trip;
            }
            return Const.ModuleState.Normal;
        }

        /// <summary>
        /// Sets the module's status registers here only, telling their observers; nothing is sent.
        /// </summary>
        public static void SyncModuleStatus(Module module, string status)
        {
            module.GetRegister(BlockId.Data, RegisterId.ModuleStatus)?.UpdateFromString(status, true, true);
            module.GetRegister(BlockId.StatusLong, RegisterId.ModuleStatus)?.UpdateFromString(status, true, true);
        }

        /// <summary>
        /// A constraint is selected when its Tag (and TagAnd) is among the current choices, and
        /// excludes when its Tagx or TagxOr is. Exclude wins, then the first Include.
        /// </summary>
        public static Const.ConstraintResult FindConstraint(Dictionary<RegisterId, string> configConstraints, List<Constraint> constraints, out Constraint constraint)
        {
            constraint = constraints.Find(c => configConstraints.ContainsValue(c.Tagx) || configConstraints.ContainsValue(c.TagxOr));
            if (constraint != null)
            {
                return Const.ConstraintResult.Exclude;
            }
            constraint = constraints.Find(c => configConstraints.ContainsValue(c.Tag) && (c.TagAnd == null || configConstraints.ContainsValue(c.TagAnd)));
            if (constraint != null)
            {
                return Const.ConstraintResult.Include;
            }
            return constraints.Count == 0 ? Const.ConstraintResult.NoConstraints : Const.ConstraintResult.NoMatch;
        }

        /// <summary>
        /// The module type names a base takes, as shown in the ModuleType combo box.
        /// </summary>
        public static object[] GetModuleTypesFromBase(string baseType)
        {
            switch (baseType)
            {
                case "digital":
                    return new object[] { "unconfig", "DI", "DO" };
                case "analog":
                    return new object[] { "unconfig", "AI", "AO", "THC", "RTD", "POT", "MV", "RES" };
                default:
                    return new object[] { "unconfig", "DI", "DO", "AI", "AO", "THC", "RTD", "POT", "MV", "RES" };
            }
        }

        public static ModuleType MapModuleNameToModuleType(string name)
        {
            return (ModuleType)Enum.Parse(typeof(ModuleType), name, true);
        }

        public static void SetLimitNumericUpDown(NumericUpDown numericUpDown, decimal value)
        {
            numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, value));
        }

        /// <summary>
        /// The backplane tag is one for the unit, so every module holds the same.
        /// </summary>
        public static void SetBackplaneTag(string tag)
        {
            foreach (Module module in Modules.modules.Values)
            {
                module.GetRegister(BlockId.BackplaneTag, RegisterId.Tag)?.UpdateFromString(tag, true, false);
            }
        }

        public static Module GetAcmFromModuleNode(byte node)
        {
            Acms.acms.TryGetValue((byte)((int)Const.AcmNodes.DMx1 + node / 4), out Module acm);
            return acm;
        }

        public static void SleepWaitCursor(double seconds)
        {
            Cursor.Current = Cursors.WaitCursor;
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            Cursor.Current = Cursors.Default;
        }
    }
}
