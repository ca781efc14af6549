/*
 * Sends one FaturaId. SatisFaturaSelectResponse returns a ralsarel_tbl_satis_recete record for it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
}
