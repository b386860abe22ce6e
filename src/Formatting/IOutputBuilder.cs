/*
 * Accumulates formatted pieces, and Build returns everything appended so far.
 */
namespace QuariLio.Common.Formatting
{
    public interface IOutputBuilder
    {
        string Build();
        void Append(ContentType t, string content);
        void AppendAll(ContentType t, params string[] content);
    }
}
