/*
 * Response message whose only own member, EmanetList, carries rows of the
 * ralsarel_view_emanet_detayli_dokum type; the list stays null unless the sender fills it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class EmanetDetayliDokumResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_emanet_detayli_dokum> EmanetList { get; set; }
    }
}
