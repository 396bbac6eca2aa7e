using UIConfigurator.Misc;

namespace UIConfigurator.Comms.Cpts
{
    public class CptRequestWrite : Cpt
    {
        /// <summary>
        /// Sends the first count bytes of values; the reply carries no values.
        /// </summary>
        public CptRequestWrite(CptParms cptParms, byte node, byte operation, byte[] values, ushort count)
        {
            CptParms = cptParms;
            Node = node;
            Operation = operation;
            WriteOperation = true;
            Values = values;
            ValueCount = count;
        }

        public override void Serialise()
        {
            TxData.Clear();
            SerialiseNode();
            SerialiseOperation();
            SerialiseValues();
            SerialiseCrc();
        }
    }

    /// <summary>
    /// A write to a bootloader, addressed to a memory location.
    /// </summary>
    public class CptRequestWriteBoot : CptRequestWrite
    {
        public CptRequestWriteBoot(CptParms cptParms, byte node, byte operation, uint address, byte[] values, ushort count)
            : base(cptParms, node, operation, values, count)
        {
            Address = address;
        }

        public override void Serialise()
        {
            TxData.Clear();
            SerialiseNode();
            SerialiseOperation();
            SerialiseAddress();
            SerialiseValues();
            SerialiseCrc();
        }
    }

    /// <summary>
    /// A read from a bootloader's memory; the reply's values are the address and then count bytes.
    /// </summary>
    public class CptRequestReadBoot : CptRequestRead
    {
        public CptRequestReadBoot(CptParms cptParms, byte node, byte operation, uint address, ushort count)
            : base(cptParms, node, operation, (ushort)(4 + count))
        {
            Address = address;
        }

        public override void Serialise()
        {
            TxData.Clear();
            SerialiseNode();
            SerialiseOperation();
            SerialiseAddress();
            SerialiseCrc();
        }
    }
}
