/*
 * Turns one block description into typed registers laid out back to back, summing their byte
 * sizes. Every register that starts at or beyond the write range is marked read-only. The same
 * register collection serves both directions of traffic. UpdateFromComms reads a received payload
 * into the registers with a shared running offset, and UpdateToComms writes values into an
 * outgoing buffer the same way. The registers' Changed flags let callers ask whether any writable
 * value was edited and reset that state after sending.
 */
using System.Collections.Generic;

using UIConfigurator.Misc;

namespace UIConfigurator.Model
{
    public class Block
    {
        /// <summary>
        /// Keyed by register id, so two registers with the same id in one description make the
        /// constructor fail.
        /// </summary>
        public Dictionary<RegisterId, Register> registers = new Dictionary<RegisterId, Register>();

        public byte Node { get; private set; }

        /// <summary>
        /// Sum of the sizes of all registers built so far; it is also the byte offset where the
        /// next register starts.
        /// </summary>
        public ushort Size { get; private set; }

        public BlockId Id { get; protected set; }

        public ushort ReadRange { get; protected set; }

        public ushort WriteRange { get; protected set; }

        public string Name { get; protected set; }

        public Block(ModuleBlock moduleBlock, byte _node)
        {
            Node = _node;
            Size = 0;
            Id = moduleBlock.Id;
            ReadRange = moduleBlock.ReadRange;
            WriteRange = moduleBlock.WriteRange;
            Name = Id.ToString();

            // Once set, this stays true, so every later register is read-only too. Example: with
            // WriteRange 4, a Uint32 register at offset 0 is writable and raises Size to 4; the
            // next register starts at 4, 4 >= 4, so it and all after it are read-only.
            bool readOnly = false;
            foreach (ModuleRegister moduleRegister in moduleBlock.Registers)
            {
                if (Size >= WriteRange)
                {
                    readOnly = true;
                }

                try
                {
                    Register register;

                    if (moduleRegister.Data == DataType.Float)
                    {
                        register = new RegisterFloat(moduleRegister, Node, readOnly);
                        Size += register.Size;
                    }
                    else if (moduleRegister.Data == DataType.Asc16)
                    {
                        register = new RegisterAsc16(moduleRegister, Node, readOnly);
                        Size += register.Size;
                    }
                    else if (moduleRegister.Data == DataType.Uint8)
                    {
                        register = new RegisterUint8(moduleRegister, Node, readOnly);
                        Size += register.Size;
                    }
                    else if (moduleRegister.Data == DataType.Uint16)
                    {
                        register = new RegisterUint16(moduleRegister, Node, readOnly);
                        Size += register.Size;
                    }
                    else if (moduleRegister.Data == DataType.Uint32)
                    {
                        register = new RegisterUint32(moduleRegister, Node, readOnly);
                        Size += register.Size;
                    }
                    else
                    {
                        register = new RegisterUint16(moduleRegister, Node, readOnly);
                        Size += register.Size;
                    }

                    registers.Add(register.Id, register);
                }
                catch (System.Exception e)
                {
                    // Any failure while building or adding a register, including a duplicate id,
                    // is rethrown as one exception whose message carries the original message and
                    // the inner exception's text.
                    string innerException = string.Empty;
                    if (e.InnerException != null)
                    {
                        innerException = e.InnerException.ToString();
                    }

                    throw new System.Exception(string.Format("Model.Block create failure: {0} {1}", e.Message, innerException));
                }
            }
        }

        /// <summary>
        /// Disposing each register notifies its observers that it is gone before the collection is
        /// emptied.
        /// </summary>
        public void Dispose()
        {
            foreach (Register register in registers.Values)
            {
                register.Dispose();
            }

            registers.Clear();
        }

        public override string ToString()
        {
            return Name;
        }

        public bool GetRegister(RegisterId id, out Register register)
        {
            if (registers.ContainsKey(id))
            {
                register = registers[id];
                return true;
            }
            register = null;
            return false;
        }

        /// <summary>
        /// Each register reads its own bytes from cpt.Values at the shared index and advances it,
        /// so the payload is consumed in this block's register order; the result is always true.
        /// </summary>
        public bool UpdateFromComms(UIConfigurator.Comms.Cpts.Cpt cpt)
        {
            ushort index = 0;

            // Store the message value to register
            foreach (Register register in registers.Values)
            {
                register.UpdateFromComms(cpt.Values, ref index);
            }

            return true;
        }

        /// <summary>
        /// Stops at the first read-only register it meets rather than skipping it. It leaves index
        /// just past the last written value, so a caller can keep filling the same buffer.
        /// </summary>
        public void UpdateToComms(byte[] values, ref ushort index)
        {
            foreach (Register register in registers.Values)
            {
                if (register.ReadOnly)
                {
                    break;
                }

                register.UpdateToComms(values, ref index);
            }
        }

        /// <summary>
        /// Only writable registers count; an edited read-only register does not mark the block as
        /// changed.
        /// </summary>
        public bool IsValueChanged()
        {
            foreach (Register register in registers.Values)
            {
                if (register.Changed && (!register.ReadOnly))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the flag on read-only registers as well.
        /// </summary>
        public void ClearValueChanged()
        {
            foreach (Register register in registers.Values)
            {
                register.Changed = false;
            }
        }
    }
}
