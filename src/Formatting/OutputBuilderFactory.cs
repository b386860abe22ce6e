/*
 * Picks the builder for an output format, and each call returns a new builder with its own empty
 * buffer.
 */
using System;
using QuariLio.Common.Formatting.Html;
using QuariLio.Common.Formatting.PlainText;

namespace QuariLio.Common.Formatting
{
    public static class OutputBuilderFactory
    {
        public static IOutputBuilder Create(OutputFormat format)
        {
            switch (format)
            {
                case OutputFormat.Html:
                    return new HtmlOutputBuilder();
                case OutputFormat.PlainText:
                    return new PlainTextOutputBuilder();
                default:
                    // Reached only for values outside the enum, such as an integer cast to
                    // OutputFormat.
                    throw new ArgumentOutOfRangeException(nameof(format), format, null);
            }
        }
    }
}
