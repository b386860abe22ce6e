/*
 * Writes the same content through the HTML and plain-text builders and compares the whole output.
 * It also checks that the factory rejects an undefined format, and it tests KeyValueNotNull
 * formatting of dates, booleans, enums, numbers, null and empty values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using QuariLio.Common.Formatting;
using Xunit;

namespace QuariLio.Common.Tests
{
    public class FormattingTests
    {
        enum State
        {
            /// <summary>
            /// Approved is written as its Display name. Pending has none, so its enum name is
            /// written.
            /// </summary>
            [Display(Name = "Schváleno")]
            Approved,
            Pending
        }

        static string Write(OutputFormat format)
        {
            var builder = OutputBuilderFactory.Create(format);
            builder.Append(ContentType.Heading1, "Tom & Jerry");
            // The null in the middle is left out of both outputs.
            builder.AppendAll(ContentType.Paragraph, "one", null, "two");
            builder.Append(ContentType.Bold, "<b>");
            builder.Append(ContentType.LineBreak, "end");
            return builder.Build();
        }

        [Fact]
        public void HtmlOutputEncodesContentAndSkipsNulls()
        {
            Assert.Equal("<h1>Tom &amp; Jerry</h1><p>one</p><p>two</p><strong>&lt;b&gt;</strong>end<br>", Write(OutputFormat.Html));
        }

        [Fact]
        public void PlainTextOutputBreaksLinesButNotAfterBold()
        {
            // Plain text does no encoding and ends headings, paragraphs and line breaks with CRLF.
            // Bold adds nothing, so "<b>" runs straight into "end".
            Assert.Equal("Tom & Jerry\r\none\r\ntwo\r\n<b>end\r\n", Write(OutputFormat.PlainText));
        }

        [Fact]
        public void UnknownFormatThrows()
        {
            // 7 is not a defined OutputFormat value.
            Assert.Throws<ArgumentOutOfRangeException>(() => OutputBuilderFactory.Create((OutputFormat)7));
        }

        [Fact]
        public void KeyValueNotNullFormatsValuesForCzechReaders()
        {
            Assert.Equal("Datum: 05.02.2026", Content.KeyValueNotNull("Datum", new DateTime(2026, 2, 5)));
            // Booleans become "Ano" or "Ne", and the third argument replaces the default ": "
            // separator.
            Assert.Equal("Aktivní - Ano", Content.KeyValueNotNull("Aktivní", true, " - "));
            Assert.Equal("Stav: Schváleno", Content.KeyValueNotNull("Stav", State.Approved));
            Assert.Equal("Stav: Pending", Content.KeyValueNotNull("Stav", State.Pending));
            Assert.Equal("Počet: 3", Content.KeyValueNotNull("Počet", 3));
            // Both a null and an empty value give null rather than a bare key.
            Assert.Null(Content.KeyValueNotNull<string>("Jméno", null));
            Assert.Null(Content.KeyValueNotNull("Jméno", ""));
            Assert.Equal("Ne", TextOutputFormatter.Stringify(false));
        }
    }
}
