/*
 * Turns text into numbers and booleans without throwing; each method returns a default on failure.
 * The long parser is the base for the int, short and bool parsers, which add their own checks. The
 * double and decimal parsers work on their own. All parsing uses the current culture.
 */
using System;
using System.Globalization;

namespace UtilCommon
{
    /// <summary>
    /// 字符串到数值类型的转换
    /// </summary>
    public static class ConvertType
    {
        /// <summary>
        /// 转换为long，不能转换时返回-1
        /// </summary>
        public static long StrToLong(string str)
        {
            // A failed parse and the text "-1" both give -1 here.
            return StrToLong(str, -1);
        }

        /// <summary>
        /// 转换为long，不能转换时返回默认值
        /// </summary>
        public static long StrToLong(string str, long defaultValue)
        {
            long value;
            // NumberStyles.Integer accepts an optional sign and surrounding whitespace, but no
            // decimal point or group separator. So "12.0" falls through to the double attempt, and
            // "1,000" fails both attempts.
            if (long.TryParse(str, NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            // A whole number written with a decimal part ("12.0") still converts.
            double number;
            // Float also accepts an exponent, so "1e3" gives 1000; a null or empty str fails both
            // parses and returns defaultValue.
            if (double.TryParse(str, NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                && number >= long.MinValue && number <= long.MaxValue)
            {
                // The cast drops the fraction toward zero: "12.7" gives 12 and "-3.9" gives -3.
                return (long)number;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换为int，不能转换时返回-1
        /// </summary>
        public static int StrToInt(string str)
        {
            return StrToInt(str, -1);
        }

        /// <summary>
        /// 转换为int，不能转换时返回默认值
        /// </summary>
        public static int StrToInt(string str, int defaultValue)
        {
            // long.MinValue marks failure and lies below int.MinValue, so failed text and
            // out-of-range text such as "3000000000" both return defaultValue.
            long value = StrToLong(str, long.MinValue);
            if (value < int.MinValue || value > int.MaxValue)
            {
                return defaultValue;
            }
            return (int)value;
        }

        /// <summary>
        /// 转换为short，不能转换时返回-1
        /// </summary>
        public static short StrToShort(string str)
        {
            return StrToShort(str, -1);
        }

        /// <summary>
        /// 转换为short，不能转换时返回默认值
        /// </summary>
        public static short StrToShort(string str, short defaultValue)
        {
            // Same scheme for short: "40000" returns defaultValue, while "12.9" gives 12 through
            // StrToLong.
            long value = StrToLong(str, long.MinValue);
            if (value < short.MinValue || value > short.MaxValue)
            {
                return defaultValue;
            }
            return (short)value;
        }

        /// <summary>
        /// 转换为double，不能转换时返回-1
        /// </summary>
        public static double StrToDouble(string str)
        {
            return StrToDouble(str, -1);
        }

        /// <summary>
        /// 转换为double，不能转换时返回默认值
        /// </summary>
        public static double StrToDouble(string str, double defaultValue)
        {
            double value;
            // AllowThousands lets "1,234.5" read as 1234.5 where the current culture uses a comma
            // to group digits.
            if (double.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换为decimal，不能转换时返回-1
        /// </summary>
        public static decimal StrToDecimal(string str)
        {
            return StrToDecimal(str, -1);
        }

        /// <summary>
        /// 转换为decimal，不能转换时返回默认值
        /// </summary>
        public static decimal StrToDecimal(string str, decimal defaultValue)
        {
            decimal value;
            if (decimal.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换为bool，不能转换时返回false
        /// </summary>
        public static bool StrToBool(string str)
        {
            return StrToBool(str, false);
        }

        /// <summary>
        /// 转换为bool（true/false 或 1/0），不能转换时返回默认值
        /// </summary>
        public static bool StrToBool(string str, bool defaultValue)
        {
            bool value;
            // bool.TryParse ignores case, so "TRUE" and "false" are read directly.
            if (bool.TryParse(str, out value))
            {
                return value;
            }
            // Text that bool.TryParse rejects is tried as a number: "0" gives false, "2" or "-1"
            // give true, and "abc" gives defaultValue.
            long number = StrToLong(str, long.MinValue);
            if (number == long.MinValue)
            {
                return defaultValue;
            }
            return number != 0;
        }
    }
}
