/*
 * Request to save a Takas invoice: the ralsarel_tbl_takas_fatura header row, its line items as
 * TakasBilgi, a nullable IsUpdate flag and an int TakasFaturaId.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    [DataContract]
    public class TakasFaturaInsertUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<TakasBilgi> TakasList { get; set; }
        [DataMember]
        public ralsarel_tbl_takas_fatura TakasFatura { get; set; }
        /// <summary>
        /// Nullable bool, so a caller can send true, false or leave it null.
        /// </summary>
        [DataMember]
        public bool? IsUpdate { get; set; }
        [DataMember]
        public int TakasFaturaId { get; set; }
    }
}
