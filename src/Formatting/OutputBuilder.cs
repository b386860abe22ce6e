/*
 * Collects fragments rendered by an injected IContentBuilder into one StringBuilder, so a subclass
 * only has to choose the format.
 */
using System.Linq;
using System.Text;

namespace QuariLio.Common.Formatting
{
    internal abstract class OutputBuilder: IOutputBuilder
    {
        readonly IContentBuilder _contentBuilder;
        readonly StringBuilder _sb = new StringBuilder();

        protected OutputBuilder(IContentBuilder contentBuilder)
        {
            _contentBuilder = contentBuilder;
        }
        /// <summary>
        /// Build does not clear the buffer, so repeated calls return the growing text.
        /// </summary>
        public string Build()
        {
            return _sb.ToString();
        }

        public void Append(ContentType t, string content)
        {
            _sb.Append(_contentBuilder.Build(t, content));
        }

        public void AppendAll(ContentType t, params string[] content)
        {
            // Null entries are skipped, so results of Content.KeyValueNotNull can be passed in
            // directly. Empty strings are still rendered.
            foreach (var cc in content.Where(cc => cc != null))
            {
                Append(t, cc);
            }
        }
    }
}
