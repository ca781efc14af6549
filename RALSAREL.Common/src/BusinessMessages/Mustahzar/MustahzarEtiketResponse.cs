/*
 * Response returning rx_tbl_mustetiket rows in EtiketBilgiList, which stays null unless the sender
 * fills it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class MustahzarEtiketResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<rx_tbl_mustetiket> EtiketBilgiList { get; set; }
    }
}
