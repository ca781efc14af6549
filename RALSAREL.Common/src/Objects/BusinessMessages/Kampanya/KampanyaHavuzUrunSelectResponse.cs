/*
 * Response carrying a campaign's pool products as a list of ralsarel_view_mustahzar_static_data
 * rows; the list is null until assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanyaHavuzUrunSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> HavuzUrunleri { get; set; }
    }
}
