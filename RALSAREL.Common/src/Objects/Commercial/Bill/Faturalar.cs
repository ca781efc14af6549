/*
 * Serializable pair of a ralsarel_tbl_fatura header and its FaturaKalemler array; both are data
 * members.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class Faturalar
    {
        [DataMember]
        public FaturaKalemler[] FaturaKalemler { get; set; }
        [DataMember]
        public ralsarel_tbl_fatura FaturaBilgi { get; set; }
    }
}
