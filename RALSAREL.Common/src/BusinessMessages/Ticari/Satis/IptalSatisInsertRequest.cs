using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Carries the line items and header values of a cancelled sale to be stored.
    /// </summary>
    [DataContract]
    public class IptalSatisInsertRequest : BaseBusinessRequest
    {
        /// <summary>
        /// With [DataContract] on the class and [DataMember] on these members, the serializer
        /// writes these properties.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_satis_fatura_kalem> SatisFaturaKalemler { get; set; }
        [DataMember]
        public int KullaniciId { get; set; }
        /// <summary>
        /// Opening time of the cancelled sale.
        /// </summary>
        [DataMember]
        public DateTime AcilmaTarih { get; set; }
        [DataMember]
        public int HastaId { get; set; }
        /// <summary>
        /// An int code; its values are set by the service that reads it.
        /// </summary>
        [DataMember]
        public int SatisTipi { get; set; }
    }
}
