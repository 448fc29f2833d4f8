using System;
using System.Globalization;

namespace RentaRel.Utils
{
    /// <summary>
    /// Typed reads of an object value. A value already of the type comes back as it is; text is
    /// parsed with the invariant culture; null, and text that does not parse, give "", 0 or false.
    /// </summary>
    public class Math
    {
        private Math()
        {
        }

        public static string GetValueAsString(object value)
        {
            if (value == null)
                return "";
            if (value is DateTime)
                return ((DateTime)value).ToString("s", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int GetValueAsInt(object value)
        {
            if (value is int)
                return (int)value;
            int result;
            int.TryParse(GetValueAsString(value), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
            return result;
        }

        public static double GetValueAsFloat(object value)
        {
            return GetValueAsDouble(value);
        }

        public static double GetValueAsDouble(object value)
        {
            if (value is double)
                return (double)value;
            double result;
            double.TryParse(GetValueAsString(value), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            return result;
        }

        public static bool GetValueAsBool(object value)
        {
            if (value is bool)
                return (bool)value;
            bool result;
            bool.TryParse(GetValueAsString(value), out result);
            return result;
        }
    }
}
