/*
 * Read request with no address or values, so its frame is node, operation and CRC, four bytes in
 * all.
 */
using UIConfigurator.Misc;

namespace UIConfigurator.Comms.Cpts
{
	public class CptRequestRead : Cpt
	{
		public CptRequestRead(CptParms cptParms, byte node, byte operation, ushort rxValueCountExpected)
		{
			CptParms = cptParms;
			Node = node;
			Operation = operation;
			WriteOperation = false;
			RxValueCountExpected = rxValueCountExpected;
		}

		public override void Serialise()
		{
			// Clearing first means calling Serialise again rebuilds the frame instead of appending
			// a second one.
			TxData.Clear();
			SerialiseNode();
			SerialiseOperation();
			SerialiseCrc();
		}
	}
}
