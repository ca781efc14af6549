/*
 * A plain pair of color and message strings, with no data contract attributes.
 */
namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlHastaRaporColorMessage
    {
        public string color { get; set; }

        public string message { get; set; }

    }
}
