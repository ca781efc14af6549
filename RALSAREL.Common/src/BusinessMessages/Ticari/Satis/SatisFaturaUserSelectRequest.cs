/*
 * Sends a FaturaId. SatisFaturaUserSelectResponse returns a ralsarel_tbl_kullanicilar record for
 * it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaUserSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
}
