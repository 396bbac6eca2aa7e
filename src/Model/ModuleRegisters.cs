/*
 * Implements four Register types that each move one value between a comms byte buffer, user text
 * and display text: 16-bit and 8-bit unsigned integers, a 16-character ASCII string and a 32-bit
 * float. UpdateFromComms reads Size bytes at index, advances index by Size and calls Notify, so
 * consecutive registers can share one buffer by passing the same index along. UpdateToComms writes
 * the same way. UpdateFromString sets Changed only when the parsed value differs from the stored
 * one, and UpdateToComms clears it, so Changed marks edits not yet copied to a buffer. Validate
 * checks text without storing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator.Model
{
    // ReSharper disable once InconsistentNaming
    public class RegisterUint16 : Register
    {
        /// <summary>
        /// Raw unscaled register value; the text forms divide it by Scale.
        /// </summary>
        private ushort value;

        public RegisterUint16(ModuleRegister moduleRegister, byte _node, bool _readOnly) : base(moduleRegister, _node,
            _readOnly, 2)
        {
            // Changed is cleared after UpdateAttributes so a new register starts with no pending
            // edit.
            this.UpdateAttributes(moduleRegister);

            Changed = false;
        }

        /// <summary>
        /// True when the text can be stored. Enum accepts a listed name or a listed id. Hex takes
        /// "0x" text as UpdateFromString does. Any other number must convert to a ushort after
        /// scaling.
        /// </summary>
        public override bool Validate(string value)
        {
            // Inside Validate, value is the text argument, which hides the stored field of the
            // same name.
            bool result = true;

            try
            {
                if (Units == UnitType.Enum)
                {
                    // Accepts an Enum name, or a number equal to an Enum id; text that is neither
                    // a name nor a number throws and yields false.
                    if((Enums.Find(en => en.Value == value) == null) &&
                       (Enums.Find(en => en.Id == Convert.ToUInt16(value)) == null))
                    {
                        result = false;
                    }
                }
                else if (Units == UnitType.Bitmapped)
                {
                    ushort valueValidate = Convert.ToUInt16(value);
                    // Accepts number v only if some Bit id is at least the ceiling of (v + 1) / 2.
                    // Example: v = 5 needs a Bit id of 3 or more; v = 0 needs 1 or more.
                    if (Bits.Find(en => en.Id >= Math.Ceiling((valueValidate + 1) / 2.0)) == null)
                    {
                        result = false;
                    }
                }
                else if (Units == UnitType.Hex && value.StartsWith("0x"))
                {
                    var valuex = Convert.ToUInt16(value.Replace("0x", ""), 16);
                }
                else
                {
                    // Hex text without the 0x prefix lands here and is checked as a decimal.
                    // Example: "12.5" with Scale 10 becomes 125; a negative or too large result
                    // makes Convert throw, so Validate returns false.
                    var valuex = Convert.ToUInt16(Convert.ToSingle(value) * Scale);
                }
            }
            catch(Exception e)
            {

                result = false;
            }
            return result;
        }

        public override void UpdateFromComms(byte[] values, ref ushort index)
        {
            // BitConverter reads two bytes in the machine's byte order, low byte first when
            // BitConverter.IsLittleEndian is true.
            value = BitConverter.ToUInt16(values, index);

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
                // Example: stored 125 with Scale 10 shows as 12.5.
                return (Convert.ToSingle(value) / Scale).ToString();
            }
        }

        public override string DecodeToString()
        {
            string output =string.Empty;

            try
            {
                if (Units == UnitType.Hex)
                {
                    // Four upper-case hex digits, e.g. 255 gives 0x00FF.
                    output = $"0x{value:X4}";
                }
                else if (Units == UnitType.Enum)
                {
                    // A value with no matching Enum id gives an empty string.
                    var x = Enums.Find(en => en.Id == value);
                    if (x != null)
                    {
                        output = x.Value;
                    }
                }
                else if (Units == UnitType.Bitmapped)
                {
                    // Lists the text of every Bit whose id mask shares a set bit with the value;
                    // e.g. value 5 with Bit ids 1 and 4 gives both names, comma-joined.
                    foreach(Decode en in this.Bits) 
                    {
                        if((value & en.Id) != 0)
                        {
                            output += en.Value + ",";
                        }
                    }
                }
                else
                {
                    if (Scale == 1)
                    {
                        output = value.ToString();
                    }
                    else
                    {
                        output = (Convert.ToSingle(value) / Scale).ToString();
                    }
                }
            }
            catch(Exception e)
            {

            }
            // Any exception above leaves output as built so far; the trim removes the separator
            // after the last name.
            return output.TrimEnd(',', ' ');
        }

        public override void UpdateFromString(string valueStr, bool notify = false, bool roOverride = false)
        {
            // Read-only registers ignore text unless roOverride is set; empty or null text changes
            // nothing.
            if (ReadOnly && !roOverride) return;

            if (string.IsNullOrEmpty(valueStr)) return;

            try
            {
                ushort newValue;

                if (Units == UnitType.Hex || Units == UnitType.Bitmapped)
                {
                    // Hex and Bitmapped take 0x-prefixed hex, then plain decimal, then a Bit name,
                    // which ORs that Bit's id into the current value instead of replacing it.
                    if (valueStr.StartsWith("0x"))
                    {
                        newValue = Convert.ToUInt16(valueStr.Replace("0x", ""), 16);
                    }
                    else
                    {
                        try
                        {
                            newValue = Convert.ToUInt16(valueStr);
                        }
                        catch
                        {
                            // A name matching no Bit makes bits null; the resulting exception is
                            // swallowed below, so the value stays as it was.
                            var bits = Bits.Find(en => en.Value == valueStr);
                            newValue = (ushort)(value | bits.Id);
                        }
                    }
                }
                else if (Units == UnitType.Enum)
                {
                    // Enum text is looked up by name first, then taken as a number; a number is
                    // stored even if no Enum id matches it.
                    var val = Enums.Find(en => en.Value == valueStr);

                    if (val != null)
                    {
                        newValue = (ushort)val.Id;
                    }
                    else
                    {
                        newValue = Convert.ToUInt16(valueStr);
                    }
                }
                else
                {
                    // Convert.ToUInt16 rounds the scaled float to the nearest integer, halves to
                    // even, and throws for results outside 0–65535, which leaves the value
                    // unchanged.
                    newValue = Convert.ToUInt16(Convert.ToSingle(valueStr) * Scale);
                }

                if (newValue != value)
                {
                    value = newValue;
                    Changed = true;
                }

                // Notify runs when requested even if the value did not change.
                if (notify) Notify();
            }
            catch (Exception)
            {

            }
        }

        public override void UpdateToComms(byte[] values, ref ushort index)
        {
            // Writes two bytes in the same byte order UpdateFromComms reads, then clears Changed
            // because the edit is now in the buffer.
            BitConverter.GetBytes(value).CopyTo(values, index);

            index += Size;

            Changed = false;
        }
    }

    // ReSharper disable once InconsistentNaming
    public class RegisterUint8 : Register
    {
        /// <summary>
        /// RegisterUint8 repeats RegisterUint16's rules with one byte, so every numeric conversion
        /// fails above 255.
        /// </summary>
        private byte value;

        public RegisterUint8(ModuleRegister moduleRegister, byte _node, bool _readOnly) : base(moduleRegister, _node,
            _readOnly, 1)
        {
            this.UpdateAttributes(moduleRegister);
            Changed = false;
        }

        public override bool Validate(string value)
        {
            bool result = true;

            try
            {
                if (Units == UnitType.Enum)
                {
                    if ((Enums.Find(en => en.Value == value) == null) &&
                        (Enums.Find(en => en.Id == Convert.ToByte(value)) == null))
                    {
                        result = false;
                    }
                }
                else if (Units == UnitType.Bitmapped)
                {
                    byte valueValidate = Convert.ToByte(value);
                    if (Bits.Find(en => en.Id >= Math.Ceiling((valueValidate + 1) / 2.0)) == null)
                    {
                        result = false;
                    }
                }
                else if (Units == UnitType.Hex && value.StartsWith("0x"))
                {
                    var valuex = Convert.ToByte(value.Replace("0x", ""), 16);
                }
                else
                {
                    // Example: "25.6" with Scale 10 gives 256, which exceeds a byte, so Validate
                    // returns false.
                    var valuex = Convert.ToByte(Convert.ToSingle(value) * Scale);
                }
            }
            catch (Exception e)
            {
                result = false;
            }
            return result;
        }
        
        public override void UpdateFromComms(byte[] values, ref ushort index)
        {
            value = values[index];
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
                return (Convert.ToSingle(value) / Scale).ToString();
            }
        }

        public override string DecodeToString()
        {
            string output =string.Empty;

            try
            {
                if (Units == UnitType.Hex)
                {
                    // Two upper-case hex digits, e.g. 10 gives 0x0A.
                    output = $"0x{value:X2}";
                }
                else if (Units == UnitType.Enum)
                {
                    var x = Enums.Find(en => en.Id == value);
                    if (x != null)
                    {
                        output = x.Value;
                    }
                }
                else if (Units == UnitType.Bitmapped)
                {
                    foreach(Decode en in this.Bits) 
                    {
                        if((value & en.Id) != 0)
                        {
                            output += en.Value + ",";
                        }
                    }
                }
                else
                {
                    if (Scale == 1)
                    {
                        output = value.ToString();
                    }
                    else
                    {
                        output = (Convert.ToSingle(value) / Scale).ToString();
                    }
                }
            }
            catch(Exception e)
            {

            }
            return output.TrimEnd(',', ' ');
        }

        public override void UpdateFromString(string valueStr, bool notify = false, bool roOverride = false)
        {
            if (ReadOnly && !roOverride) return;

            if (string.IsNullOrEmpty(valueStr)) return;

            try
            {
                byte newValue;

                if (Units == UnitType.Hex || Units == UnitType.Bitmapped)
                {
                    if (valueStr.StartsWith("0x"))
                    {
                        newValue = Convert.ToByte(valueStr.Replace("0x", ""), 16);
                    }
                    else
                    {
                        try
                        {
                            newValue = Convert.ToByte(valueStr);
                        }
                        catch
                        {
                            var bits = Bits.Find(en => en.Value == valueStr);
                            newValue = (byte)(value | bits.Id);
                        }
                    }
                }
                else if (Units == UnitType.Enum)
                {
                    var val = Enums.Find(en => en.Value == valueStr);

                    if (val != null)
                    {
                        newValue = (byte)val.Id;
                    }
                    else
                    {
                        newValue = Convert.ToByte(valueStr);
                    }
                }
                else
                {
                    newValue = Convert.ToByte(Convert.ToSingle(valueStr) * Scale);
                }

                if (newValue != value)
                {
                    value = newValue;
                    Changed = true;
                }

                if (notify) Notify();
            }
            catch (Exception)
            {

            }
        }

        public override void UpdateToComms(byte[] values, ref ushort index)
        {
            values[index] = value;

            index += Size;
            Changed = false;
        }
    }

    // ReSharper disable once InconsistentNaming
    public class RegisterAsc16 : Register
    {
        /// <summary>
        /// Always 16 characters once set from text, padded with spaces; from comms it holds all 16
        /// received bytes, NULs included.
        /// </summary>
        private string value;

        public RegisterAsc16(ModuleRegister moduleRegister, byte _node, bool _readOnly) : base(moduleRegister, _node,
            _readOnly, 16)
        {
            value = string.Empty;
            this.UpdateAttributes(moduleRegister);

            Changed = false;
        }

        public override bool Validate(string value)
        {
            // Only the length is checked: at most 16 characters.
            if (value.Length > Size)
            {
                return false;
            }
            return true;
        }
        
        public override void UpdateFromComms(byte[] values, ref ushort index)
        {
            value = string.Empty;

            for (int i = 0; i < Size; i++)
            {
                // Each byte becomes the char with the same code, 0–255, so no text decoding is
                // applied.
                value += Convert.ToChar(values[index + i]);
            }

            index += Size;

            Notify();
        }

        public override string ToString()
        {
            // Any NUL character makes the whole text show as empty; otherwise trailing space
            // padding is dropped.
            if (value.Contains('\x00'))
            {
                return string.Empty;
            }
            else
            {
                return value.TrimEnd(' ');
            }
        }

        public override void UpdateFromString(string valueStr, bool notify = false, bool roOverride = false)
        {
            if (ReadOnly && !roOverride) return;

            if (valueStr.Length > Size)
            {
                valueStr = valueStr.Substring(0, Size);
            }

            // Truncating then padding keeps the stored text at exactly 16 characters, so texts
            // differing only in trailing spaces compare equal and set no Changed.
            valueStr = valueStr.PadRight(Size);

            if (valueStr != value)
            {
                value = valueStr;
                Changed = true;
            }

            if (notify) Notify();
        }

        public override void UpdateToComms(byte[] values, ref ushort index)
        {
            for (int i = 0; i < Size; i++)
            {
                // Pre-filling spaces covers a value shorter than Size, such as the empty string
                // set by the constructor.
                values[index + i] = (byte)' ';
            }

            // ASCII encoding turns characters above 127 into '?'.
            System.Text.Encoding.ASCII.GetBytes(value).CopyTo(values, index);

            index += Size;

            Changed = false;
        }
    }

    // ReSharper disable once InconsistentNaming
    public class RegisterFloat : Register
    {
        private float value;

        public RegisterFloat(ModuleRegister moduleRegister, byte _node, bool _readOnly) : base(moduleRegister, _node,
            _readOnly, 4)
        {
            this.UpdateAttributes(moduleRegister);

            Changed = false;
        }

        public override bool Validate(string value)
        {
            bool result = true;

            try
            {
                // Parsing follows the current culture, as does UpdateFromString, so the decimal
                // separator depends on the machine's settings.
                var valuex = Convert.ToSingle(value);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public override void UpdateFromComms(byte[] values, ref ushort index)
        {
            value = BitConverter.ToSingle(values, index);

            index += Size;

            Notify();
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public override string DecodeToString()
        {
            if (float.IsNaN(value) || float.IsInfinity(value))
            {
                return "- - -";
            }
            else
            {
                // Dp hashes give up to Dp decimals with trailing zeros dropped: Dp 2 shows 3.14159
                // as 3.14 and 2.0 as 2.
                string dp = new string('#', Dp);
                return string.Format($"{{0:0.{dp}}}", value);
            }
        }

        public override void UpdateFromString(string valueStr, bool notify = false, bool roOverride = false)
        {
            if (ReadOnly && !roOverride) return;

            if (string.IsNullOrEmpty(valueStr)) return;

            try
            {
                // Unlike the integer registers, float text is stored without applying Scale.
                float newValue = Convert.ToSingle(valueStr);

                if (newValue != value)
                {
                    value = newValue;
                    Changed = true;
                }

                if (notify) Notify();
            }
            catch (Exception)
            {

            }
        }

        public override void UpdateToComms(byte[] values, ref ushort index)
        {
            // Four bytes in machine byte order, matching UpdateFromComms.
            BitConverter.GetBytes(value).CopyTo(values, index);

            index += Size;

            Changed = false;
        }
    }
}
