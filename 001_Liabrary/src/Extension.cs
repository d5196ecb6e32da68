using System;
using System.Globalization;

namespace Liabrary
{
    // Forgiving conversions used all over the program: null, DBNull, empty or unreadable values
    // give "", 0 or DateTime.MinValue instead of an exception. Each one is called three ways:
    // Extension.ToDouble(v), v.ToDouble(), and plain ToDouble(v) under `using static
    // Liabrary.Extension` (C# does not import extension methods as plain names, so the generic
    // twin serves that form).
    public static class Extension
    {
        // Date texts as the screens' masked boxes and the SQL texts hold them, day first.
        private static readonly string[] DateFormats =
        {
            "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "dd/MM/yy", "dd-MM-yy",
            "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy H:mm:ss", "dd/MM/yyyy hh:mm:ss tt", "dd-MM-yyyy HH:mm:ss",
            "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyyMMdd",
            "dd-MMM-yyyy", "dd MMM yyyy"
        };

        /// <summary>
        /// DBNull.Value is what ADO.NET data rows hold for a NULL column, so both count as no
        /// value.
        /// </summary>
        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value;
        }

        public static string Tostring(this object value)
        {
            if (IsEmpty(value))
                return "";
            return Convert.ToString(value);
        }

        public static string Tostring<T>(T value)
        {
            return Tostring((object)value);
        }

        public static double ToDouble(this object value)
        {
            if (IsEmpty(value))
                return 0;
            // Text is tried in the current culture first, then the invariant one; NumberStyles.Any
            // also takes currency signs, grouping and parentheses, so with a dot-decimal culture
            // "(12.50)" gives -12.5.
            if (value is string || value is char)
            {
                double result;
                string text = value.ToString().Trim();
                if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result)
                    || double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                    return result;
                return 0;
            }
            // Other types go through Convert, so true gives 1; types it cannot convert, such as
            // DateTime, throw and give 0.
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static double ToDouble<T>(T value)
        {
            return ToDouble((object)value);
        }

        public static decimal ToDecimal(this object value)
        {
            if (IsEmpty(value))
                return 0;
            if (value is string || value is char)
            {
                decimal result;
                string text = value.ToString().Trim();
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result)
                    || decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                    return result;
                return 0;
            }
            // Convert also throws OverflowException for a double beyond decimal's range, which
            // likewise ends as 0.
            try
            {
                return Convert.ToDecimal(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static decimal ToDecimal<T>(T value)
        {
            return ToDecimal((object)value);
        }

        // Whole numbers; a fractional value is rounded the way Convert.ToInt32 rounds it.
        public static int ToInt32(this object value)
        {
            if (IsEmpty(value))
                return 0;
            if (value is string || value is char)
            {
                int result;
                string text = value.ToString().Trim();
                if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                    return result;
                double dResult = ToDouble(text);
                // Out-of-range text gives 0 rather than throwing; "3000000000" fails int.TryParse,
                // reads as 3e9 and lands here.
                if (dResult > int.MaxValue || dResult < int.MinValue)
                    return 0;
                // Convert.ToInt32 rounds halves to even: "2.5" gives 2 and "3.5" gives 4.
                return Convert.ToInt32(dResult);
            }
            try
            {
                // Non-text values round the same way; out-of-range ones throw OverflowException
                // and give 0.
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int ToInt32<T>(T value)
        {
            return ToInt32((object)value);
        }

        public static DateTime ToDateTime(this object value)
        {
            if (IsEmpty(value))
                return DateTime.MinValue;
            if (value is DateTime)
                return (DateTime)value;
            if (value is DateTimeOffset)
                return ((DateTimeOffset)value).DateTime;
            DateTime result;
            string text = value.ToString().Trim();
            // First as the current culture writes dates (ToShortDateString, ToString), then day first.
            DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            if (DateTime.TryParseExact(text, new[] { dtf.ShortDatePattern, dtf.ShortDatePattern + " " + dtf.LongTimePattern }, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out result))
                return result;
            // The day-first list is tried only after the culture's own short patterns fail, so an
            // ambiguous text follows the culture.
            if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result))
                return result;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out result))
                return result;
            // DateTime.MinValue is the "no date" answer that IsDate checks for.
            return DateTime.MinValue;
        }

        public static DateTime ToDateTime<T>(T value)
        {
            return ToDateTime((object)value);
        }

        public static bool IsDate(this object value)
        {
            if (IsEmpty(value))
                return false;
            if (value is DateTime)
                return true;
            // A text that reads as DateTime.MinValue itself therefore counts as not a date.
            return ToDateTime(value) != DateTime.MinValue;
        }

        // A key character is numeric when it is a digit; any other value when it reads as a number.
        public static bool IsNumeric(this object value)
        {
            if (IsEmpty(value))
                return false;
            if (value is char)
                return char.IsDigit((char)value);
            double result;
            return double.TryParse(value.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out result);
        }

        public static string Left(this string value, int length)
        {
            if (value == null)
                return "";
            // A negative length gives "", and a length at or beyond the text's length gives the
            // whole text.
            return value.Length <= length ? value : value.Substring(0, Math.Max(length, 0));
        }

        public static string Right(this string value, int length)
        {
            if (value == null)
                return "";
            // Takes from the end: ("ABCDE", 2) gives "DE"; a negative length gives "".
            return value.Length <= length ? value : value.Substring(value.Length - Math.Max(length, 0));
        }

        // The text between the first `start` and the next `end` after it, e.g. "#Rate#*2"
        // gives "Rate" for ("#", "#"); "" when either is missing.
        public static string Between(this string value, string start, string end)
        {
            if (value == null)
                return "";
            int nStart = value.IndexOf(start, StringComparison.Ordinal);
            if (nStart < 0)
                return "";
            nStart += start.Length;
            // The end marker is searched for only after the start marker, so with equal markers
            // the same "#" is not found twice.
            int nEnd = value.IndexOf(end, nStart, StringComparison.Ordinal);
            if (nEnd < 0)
                return "";
            return value.Substring(nStart, nEnd - nStart);
        }
    }
}
