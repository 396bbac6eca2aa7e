using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace UIConfigurator.Misc
{
    /// <summary>
    /// Application wide names, states, colours and limits.
    /// </summary>
    public static class Const
    {
        public enum AppState
        {
            Initialising,
            Idle,
            IdleNoModules,
            Detecting,
            DetectingInfo,
            ScanningOverview,
            ScanningDetail,
            ScanningEngineer,
            ScanningAcm,
            Sending,
            Upgrading,
            FileOpening,
            FileSaving,
            Error,
            Failed
        }

        /// <summary>
        /// Ordered by rights; code compares levels with &lt; and &gt;=.
        /// </summary>
        public enum PasswordLevel
        {
            USER,
            ENG,
            ADMIN,
            RALREVAN
        }

        public enum ConfigUpdateType
        {
            ValueUnchanged,
            ValueDefault,
            ValueRegister
        }

        /// <summary>
        /// NoConstraints: the list was empty, so nothing limits the register.
        /// </summary>
        public enum ConstraintResult
        {
            NoConstraints,
            Include,
            Exclude,
            NoMatch
        }

        /// <summary>
        /// The DMx (ACM) modules, each serving four channels.
        /// </summary>
        public enum AcmNodes : byte
        {
            DMx1 = 128,
            DMx2,
            DMx3,
            DMx4
        }

        public enum UpgradeFileError
        {
            Checksum = 1,
            PageCount,
            FirstPageAddress,
            ImageCrcFail,
            ImageVersion,
            DebugPattern
        }

        /// <summary>
        /// Image index and shown text of a module, most severe first.
        /// </summary>
        public enum ModuleState
        {
            Fault,
            ConfigFault,
            Unconfigured,
            LineFault,
            Trip,
            Normal
        }

        public const string AppName = "UIConfigurator";
        public const string FileSaveNameDefault = "UIConfiguration.csv";
        public const string upgradeDialogFolderText = "Select the folder holding the upgrade files";
        public const string upgradeDialogFileText = "Select the upgrade file";

        public const int PasswordAttemptsMax = 3;
        public const int PasswordLogoutDefault = 0;

        /// <summary>
        /// Shown text and logout time in ms; 0 never logs out.
        /// </summary>
        public static readonly Dictionary<string, int> LogoutTimeouts = new Dictionary<string, int>
        {
            { "Never", 0 },
            { "1 minute", 60000 },
            { "5 minutes", 300000 },
            { "15 minutes", 900000 },
            { "60 minutes", 3600000 }
        };

        public static readonly TimeSpan upradePageTimeVerify = TimeSpan.FromMilliseconds(60);
        public static readonly TimeSpan upradePageTimeNoVerify = TimeSpan.FromMilliseconds(30);

        public static readonly Color ActiveColour = Color.LightGreen;
        public static readonly Color PairedIndicatorColour = Color.SteelBlue;
        public static readonly Color InvalidColour = Color.Red;

        public static string AppVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string AssemblyTitle => $"{AppName} v{AppVersion}";

        public static string AppLocationPath => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    }
}
