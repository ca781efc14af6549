/*
 * Request carrying a FaturaIdList marked DataMember and a UrunIdList. The response returns
 * ralsarel_view_faturakalemler rows in FaturaKalemListesi, and both lists start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class UrunAlimKalemRaporRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> FaturaIdList { get; set; }
        public List<int> UrunIdList { get; set; }
    }

    [DataContract]
    public class UrunAlimKalemRaporResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_faturakalemler> FaturaKalemListesi { get; set; }
    }
}
