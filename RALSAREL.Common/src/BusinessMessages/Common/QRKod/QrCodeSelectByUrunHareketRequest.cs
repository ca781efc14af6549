/*
 * Data contract request with four integers, AlisKalemID, SatisKalemID, EmanetID and IslemTipi;
 * every one defaults to 0, so a zero id and an omitted id look the same.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodeSelectByUrunHareketRequest : BaseBusinessRequest
    {
        [DataMember]
        public int AlisKalemID { get; set; }
        [DataMember]
        public int SatisKalemID { get; set; }
        [DataMember]
        public int EmanetID { get; set; }
        [DataMember]
        public int IslemTipi { get; set; }
    }
}
