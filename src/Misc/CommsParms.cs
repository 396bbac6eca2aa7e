/*
 * Holds serial link settings and request delay and retry limits as plain integer properties.
 * XmlSerializer reads and writes each one from an XML attribute of the same name. ModuleComponents
 * declares both of its request elements with the base CptParms type, and the two empty subclasses
 * add no members.
 */
using System.Xml.Serialization;

namespace UIConfigurator.Misc
{
    /// <summary>
    /// Baud, data bits, parity, stop bits and handshake are stored as raw integers, and nothing
    /// here checks their ranges.
    /// </summary>
    public class CommsParms
    {
        [XmlAttribute("baud")] public int Baud { get; set; }
        [XmlAttribute("dataBits")] public int DataBits { get; set; }
        [XmlAttribute("parity")] public int Parity { get; set; }
        [XmlAttribute("stopBits")] public int StopBits { get; set; }
        [XmlAttribute("handshake")] public int Handshake { get; set; }
        [XmlAttribute("txScanTime")] public int TxScanTime { get; set; }
    }

    public class CptParms
    {
        [XmlAttribute("txFailDelay")] public int TxFailDelay { get; set; }
        [XmlAttribute("rxFailDelay")] public int RxFailDelay { get; set; }
        [XmlAttribute("rxReadSuccessDelay")] public int RxReadSuccessDelay { get; set; }
        [XmlAttribute("rxWriteSuccessDelay")] public int RxWriteSuccessDelay { get; set; }
        [XmlAttribute("txRetryLimit")] public int TxRetryLimit { get; set; }
        [XmlAttribute("rxRetryLimit")] public int RxRetryLimit { get; set; }
    }

    /// <summary>
    /// Adds nothing to CptParms; it exists only as a separate type name.
    /// </summary>
    public class CptParmsRequest : CptParms
    {
    }

    public class CptParmsRequestBoot : CptParms
    {
    }
}
