/*
 * Defines the object tree that XmlSerializer builds from a module description file. A
 * ModuleComponents root holds a product name, comms and request parameters, and Module elements.
 * Each Module holds Block elements, and each Block holds Register elements. A register lists its
 * Bit, Bit2 and Enum decode entries and its Constraint elements, and Bit, Bit2 and Enum entries
 * may carry their own constraints. Every list starts empty, so an element with no children yields
 * an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UIConfigurator.Misc;

namespace UIConfigurator.Model
{
    [XmlRoot("ModuleComponents")]
    public class ModuleComponents
    {
        public ModuleComponents()
        {
            Modules = new List<ModuleComponent>();
        }

        [XmlElement("Module")] public List<ModuleComponent> Modules { get; set; }

        [XmlAttribute("productName")] public string ProductName { get; set; }
        [XmlElement("CommsParms")] public CommsParms CommsParms { get; set; }
        /// <summary>
        /// The element names differ from the CptParms type name; only the element name in the file
        /// matters for loading.
        /// </summary>
        [XmlElement("CptParmsRequest")] public CptParms CptParmsRequest { get; set; }
        [XmlElement("CptParmsRequestBoot")] public CptParms CptParmsRequestBoot { get; set; }
    }

    public class ModuleComponent
    {
        public ModuleComponent()
        {
            Blocks = new List<ModuleBlock>();
        }

        [XmlElement("Block")] public List<ModuleBlock> Blocks { get; set; }

        /// <summary>
        /// Enum-typed attributes such as this one must hold text the enum type accepts, or
        /// deserialization fails.
        /// </summary>
        [XmlAttribute("id")] public ModuleType Id { get; set; }
    }

    public class ModuleBlock
    {
        public ModuleBlock()
        {
            Registers = new List<ModuleRegister>();
        }

        [XmlElement("Register")] public List<ModuleRegister> Registers { get; set; }

        [XmlAttribute("id")] public BlockId Id { get; set; }

        [XmlAttribute("readRange")] public UInt16 ReadRange { get; set; }
        [XmlAttribute("writeRange")] public UInt16 WriteRange { get; set; }
        [XmlAttribute("scanBlock")] public string ScanBlock { get; set; }
        [XmlAttribute("logBlock")] public string LogBlock { get; set; }
    }
    public class ModuleRegister
    {
        [XmlAttribute("offset")] public UInt16 Offset { get; set; }
        [XmlAttribute("id")] public RegisterId Id { get; set; }

        [XmlAttribute("alias")] public string Alias { get; set; }

        [XmlAttribute("data")] public DataType Data { get; set; }

        [XmlAttribute("units")] public UnitType Units { get; set; }

        [XmlAttribute("default")] public string Default { get; set; }

        /// <summary>
        /// Dp is a public field, which XmlSerializer maps to an attribute just as it does
        /// properties; RegisterFloat uses it as the number of decimal places shown.
        /// </summary>
        [XmlAttribute("dp")] public int Dp;

        /// <summary>
        /// The integer register classes multiply entered numbers by Scale before storing and divide
        /// by it for display; when the attribute is absent the property stays 0.
        /// </summary>
        [XmlAttribute("scale")] public int Scale { get; set; }

        [XmlElement("Bit")] public List<Decode> Bits { get;  set; } = new List<Decode>();

        [XmlElement("Bit2")] public List<Decode2> Bits2 { get; set; } = new List<Decode2>();
        [XmlElement("Enum")] public List<Decode> Enums { get; set; } = new List<Decode>();

        [XmlElement("Constraint")] public List<Constraint> Constraints { get; set; } = new List<Constraint>();

        /// <summary>
        /// Single-bit masks for a 16-bit register: BitN equals 2 to the power N, and Flags lets
        /// masks be combined.
        /// </summary>
        [Flags]
        public enum Bit : ushort
        {
            Bit0 = 1,
            Bit1 = 2,
            Bit2 = 4,
            Bit3 = 8,
            Bit4 = 16,
            Bit5 = 32,
            Bit6 = 64,
            Bit7 = 128,
            Bit8 = 256,
            Bit9 = 512,
            Bit10 = 1024,
            Bit11 = 2048,
            Bit12 = 4096,
            Bit13 = 8192,
            Bit14 = 16384,
            Bit15 = 32768
        }
    }
    /// <summary>
    /// For Bit entries Id is a mask tested against the register value; for Enum entries Id is the
    /// stored value and Value its display text, which ToString returns.
    /// </summary>
    public class Decode
    {
        [XmlAttribute("id")] public int Id;

        [XmlAttribute("value")] public string Value;

        [XmlElement("Constraint")]
        public List<Constraint> Constraints { get; set; } = new List<Constraint>();
        public override string ToString()
        {
            return Value;
        }
    }

    public class Decode2
    {
        [XmlAttribute("id")] public int Id;
        [XmlAttribute("function")] public string Function;
        [XmlAttribute("valueLo")] public string ValueLo;
        [XmlAttribute("valueHi")] public string ValueHi;
        [XmlElement("Constraint")]
        public List<Constraint> Constraints { get; set; } = new List<Constraint>();
    }
    public class Constraint
    {
        [XmlAttribute("alias")] public string Alias;

        /// <summary>
        /// Min, Max and Inc must parse as decimals when present; absent ones stay 0.
        /// </summary>
        [XmlAttribute("min")] public decimal Min;

        [XmlAttribute("max")] public decimal Max;

        [XmlAttribute("inc")] public decimal Inc;

        [XmlAttribute("valueLo")] public string ValueLo;

        [XmlAttribute("valueHi")] public string ValueHi;

        [XmlAttribute("default")] public string Default;

        [XmlAttribute("tag")] public string Tag;
        [XmlAttribute("tagAnd")] public string TagAnd;
        [XmlAttribute("tagx")] public string Tagx;
        [XmlAttribute("tagxOr")] public string TagxOr;
    }

}
