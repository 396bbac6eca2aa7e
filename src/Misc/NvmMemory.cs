using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace UIConfigurator.Misc
{
    /// <summary>
    /// The pages of a firmware image, keyed by address in the order they were read.
    /// </summary>
    public class NvmMemory
    {
        public Dictionary<uint, NvmPage> NvmPages { get; } = new Dictionary<uint, NvmPage>();

        public ushort FileNameVersion { get; private set; }

        public uint FirstPageAddress { get; set; }

        public uint LastPageAddress { get; set; }

        public void AddPage(NvmPage page)
        {
            NvmPages[page.Address] = page;
        }

        /// <summary>
        /// The version the file name carries as "vMM.mm" in hex, like FwVersion prints it; 0 without.
        /// </summary>
        public void SetFileDetails(string fileNamePath)
        {
            Match match = Regex.Match(Path.GetFileNameWithoutExtension(fileNamePath), @"v([0-9A-Fa-f]{2})\.([0-9A-Fa-f]{2})");
            FileNameVersion = match.Success
                ? (ushort)(System.Convert.ToByte(match.Groups[1].Value, 16) * 256 + System.Convert.ToByte(match.Groups[2].Value, 16))
                : (ushort)0;
        }
    }

    /// <summary>
    /// 64 bytes of memory at a page aligned address; unwritten bytes keep the erased value 0xFF.
    /// </summary>
    public class NvmPage
    {
        public uint Address { get; set; }

        public byte[] Data { get; } = new byte[64];

        public NvmPage(uint address)
        {
            Address = address;
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = 0xFF;
            }
        }
    }

    /// <summary>
    /// A firmware version: major in the high byte, minor in the low byte.
    /// </summary>
    public class FwVersion
    {
        public ushort Value { get; private set; }

        public FwVersion(ushort value)
        {
            Value = value;
        }

        public static bool operator >(FwVersion a, FwVersion b) => a.Value > b.Value;

        public static bool operator <(FwVersion a, FwVersion b) => a.Value < b.Value;

        public override string ToString() => string.Format("v{0:X2}.{1:X2}", Value / 256, Value & 0xff);
    }
}
