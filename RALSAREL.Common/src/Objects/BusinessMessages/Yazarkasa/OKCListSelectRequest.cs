/*
 * Filter for the OKC list; each member is nullable, so a caller may leave any criterion null.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCListSelectRequest : BaseBusinessRequest
    {
        public int? id { get; set; }
        public string okc_name { get; set; }
        public string connected_pc_name { get; set; }
        public bool? shared { get; set; }
        public bool? active { get; set; }
        public int? status { get; set; }
        public bool? deleted { get; set; }
        public int? okc_types_id { get; set; }
    }
}
