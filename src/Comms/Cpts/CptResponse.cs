using System.Linq;

namespace UIConfigurator.Comms.Cpts
{
    /// <summary>
    /// What came back for a request. CrcFail stays true when nothing, too little, another node's
    /// or operation's reply, or a bad CRC came.
    /// </summary>
    public class CptResponse : Cpt
    {
        public CptResponse()
        {
        }

        /// <summary>
        /// Parses the received bytes: node, op, values, crc; or node, op | 0x80, code, crc for an exception.
        /// </summary>
        public CptResponse(Cpt request, byte[] rxData, int length)
        {
            CptParms = request.CptParms;
            bool exception = length >= 2 && rxData[1] == (request.Operation | 0x80);
            int valueCount = exception ? 1 : request.RxValueCountExpected;
            if (length < valueCount + 4 || rxData[0] != request.Node || (rxData[1] & 0x7F) != request.Operation)
            {
                return;
            }
            Node = rxData[0];
            Operation = request.Operation;
            Values = rxData.Skip(2).Take(valueCount).ToArray();
            RxValueCount = (ushort)valueCount;
            Crc = (ushort)(rxData[valueCount + 2] | (rxData[valueCount + 3] << 8));
            CrcFail = Crc != Utils.ModbusCrc(rxData, (ushort)(valueCount + 2));
            Exception = exception ? Values[0] : (byte)0;
        }

        public override void Serialise()
        {
        }
    }
}
