// Stand-in for Microsoft.VisualBasic (Debian's Mono ships no Microsoft.VisualBasic.dll): the conversion and
// date helpers and the attribute that Page4_Execute uses.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Conversions
    {
        public static int ToInteger(object value)
        {
            return Convert.ToInt32(value, CultureInfo.CurrentCulture);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic
{
    public static class DateAndTime
    {
        public static DateTime Now => DateTime.Now;
    }

    public static class Information
    {
        public static bool IsDBNull(object expression)
        {
            return expression is DBNull;
        }
    }
}
