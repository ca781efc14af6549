/*
 * Response that returns ralsarel_view_alis_farklilik_rapor rows in FarklilikOzetListesi. The list
 * has no default and stays null until set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class UrunAlisFarklilikRaporResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_alis_farklilik_rapor> FarklilikOzetListesi { get; set; }
    }
}
