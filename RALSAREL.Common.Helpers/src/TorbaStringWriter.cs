using System.IO;
using System.Text;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// A StringWriter that reports UTF-8, so XmlSerializer writes encoding="utf-8" in the XML
    /// header instead of the utf-16 of a plain StringWriter.
    /// </summary>
    public class TorbaStringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
