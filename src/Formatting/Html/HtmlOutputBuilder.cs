/*
 * Output builder preset to produce HTML through HtmlContentBuilder, created through
 * OutputBuilderFactory.
 */
namespace QuariLio.Common.Formatting.Html
{
    internal class HtmlOutputBuilder : OutputBuilder
    {
        internal HtmlOutputBuilder() : base(new HtmlContentBuilder()){}
    }
}
