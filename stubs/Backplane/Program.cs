// Stand-in for the backplane of I/O modules on the serial line (a device), for runs and tests.
// It keeps each node's blocks (layouts from ModuleComponents.xml), answers the program's frames
// (DESIGN.md section 4) and acts as each processor's bootloader. Independent of the program.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Backplane
{
    class Dev
    {
        public int Node;
        public Dictionary<string, byte[]> Blocks = new Dictionary<string, byte[]>();
        public Dictionary<string, int[]> Regs = new Dictionary<string, int[]>();   // "Block.Reg" -> offset, size
        public int Tick;

        public bool Has(string reg) => Regs.ContainsKey(reg);

        public uint Get(string reg)
        {
            int[] r = Regs[reg];
            byte[] b = Blocks[reg.Split('.')[0]];
            uint v = 0;
            for (int i = r[1] - 1; i >= 0; i--)
                v = v << 8 | b[r[0] + i];
            return v;
        }

        public void Set(string reg, uint v)
        {
            int[] r = Regs[reg];
            byte[] b = Blocks[reg.Split('.')[0]];
            for (int i = 0; i < r[1]; i++, v >>= 8)
                b[r[0] + i] = (byte)v;
        }

        public void SetBytes(string reg, byte[] v)
        {
            int[] r = Regs[reg];
            Array.Copy(v, 0, Blocks[reg.Split('.')[0]], r[0], Math.Min(v.Length, r[1]));
        }
    }

    // One processor's bootloader: Safe at node n, Haz at n+32, DMx at the ACM's node.
    class Proc
    {
        public Dev Dev;
        public string VerReg;
        public byte Id, EnterOp;
        public uint Key;
        public bool Boot, Image = true;
        public SortedDictionary<uint, byte[]> Pages = new SortedDictionary<uint, byte[]>();
    }

    static class Program
    {
        static readonly string[] Types = { "Unconfig", "DI", "DO", "AI", "AO", "THC", "RTD", "POT", "MV", "RES", "ACM" };
        static readonly Dictionary<string, int> Sizes = new Dictionary<string, int> { { "Uint8", 1 }, { "Uint16", 2 }, { "Uint32", 4 }, { "Float", 4 }, { "Asc16", 16 } };
        static readonly Dictionary<int, string> Reads = new Dictionary<int, string> { { 1, "Ident" }, { 3, "Config" }, { 7, "Data" }, { 8, "Diag" },
            { 9, "ChannelTag" }, { 11, "BackplaneTag" }, { 13, "SafeAbortData" }, { 14, "HazAbortData" }, { 22, "StatusLong" } };
        static readonly Dictionary<int, string> Writes = new Dictionary<int, string> { { 2, "Ident" }, { 4, "Config" }, { 10, "ChannelTag" }, { 12, "BackplaneTag" } };
        static readonly Dictionary<int, Dev> Devs = new Dictionary<int, Dev>();
        static readonly Dictionary<int, Proc> Procs = new Dictionary<int, Proc>();

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Backplane.exe <portName> <ModuleComponents.xml> [node:Type ...] [--boot node ...]  (runs until killed)");
                return 2;
            }
            XElement root = XDocument.Load(args[1]).Root;
            var boot = new List<int>();
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == "--boot" && i + 1 < args.Length)
                    boot.Add(int.Parse(args[++i]));
                else
                {
                    string[] p = args[i].Split(':');
                    int node = int.Parse(p[0]);
                    int type = Array.FindIndex(Types, t => string.Equals(t, p[1], StringComparison.OrdinalIgnoreCase));
                    if (node < 0 || node > 15 || type < 0 || type == 10)
                        throw new ArgumentException("bad module " + args[i]);
                    AddDev(root, node, type);
                }
            }
            for (int node = 128; node < 132; node++)
                AddDev(root, node, 10);
            foreach (int n in boot)
                if (n < 16 && Procs.ContainsKey(n))
                {
                    Procs[n].Boot = true;   // stuck in its bootloader: no application image
                    Procs[n].Image = false;
                }

            XElement c = root.Element("CommsParms");
            var port = new SerialPort(args[0], (int)c.Attribute("baud"), (Parity)(int)c.Attribute("parity"),
                (int)c.Attribute("dataBits"), (StopBits)(int)c.Attribute("stopBits"));
            port.Handshake = (Handshake)(int)c.Attribute("handshake");
            port.ReadTimeout = 50;
            port.Open();
            Console.WriteLine("Backplane on " + args[0] + ", nodes " + string.Join(" ", Devs.Keys));

            var buf = new List<byte>();
            var rd = new byte[512];
            while (true)
            {
                int n;
                try { n = port.Read(rd, 0, rd.Length); }
                catch (TimeoutException) { buf.Clear(); continue; }   // silence drops partial garbage
                buf.AddRange(rd.Take(n));
                for (int len = 4; len <= buf.Count; len++)
                {
                    if (len < MinLength(buf[1]))
                        continue;
                    byte[] f = buf.GetRange(0, len).ToArray();
                    if (Crc(f, len - 2) != (f[len - 2] | f[len - 1] << 8))
                        continue;
                    buf.RemoveRange(0, len);
                    len = 3;
                    byte[] reply = Handle(f[0], f[1], f.Skip(2).Take(f.Length - 4).ToArray());
                    if (reply != null)
                        port.Write(reply, 0, reply.Length);
                }
            }
        }

        static void AddDev(XElement root, int node, int type)
        {
            var d = new Dev { Node = node };
            var mods = root.Elements("Module").Where(m => (string)m.Attribute("id") == "Common" || (string)m.Attribute("id") == Types[type]).ToList();
            if (mods.Count < 2)
                throw new ArgumentException("no Module element for " + Types[type]);
            foreach (XElement b in mods.SelectMany(m => m.Elements("Block")))
            {
                string id = (string)b.Attribute("id");
                int off = 0;
                foreach (XElement r in b.Elements("Register"))
                {
                    int size = Sizes[(string)r.Attribute("data")];
                    d.Regs[id + "." + (string)r.Attribute("id")] = new[] { off, size };
                    off += size;
                }
                d.Blocks[id] = new byte[off];
            }
            bool acm = type == 10;
            if (d.Has("Config.ModuleType"))
                d.Set("Config.ModuleType", (uint)type);
            d.SetBytes("ChannelTag.Tag", Encoding.ASCII.GetBytes(("TAG-" + (node + 1)).PadRight(16)));
            d.SetBytes("BackplaneTag.Tag", Encoding.ASCII.GetBytes("BACKPLANE 1".PadRight(16)));
            d.Set("Ident.HardwareVer", 0x0100);
            d.Set("Ident.SerialNumber", (uint)(1000 + node));
            d.Set("Ident.SafeVer", 0x0100);
            d.Set("Ident.HazVer", 0x0100);
            d.Set("Ident.ModuleId", acm ? 1u : 2u);
            d.Set("SafeAbortData.AbortCount", 1);
            d.Set("SafeAbortData.AbortTotal", 1);
            SetUnconfigured(d, type == 0);
            Devs[node] = d;
            if (acm)
                Procs[node] = new Proc { Dev = d, VerReg = "Ident.SafeVer", Id = 1, EnterOp = 23, Key = 0xDEADCAFE };
            else
            {
                Procs[node] = new Proc { Dev = d, VerReg = "Ident.SafeVer", Id = 2, EnterOp = 24, Key = 0xDEADBEEF };
                Procs[node + 32] = new Proc { Dev = d, VerReg = "Ident.HazVer", Id = 3, EnterOp = 25, Key = 0xDEADFACE };
            }
        }

        static void SetUnconfigured(Dev d, bool on)
        {
            foreach (string reg in new[] { "Data.ModuleStatus", "StatusLong.ModuleStatus" })
                d.Set(reg, on ? d.Get(reg) | 256 : d.Get(reg) & ~256u);
        }

        // The shortest request of an op, so a long frame is not cut at a chance CRC match.
        static int MinLength(byte op) => op == 103 ? 72 : op == 105 || op == 107 || (op >= 23 && op <= 25) ? 8 : 4;

        // The reply to one request, or null for silence.
        static byte[] Handle(byte node, byte op, byte[] pl)
        {
            Proc p;
            Procs.TryGetValue(node, out p);
            if (p != null && p.Boot)
                return BootOp(p, node, op, pl);
            if (p != null && op == p.EnterOp && pl.Length == 4 && BitConverter.ToUInt32(pl, 0) == p.Key)
            {
                p.Boot = true;
                return Frame(node, op);
            }
            Dev d;
            return Devs.TryGetValue(node, out d) ? AppOp(d, op, pl) : null;
        }

        static byte[] AppOp(Dev d, byte op, byte[] pl)
        {
            byte node = (byte)d.Node;
            string blk;
            if (Reads.TryGetValue(op, out blk) && d.Blocks.ContainsKey(blk))
            {
                if (op == 7)
                    d.SetBytes("Data.PrimaryData", BitConverter.GetBytes((float)((d.Node * 7 + d.Tick++ * 0.5) % 100)));
                return Frame(node, op, d.Blocks[blk]);
            }
            if (Writes.TryGetValue(op, out blk) && d.Blocks.ContainsKey(blk))
            {
                Array.Copy(pl, d.Blocks[blk], Math.Min(pl.Length, d.Blocks[blk].Length));
                if (op == 4)
                    SetUnconfigured(d, d.Get("Config.ModuleType") == 0);
                return Frame(node, op);
            }
            bool config = d.Blocks.ContainsKey("Config");
            if (op == 6 && config && pl.Length > 0)
                d.Set("Config.ConfigLock", pl[0]);
            else if (op == 5 && !config)
            {
                // An ACM has no configuration to erase; the program sends this to set it up.
            }
            else if (op == 5)
            {
                uint baseType = d.Get("Config.BaseType");
                Array.Clear(d.Blocks["Config"], 0, d.Blocks["Config"].Length);
                d.Set("Config.BaseType", baseType);
                SetUnconfigured(d, true);
            }
            else if (op == 15)
            {
                Array.Clear(d.Blocks["SafeAbortData"], 0, d.Blocks["SafeAbortData"].Length);
                Array.Clear(d.Blocks["HazAbortData"], 0, d.Blocks["HazAbortData"].Length);
            }
            else if (op != 16 && op != 30)
                return Frame(node, (byte)(op | 0x80), new byte[] { 1 });
            return Frame(node, op);
        }

        static byte[] BootOp(Proc p, byte node, byte op, byte[] pl)
        {
            switch (op)
            {
                case 100:   // BootReadIdent: boot version + module id
                    return Frame(node, op, new byte[] { 0x01, 0x01, p.Id });
                case 101:   // BootEraseApp
                    p.Pages.Clear();
                    p.Image = false;
                    return Frame(node, op);
                case 106:   // BootReadNvmStatus
                    return Frame(node, op, new byte[] { 0 });
                case 103:   // BootWriteData64: address + 64 bytes
                    if (pl.Length < 68)
                        return null;
                    p.Pages[BitConverter.ToUInt32(pl, 0)] = pl.Skip(4).Take(64).ToArray();
                    return Frame(node, op);
                case 105:   // BootReadData64: address -> address + 64 bytes
                    if (pl.Length < 4)
                        return null;
                    byte[] page;
                    if (!p.Pages.TryGetValue(BitConverter.ToUInt32(pl, 0), out page))
                        page = Enumerable.Repeat((byte)0xFF, 64).ToArray();
                    return Frame(node, op, pl.Take(4).Concat(page).ToArray());
                case 107:   // BootExit: the image trailer's version becomes the Ident version
                    if (p.Pages.Count > 0)
                    {
                        p.Image = true;
                        p.Dev.Set(p.VerReg, BitConverter.ToUInt16(p.Pages.Last().Value, 60));
                    }
                    p.Boot = !p.Image;
                    return Frame(node, op);
            }
            return null;
        }

        static byte[] Frame(byte node, byte op, byte[] values = null)
        {
            var f = new List<byte> { node, op };
            f.AddRange(values ?? new byte[0]);
            int crc = Crc(f.ToArray(), f.Count);
            f.Add((byte)crc);
            f.Add((byte)(crc >> 8));
            return f.ToArray();
        }

        static int Crc(byte[] data, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
