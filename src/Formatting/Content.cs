/*
 * KeyValueNotNull turns a label and a value into "label: value" through
 * TextOutputFormatter.Stringify. It returns null when the value is null or prints as empty, and
 * OutputBuilder.AppendAll skips such nulls. For example, ("Paid", true) gives "Paid: Ano".
 */
namespace QuariLio.Common.Formatting
{
    public class Content{

        public static string KeyValueNotNull<T>(string annotation, T val, string separator = ": ")
        {
            if (val == null || string.IsNullOrEmpty(val.ToString()))
            {
                return null;
            }
            return annotation + separator + TextOutputFormatter.Stringify(val);
        }
    }
}
