/*
 * Response that returns rows of ralsarel_view_rpt_emanet_hasta_dokum in DokumList; the list is
 * null unless the sender assigns it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetDokumSelectResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_rpt_emanet_hasta_dokum> DokumList { get; set; }
    }
}
