/*
 * Defines a register as an observable value. It tells its observers after each update from
 * communications or from a notifying string update, and once more with a disposed flag when it is
 * discarded. The base class holds identity, layout size and the descriptive attributes taken from
 * the module description. Subclasses supply the stored value, parsing, formatting and byte
 * conversion. The 32-bit subclass stores an unsigned integer, multiplying decimal input by Scale
 * before storing and dividing by it when formatting. Its Changed flag is set by string updates
 * that alter the value and cleared when the value is written out for communications.
 */
using System.Collections.Generic;

using UIConfigurator.Misc;

namespace UIConfigurator.Model
{
    public class Register : RegisterSubject
    {
        private List<RegisterObserver> observers = new List<RegisterObserver>();

        public byte Node { get; private set; }

        /// <summary>
        /// Number of bytes the register occupies in a block payload; the owning block adds these up
        /// to place registers.
        /// </summary>
        public ushort Size { get; protected set; }

        /// <summary>
        /// Fixed at construction; the owning block sets it for registers that start at or beyond
        /// its write range.
        /// </summary>
        public bool ReadOnly { get; private set; }

        /// <summary>
        /// Set by string updates that change the value and cleared by UpdateToComms or by the
        /// owning block; updates from communications do not set it.
        /// </summary>
        public bool Changed { get; set; }

        public RegisterId Id { get; protected set; }

        public string Name { get; protected set; }

        public string Alias { get; protected set; }

        public DataType Data { get; protected set; }

        public UnitType Units { get; protected set; }

        public string Default { get; protected set; }

        /// <summary>
        /// Divisor for display and multiplier for input; at least 1 after UpdateAttributes.
        /// </summary>
        public int Scale { get; protected set; }

        public int Dp { get; protected set; }

        public List<Decode> Bits = new List<Decode>();

        public List<Decode2> Bits2 = new List<Decode2>();

        public List<Decode> Enums = new List<Decode>();

        public List<Constraint> Constraints = new List<Constraint>();

        /// <summary>
        /// Stores identity and size only; subclasses call UpdateAttributes afterwards to fill the
        /// descriptive fields and parse the default.
        /// </summary>
        public Register(ModuleRegister moduleRegister, byte _node, bool _readOnly, ushort size)
        {
            ReadOnly = _readOnly;
            Node = _node;
            Id = moduleRegister.Id;
            Size = size;
        }
 
        /// <summary>
        /// The decode and constraint lists are shared with the description by reference. Scale and
        /// Dp keep 1 and 0 when the description gives zero or a negative number. The alias falls
        /// back to Util.SplitCamelCase of the id name when none is given.
        /// </summary>
        public void UpdateAttributes(ModuleRegister moduleRegister)
        {
            Data = moduleRegister.Data;
            Units = moduleRegister.Units;
            Bits = moduleRegister.Bits;
            Bits2 = moduleRegister.Bits2;
            Enums = moduleRegister.Enums;
            Constraints = moduleRegister.Constraints;
            Default = moduleRegister.Default;

            Scale = 1;
            Dp = 0;
            Name = Id.ToString();
            Alias = Util.SplitCamelCase(Id.ToString());
            if (moduleRegister.Alias != null)
            {
                Alias = moduleRegister.Alias;
            }
            if (moduleRegister.Scale > 0)
            {
                Scale = moduleRegister.Scale;
            }
            if (moduleRegister.Dp > 0)
            {
                Dp = moduleRegister.Dp;
            }

            // Allow default change, hence doesn't need to update in config mode; parsed once Scale
            // is set, so a scaled default keeps its value
            if (Default != null)
            {
                UpdateFromString(Default, false, true);
            }
        }

        #region Subject

        /// <summary>
        /// Notifies observers with disposed set before clearing the list. Observers must therefore
        /// drop their reference without calling Unsubscribe, because Notify is still iterating the
        /// list and removing from it would throw.
        /// </summary>
        public void Dispose()
        {
            Notify(true);
            observers.Clear();
        }

        /// <summary>
        /// Subscribing the same observer twice has no effect.
        /// </summary>
        public void Subscribe(RegisterObserver observer)
        {
            if (!observers.Contains(observer))
            {
                observers.Add(observer);
            }
        }

        public void Unsubscribe(RegisterObserver observer)
        {
            if (observers.Contains(observer))
            {
                observers.Remove(observer);
            }
        }

        /// <summary>
        /// Calls observers in subscription order on the calling thread.
        /// </summary>
        protected void Notify(bool disposed = false)
        {
            foreach (RegisterObserver observer in observers)
            {
                observer.UpdateObserver(this, disposed);
            }
        }

        #endregion

        /// <summary>
        /// The base rules accept any value; subclasses narrow this.
        /// </summary>
        public virtual bool Validate(string value)
        {
            return true;
        }

        public virtual void UpdateFromComms(byte[] values, ref ushort index)
        {
        }

        public virtual void UpdateFromString(string valueStr, bool notify = false, bool roOverride = false)
        {
        }

        public virtual void UpdateToComms(byte[] values, ref ushort index)
        {
        }

        public virtual string DecodeToString()
        {
            return string.Empty;
        }
    }

    public class RegisterUint32 : Register
    {
        /// <summary>
        /// Raw unscaled value as carried in the payload.
        /// </summary>
        uint value;

        public RegisterUint32(ModuleRegister moduleRegister, byte _node, bool _readOnly) : base(moduleRegister, _node, _readOnly, 4)
        {
            UpdateAttributes(moduleRegister);

            // Parsing the default in UpdateAttributes may have set Changed, so a freshly built
            // register starts unchanged.
            Changed = false;
        }

        /// <summary>
        /// Returns false instead of throwing: every conversion failure or overflow lands in the
        /// catch.
        /// </summary>
        public override bool Validate(string value)
        {
            bool result = true;
            try
            {
                if (Units == UnitType.Enum)
                {
                    // Accepts either an enum name or a numeric id; for a name that is not listed,
                    // the numeric conversion throws and the result is false.
                    if ((Enums.Find(en => en.Value == value) == null) && (Enums.Find(en => en.Id == System.Convert.ToUInt32(value)) == null))
                    {
                        result = false;
                    }
                }
                else if (Units == UnitType.Bitmapped)
                {
                    uint valueValidate = System.Convert.ToUInt32(value);
                    // Requires some bit entry whose Id is at least half of value plus one, rounded
                    // up. Example: value 4 gives ceil(5 / 2) = 3, so an entry with Id 4 passes,
                    // while entries with Ids 1 and 2 alone fail.
                    if (Bits.Find(x => x.Id >= (int)System.Math.Ceiling(((float)valueValidate + 1) / 2)) == null)
                    {
                        result = false;
                    }
                }
                else if (Units == UnitType.Hex && value.StartsWith("0x"))
                {
                    // Only checks that the text after the prefix parses as hexadecimal.
                    uint valueValidate = System.Convert.ToUInt32(value.Replace("0x", ""), 16);
                }
                else
                {
                    // Scaled decimal input is checked only for conversion: with Scale 10, "2.5"
                    // becomes 25, while "-1" overflows and fails.
                    uint valueValidate = System.Convert.ToUInt32(System.Convert.ToDouble(value) * Scale);
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        public override void UpdateFromComms(byte[] values, ref ushort index)
        {
            // Reads four bytes at index in host byte order and advances index past them. Observers
            // are told even when the value did not change, and Changed is left alone.
            value = System.BitConverter.ToUInt32(values, index);
            index += Size;

            Notify();
        }

        public override string ToString()
        {
            if (Scale == 1)
            {
                return value.ToString();
            }
            else
            {
                // Example: raw 25 with Scale 10 formats as 2.5; formatting follows the current
                // culture.
                return (System.Convert.ToDouble(value) / Scale).ToString();
            }
        }

        public override string DecodeToString()
        {
            string str = string.Empty;
            try
            {
                if (Units == UnitType.Hex)
                {
                    // Eight hex digits with a prefix, so 255 becomes 0x000000FF.
                    str = string.Format("0x{0:X8}", value);
                }
                else if (Units == UnitType.Enum)
                {
                    Decode enu = Enums.Find(en => en.Id == value);
                    if (enu != null)
                    {
                        str = enu.Value;
                    }
                }
                else if (Units == UnitType.Bitmapped)
                {
                    // Lists the names of all entries whose Id shares a set bit with the value.
                    // Example: value 5 with entries A (Id 1) and B (Id 4) gives "A,B,", which the
                    // trim below turns into "A,B".
                    foreach (Decode bitMapped in Bits)
                    {
                        if ((value & bitMapped.Id) != 0)
                        {
                            str += bitMapped.Value + ",";
                        }
                    }
                }
                else
                {
                    if (Scale == 1)
                    {
                        str = value.ToString();
                    }
                    else
                    {
                        str = (System.Convert.ToDouble(value) / Scale).ToString();
                    }
                }
            }
            catch { }
            // Any formatting failure above yields an empty string here.
            return str.TrimEnd(new char[] { ',', ' ' });
        }

        public override void UpdateFromString(string valueStr, bool notify = false, bool roOverride = false)
        {
            // Allow default change, hence doesn't need to update in config mode
            if (ReadOnly && (!roOverride))
            {
                return;
            }

            // Null or empty input leaves the value untouched.
            if (string.IsNullOrEmpty(valueStr))
            {
                return;
            }

            try
            {
                uint valueParsed;
                if ((Units == UnitType.Hex) || (Units == UnitType.Bitmapped))
                {
                    if (valueStr.StartsWith("0x"))
                    {
                        valueParsed = System.Convert.ToUInt32(valueStr.Replace("0x", ""), 16);
                    }
                    else
                    {
                        try
                        {
                            valueParsed = System.Convert.ToUInt32(valueStr);
                        }
                        catch
                        {
                            // A name that matches a bit entry sets that bit in the current value
                            // without clearing others. An unknown name fails the lookup, and the
                            // outer catch leaves the value unchanged.
                            Decode enu = Bits.Find(en => en.Value == valueStr);
                            valueParsed = value | (uint)enu.Id;
                        }
                    }
                }
                else if (Units == UnitType.Enum)
                {
                    // Enum names win over numbers; text that is neither makes the conversion throw
                    // and leaves the value unchanged.
                    Decode enu = Enums.Find(en => en.Value == valueStr);
                    if (enu != null)
                    {
                        valueParsed = (uint)enu.Id;
                    }
                    else
                    {
                        valueParsed = System.Convert.ToUInt32(valueStr);
                    }
                }
                else
                {
                    // Convert.ToUInt32 rounds to the nearest integer, so with Scale 10 the input
                    // "2.54" stores 25.
                    valueParsed = System.Convert.ToUInt32(System.Convert.ToDouble(valueStr) * Scale);
                }

                // Changed is set only for a real change, but observers are notified whenever
                // notify is true.
                if (valueParsed != value)
                {
                    value = valueParsed;
                    Changed = true;
                }

                if (notify)
                {
                    Notify();
                }
            }
            catch { }
        }

        public override void UpdateToComms(byte[] values, ref ushort index)
        {
            // Writes four bytes in host byte order; values must have room for them at index.
            System.BitConverter.GetBytes(value).CopyTo(values, index);
            index += Size;
            Changed = false;
        }
    }
}
