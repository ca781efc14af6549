using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.TahsilatOdeme
{
    /// <summary>
    /// Every member here is a public field, and each travels because it is marked DataMember.
    /// </summary>
    [DataContract]
    public class TahsilatOdemeInsertRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Collection or payment type, kept as a plain int.
        /// </summary>
        [DataMember]
        public int Tip;
        /// <summary>
        /// Ids of the transactions this record covers.
        /// </summary>
        [DataMember]
        public int[] IslemIdListesi;
        [DataMember]
        public int Durum;
        [DataMember]
        public List<ralsarel_tbl_tahsilat_urun_detay> UrunDetayBilgileri;
        /// <summary>
        /// Tahsilatlara ödeme bilgisi girilirken o anki paranın <br/>
        /// direk bilgi fişine aktarılması için, sadece bilgi fişi kesen kayıtları ayırır. <br/>
        /// <strong>Gereken Yer:</strong> Ödeme bilgisi ürünler tablosuna kaydedilirken, <br/>
        /// yoksa her kayıt işlemi bilgi fişi kesiyor, bu durumda da fişlerde ödenen tutarlar 0 oluyor. <br/>
        /// </summary>
        [DataMember]
        public bool BilgiFisiMi;
    }
}
