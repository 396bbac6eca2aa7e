/*
 * Base packet for serial comms: a derived class sets node, operation and any address or values,
 * then its Serialise builds TxData from the protected helpers, ending with a two-byte CRC. Reply
 * results such as Exception, CrcFail and the receive counts are set from outside. CrcFail starts
 * true, so IsOk stays false until a reply has passed its CRC check and carried a zero exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UIConfigurator.Comms.Cpts
{
	public abstract class Cpt
	{
		public const byte MaxValues = 128;

		public abstract void Serialise();

		public byte Node { get; protected set; }

		public byte Operation { get; protected set; }

		public uint Address { get; protected set; }

		public bool WriteOperation { get; protected set; }

		public byte[] Values { get; protected set; }

		protected ushort ValueCount { get; set; }

		public Misc.CptParms CptParms { get; protected set; }

		public byte Exception { get; set; }

		public ushort Crc { get; set; }

		public bool CrcFail { get; set; } = true;

		public ushort TxRetryCount { get; set; } = 0;

		public ushort RxRetryCount { get; set; } = 0;

		public ushort RxValueCount { get; set; }

		public ushort RxValueCountExpected { get; protected set; }

		public bool IsOk()
		{
			return CrcFail == false && Exception == 0;
		}

		public List<byte> TxData { get; protected set; } = new List<byte>();

		protected void SerialiseNode()
		{
			TxData.Add(Node);
		}

		protected void SerialiseOperation()
		{
			TxData.Add(Operation);
		}

		protected void SerialiseAddress()
		{
			// BitConverter uses host byte order, so on a little-endian host the least significant
			// address byte goes first.
			byte[] bytes = BitConverter.GetBytes(Address);
			for (ushort i = 0; i < 4; i++)
				TxData.Add(bytes[i]);
		}

		protected void SerialiseValues()
		{
			// ValueCount, not Values.Length, sets how many bytes are sent, so Values must hold at
			// least ValueCount bytes.
			for (ushort i = 0; i < ValueCount; i++)
				TxData.Add(Values[i]);
		}

		protected void SerialiseCrc()
		{
			// The CRC covers every byte already in TxData, so it must be serialised last; it is
			// appended low byte first.
			ushort crc = Utils.ModbusCrc(TxData.ToArray(), (ushort)TxData.Count);
			TxData.Add((byte)(crc & 0xff));
			TxData.Add((byte)(crc >> 8));
		}
	}
}
