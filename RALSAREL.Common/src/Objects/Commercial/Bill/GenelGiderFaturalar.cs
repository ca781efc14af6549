/*
 * Same shape as Faturalar for the genel gider tables: a ralsarel_tbl_genel_gider_fatura header
 * plus its item array, both serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class GenelGiderFaturalar
    {
        [DataMember]
        public ralsarel_tbl_genel_gider_fatura_kalemler[] ggFaturaKalemler { get; set; }
        [DataMember]
        public ralsarel_tbl_genel_gider_fatura ggFaturaBilgi { get; set; }
    }
}
