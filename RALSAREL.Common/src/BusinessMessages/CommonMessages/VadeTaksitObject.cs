/*
 * Plain pair of strings, taksit and odeme, with no serialization attributes.
 */
namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    public class VadeTaksitObject
    {
        public string taksit { get; set; }
        public string odeme { get; set; }
    }
}
