/*
 * Output formats that OutputBuilderFactory can create builders for.
 */
namespace QuariLio.Common.Formatting
{
    public enum OutputFormat
    {
        Html,
        PlainText
    }
}
