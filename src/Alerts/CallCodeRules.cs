/*
 * Defines four kinds of call code and converts them between text and two bytes: the None marker,
 * analog values from 60.0 to 260.0 with one decimal, digital codes DxxxN and intercom codes DxxxI
 * whose middle digits run 0 to 7. Subclasses say through the abstract members which kinds apply.
 * GetAllCodes turns those answers into a choice list, NormalizeCode cleans typed input, and
 * EncodeCode and DecodeCode map a code to bytes and back.
 */
using System;
using App.Options;

namespace Alerts
{
    internal abstract class CallCodeRules
    {
        /// <summary>
        /// Marker for no code; NormalizeCode falls back to it, and EncodeCode and DecodeCode pair
        /// it with the bytes FF FF.
        /// </summary>
        public static string NoneValue = "None";

        public abstract Toggle GetRowKind();

        public abstract bool IsNone();

        public abstract bool IsAnalog();

        public abstract bool IsDigital();

        public abstract string[] GetIntercomCodes();

        public abstract string[] GetNumberCodes();

        /// <summary>
        /// The order is fixed: None when IsNone, then the intercom codes, then each number as
        /// DxxxN, then, only when IsAnalog, each number again as DxxxI. Numbers 001 and 002 with
        /// both flags set give None, the intercom codes, D001N, D002N, D001I, D002I.
        /// </summary>
        public string[] GetAllCodes()
        {
            System.Collections.Generic.List<string> codes = new System.Collections.Generic.List<string>();
            if (IsNone())
            {
                codes.Add(NoneValue);
            }
            codes.AddRange(GetIntercomCodes());
            string[] array = GetNumberCodes();
            foreach (string number in array)
            {
                codes.Add("D" + number + "N");
            }
            if (IsAnalog())
            {
                foreach (string number in GetNumberCodes())
                {
                    codes.Add("D" + number + "I");
                }
            }
            return codes.ToArray();
        }

        public string NormalizeCode(string code)
        {
            // Null, empty or longer than five characters gives None; text that fails to parse in
            // any branch below also gives None.
            if (string.IsNullOrEmpty(code) || code.Length > 5)
            {
                code = NoneValue;
            }
            else
            {
                double num = 0.0;
                int num2 = 0;
                code = code.ToUpper();
                if (code.StartsWith("D", true, null) && code.EndsWith("N", true, null))
                {
                    // Trim strips every leading and trailing D or N, so "d23n" (upper-cased to
                    // D23N) becomes "23" and is rebuilt as D023N. An 8 or 9 in the result turns
                    // the whole code into D777N, e.g. "D18N" gives D018N and then D777N.
                    code = code.Trim(new char[]
                    {
                        'D',
                        'd',
                        'N',
                        'n'
                    });
                    try
                    {
                        num2 = Convert.ToInt32(code);
                        code = "D" + num2.ToString("000") + "N";
                        if (code.IndexOf('8') >= 0 || code.IndexOf('9') >= 0)
                        {
                            code = "D777N";
                        }
                        return code;
                    }
                    catch
                    {
                        code = NoneValue;
                        return code;
                    }
                }
                // The same steps apply to codes ending in I, with D777I as the replacement.
                if (code.StartsWith("D", true, null) && code.EndsWith("I", true, null))
                {
                    code = code.Trim(new char[]
                    {
                        'D',
                        'd',
                        'I',
                        'i'
                    });
                    try
                    {
                        num2 = Convert.ToInt32(code);
                        code = "D" + num2.ToString("000") + "I";
                        if (code.IndexOf('8') >= 0 || code.IndexOf('9') >= 0)
                        {
                            code = "D777I";
                        }
                        return code;
                    }
                    catch
                    {
                        code = NoneValue;
                        return code;
                    }
                }
                // Any other text is read as a number and clamped to 60 through 260: "67" gives
                // 67.0, "300" gives 260.0 and "5" gives 60.0. Parsing and formatting follow the
                // current culture.
                try
                {
                    num = Convert.ToDouble(code);
                    if (num > 260.0)
                    {
                        num = 260.0;
                    }
                    else if (num < 60.0)
                    {
                        num = 60.0;
                    }
                    code = num.ToString("F1");
                }
                catch
                {
                    code = NoneValue;
                }
            }
            return code;
        }

        public static bool IsNoneCode(string code)
        {
            return string.IsNullOrEmpty(code) || code == NoneValue;
        }

        /// <summary>
        /// Both range ends are inclusive, so "60" and "260.0" pass.
        /// </summary>
        public static bool IsAnalogCode(string code)
        {
            double num = 0.0;
            return double.TryParse(code, out num) && num >= 60.0 && num <= 260.0;
        }

        /// <summary>
        /// Needs exactly five characters, D first and N last in either case, and digits 0 to 7 in
        /// between; D018N fails on the 8.
        /// </summary>
        public static bool IsDigitalCode(string code)
        {
            if (string.IsNullOrEmpty(code) || code.Length != 5)
            {
                return false;
            }
            string text = code.ToUpper();
            if (text.StartsWith("D", true, null) && text.EndsWith("N", true, null))
            {
                for (int i = 1; i < 4; i++)
                {
                    if (text[i] < '0' || text[i] > '7')
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public static bool IsIntercomCode(string code)
        {
            if (string.IsNullOrEmpty(code) || code.Length != 5)
            {
                return false;
            }
            string text = code.ToUpper();
            if (text.StartsWith("D", true, null) && text.EndsWith("I", true, null))
            {
                for (int i = 1; i < 4; i++)
                {
                    if (text[i] < '0' || text[i] > '7')
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the decimal digits of a code as hex nibbles. None, null or empty gives FF FF.
        /// </summary>
        public static byte[] EncodeCode(string code)
        {
            byte[] array = new byte[2];
            if (string.IsNullOrEmpty(code) || code == NoneValue)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = byte.MaxValue;
                }
            }
            else
            {
                string text = code.ToUpper();
                if (text.EndsWith("N"))
                {
                    // D023N gives byte 0 = 0x23 from its last two digits and byte 1 = 0x80 from 8
                    // plus its first digit.
                    array.SetValue(byte.Parse(text.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 0);
                    array.SetValue(byte.Parse("8" + text.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
                }
                else if (text.EndsWith("I"))
                {
                    array.SetValue(byte.Parse(text.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 0);
                    // C takes the place of 8, so D023I gives 0x23, 0xC0.
                    array.SetValue(byte.Parse("C" + text.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
                }
                else
                {
                    // Analog 123.4 puts the digit before the point and the tenths digit in byte 0
                    // (0x34) and the leading digits in byte 1 (0x12); 67.0 gives 0x70, 0x06. The
                    // code expects exactly one digit after the point, which is the form
                    // NormalizeCode produces.
                    array.SetValue(byte.Parse(text.Substring(text.Length - 3, 1) + text.Substring(text.Length - 1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 0);
                    array.SetValue(byte.Parse("0" + text.Substring(0, text.Length - 3), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
                }
            }
            return array;
        }

        /// <summary>
        /// Picks the kind from the byte at offset + 1: below 48 is analog, below 144 digital, below
        /// 208 intercom, and anything higher None. When ByteConverter.BcdToInt maps 0x23 to 23, the
        /// pair 0x23, 0x80 gives D023N, the pair 0x34, 0x12 gives 123.4, and FF FF gives None.
        /// </summary>
        public static string DecodeCode(byte[] data, int offset)
        {
            string result;
            if (data[offset + 1] < 48)
            {
                result = ((double)(ByteConverter.BcdToInt(data[offset + 1]) * 100 + ByteConverter.BcdToInt(data[offset]))
                       * 0.1).ToString("F1");
            }
            else if (data[offset + 1] < 144)
            {
                result = ((data[offset + 1] - 128) * 100 + ByteConverter.BcdToInt(data[offset])).ToString("000");
                result = ("D" + result + "N").ToString();
            }
            else if (data[offset + 1] < 208)
            {
                result = ((data[offset + 1] - 192) * 100 + ByteConverter.BcdToInt(data[offset])).ToString("000");
                result = ("D" + result + "I").ToString();
            }
            else
            {
                result = NoneValue;
            }
            return result;
        }
    }
}
