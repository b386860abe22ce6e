/*
 * Turns one piece of text of a given ContentType into a format-specific fragment.
 */
namespace QuariLio.Common.Formatting
{
    public interface IContentBuilder
    {
        string Build(ContentType type, string content);
    }
}
