/*
 * Converts values to display text by their runtime type. A DateTime is written as dd.MM.yyyy and a
 * bool as "Ano" or "Ne". An enum uses its Display name when one is set, and anything else uses
 * ToString.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel.DataAnnotations;

namespace QuariLio.Common.Formatting
{
    public class TextOutputFormatter
    {
        private static string FormatDate(DateTime? value)
        {
            return FormatDate(value, "dd.MM.yyyy");
        }

        private static string FormatDate(DateTime? value, string format)
        {
            // A null value gives null rather than an empty string.
            return value?.ToString(format);
        }

        private static string FormatBoolean(bool value)
        {
            return value ? "Ano" : "Ne";
        }

        private static string FormatEnum<T>(T value)
        {
            var memInfo = value.GetType().GetMember(value.ToString());
            // Only the Name of a DisplayAttribute on the enum member is used; a member without one
            // falls back to its identifier.
            var displayAttribute = memInfo.First().GetCustomAttribute<DisplayAttribute>();
            if (displayAttribute != null)
                return displayAttribute.Name;
            return value.ToString();
        }

        public static string Stringify<T>(T val)
        {
            // The runtime type is tested, so a T of object holding a DateTime still gets date
            // formatting. The value must not be null, which KeyValueNotNull checks beforehand.
            var type = val.GetType();
            if (type == typeof(DateTime))
            {
                // Only the date is kept; the time of day is not shown.
                return FormatDate(val as DateTime?);
            }
            if (type == typeof(bool))
            {
                // The cast goes through object because a generic T cannot be cast to bool
                // directly.
                return FormatBoolean((bool)(object)val);
            }
            if (type.IsEnum)
            {
                return FormatEnum(val);
            }
            return val.ToString();
        }
    }
}
