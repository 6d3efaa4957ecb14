// Stand-in for Microsoft.VisualBasic (Debian's Mono ships no Microsoft.VisualBasic.dll): the date and
// DBNull helpers and the attribute that Page4_Execute uses.
using System;

namespace Microsoft.VisualBasic.CompilerServices
{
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
