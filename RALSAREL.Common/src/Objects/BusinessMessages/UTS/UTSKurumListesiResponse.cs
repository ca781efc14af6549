/*
 * Response returning ralsarel_view_cari rows in CariListesi together with its own success flag,
 * error flag and error text.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.UTS
{
    [DataContract]
    public class UTSKurumListesiResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_cari> CariListesi { get; set; }
        /// <summary>
        /// These three are independent properties; nothing in this class keeps HasErrorMessage in
        /// step with ErrorMessageText or IsTransactionSuccess.
        /// </summary>
        [DataMember]
        public bool IsTransactionSuccess { get; set; }
        [DataMember]
        public bool HasErrorMessage { get; set; }
        [DataMember]
        public string ErrorMessageText { get; set; }
    }
}
