/*
 * Filter for OKC types by id, mark, active flag, maximum device count and device type; each member
 * is nullable, so a caller may leave any of them null.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCTypesListSelectRequest : BaseBusinessRequest
    {
        public int? id { get; set; }
        public string device_mark { get; set; }
        public bool? device_active { get; set; }
        public int? max_device_count { get; set; }
        public int? device_type { get; set; }
    }
}
