/*
 * Request message, based on BaseBusinessRequest, that carries the fields for saving one OKC list
 * record. Every field except okc_types_id and the strings is nullable, so a caller can leave it
 * unset.
 */
using System;
using RALSAREL.Common.BusinessMessages;
namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCListSaveRequest : BaseBusinessRequest
    {
        public Nullable<int> id { get; set; }
        public string okc_name { get; set; }
        public string connected_pc_name { get; set; }
        public Nullable<bool> shared { get; set; }
        public Nullable<bool> active { get; set; }
        public string okc_setting { get; set; }
        public int okc_types_id { get; set; }
        public Nullable<bool> deleted { get; set; }
    }
}
