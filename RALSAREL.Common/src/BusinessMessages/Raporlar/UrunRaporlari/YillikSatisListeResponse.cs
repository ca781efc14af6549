/*
 * Response that lists ralsarel_view_satis_kalem_ozet_bilgi rows in SatisOzetBilgi, a DataMember
 * list left null until assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class YillikSatisListeResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_satis_kalem_ozet_bilgi> SatisOzetBilgi { get; set; }
    }
}
