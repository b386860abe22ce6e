/*
 * Output builder preset to produce plain text through PlainTextContentBuilder.
 */
namespace QuariLio.Common.Formatting.PlainText
{
    internal class PlainTextOutputBuilder : OutputBuilder
    {
        internal PlainTextOutputBuilder() : base(new PlainTextContentBuilder()){}
    }
}
