using Microsoft.Win32;

namespace UIConfigurator.Misc
{
    public static class RegistryTools
    {
        /// <summary>
        /// The installed Excel's version, e.g. "16" from "Excel.Application.16"; null without Excel.
        /// </summary>
        public static string GetExcelVersion()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"Excel.Application\CurVer"))
            {
                string curVer = key?.GetValue(null) as string;
                return curVer?.Replace("Excel.Application.", string.Empty);
            }
        }
    }
}
