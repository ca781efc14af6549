/*
 * Response message returning ralsarel_tbl_emanet rows in EmanetList, which stays null unless the
 * sender fills it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class EmanetSelectByQrCodeListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_emanet> EmanetList { get; set; }
    }
}
