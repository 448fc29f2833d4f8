/*
 * Static helpers that escape text for XML element content or attribute values and strip most ASCII
 * control characters. The private constructor keeps the class from being instantiated. Every
 * escaping overload funnels into FormatStringForXML(string, bool).
 */
using System;
using System.Text;

namespace RentaRel.Utils
{
    public class FormatUtils
    {
        private FormatUtils()
        {
        }

        /**
         * Given an Object, translates that into a String that can be wrapped by quotes or not and inserted into
         * and XML stream and assumes that no quotes are desired
         */
        public static string FormatStringForXML(Object valueObj)
        {
            // A null object becomes the text null, whereas a null string passed to the core
            // overload becomes empty.
            return FormatStringForXML((valueObj == null ? "null" : valueObj.ToString()), false);
        }

        public static string FormatStringForXML(Object valueObj, bool quoted)
        {
            return FormatStringForXML((valueObj == null ? "null" : valueObj.ToString()), quoted);
        }

        public static string FormatStringForXML(string valueStr)
        {
            return FormatStringForXML(valueStr, false);
        }

        public static string FormatStringForXMLAttribute(string valueStr, bool quoted)
        {
            // Escaping runs unquoted first so the wrapping quotes added below are not turned into
            // &quot;.
            valueStr = FormatStringForXML(valueStr, false);
            valueStr = valueStr.Replace("\"", "&quot;");
            if (quoted)
                valueStr = "\"" + valueStr + "\"";
            return valueStr;
        }

        public static string FormatStringForXML(string valueStr, bool quoted)
        {
            if (valueStr == null)
                valueStr = "";

            // Ampersands are escaped first; otherwise the ampersands introduced by &lt; and &gt;
            // would be escaped again. For example, a<b&c becomes a&lt;b&#38;c.
            valueStr = valueStr.Replace("&", "&#38;");
            valueStr = valueStr.Replace("<", "&lt;");
            valueStr = valueStr.Replace(">", "&gt;");
            if (quoted)
                valueStr = "\"" + valueStr + "\"";

            return valueStr;
        }

        /**
         * Returns whether or not the given char is kept by SanitizeXmlString.
         */
        public static bool IsLegalXmlChar(char character)
        {

            // Keeps tab (0x09), line feed (0x0A), carriage return (0x0D) and every character from
            // 0x20 up except 0x7F. It rejects 0x00-0x08, 0x0B, 0x0C, 0x0E-0x1F and 0x7F.
            return (character > (char)0x08) &&
                   (character < (char)0x0b || character > (char)0x0c) &&
                   (character < (char)0x0e || character > (char)0x1f) &&
                   (character != (char)0x7f);
        }

        public static string SanitizeXmlString(string sourceStr)
        {
            // Null passes through unchanged. Otherwise rejected characters are dropped, not
            // replaced, so the result may be shorter than the input.
            if (sourceStr == null) return sourceStr;

            StringBuilder sb = new StringBuilder(sourceStr.Length);

            foreach (char c in sourceStr)
            {
                if (IsLegalXmlChar(c))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }
    }
}
