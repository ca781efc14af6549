/*
 * Request that carries the flat fields of one cari_hesap entry: a date, several integer ids and
 * codes, a decimal amount and an integer kasaya_dahil value.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class TahsilatInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime islem_tarihi { get; set; }
        [DataMember]
        public int cari_hesap_id { get; set; }
        [DataMember]
        public int cari_hesap_cari_id { get; set; }
        [DataMember]
        public int cari_hesap_islem_tipi { get; set; }
        [DataMember]
        public decimal cari_hesap_tutar { get; set; }
        /// <summary>
        /// The name cari_hasap_odeme_turu is serialized exactly as spelled, so clients must use
        /// this spelling.
        /// </summary>
        [DataMember]
        public int cari_hasap_odeme_turu { get; set; }
        [DataMember]
        public int genel_gider_id { get; set; }
        [DataMember]
        public int user_id { get; set; }
        [DataMember]
        public int kasaya_dahil { get; set; }
    }
}
