/*
 * Kinds of content the builders render: HTML maps each one to a tag, and plain text maps each one
 * to a line ending.
 */
namespace QuariLio.Common.Formatting
{
    public enum ContentType
    {
        Heading1,
        Paragraph,
        Bold,
        LineBreak
    }
}
