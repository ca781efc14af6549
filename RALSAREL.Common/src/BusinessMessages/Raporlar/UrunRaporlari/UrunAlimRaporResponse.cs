/*
 * Response that returns ralsarel_view_faturalar rows in FaturaListesi, a DataMember list that is
 * null until the handler fills it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class UrunAlimRaporResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_faturalar> FaturaListesi { get; set; }
    }
}
