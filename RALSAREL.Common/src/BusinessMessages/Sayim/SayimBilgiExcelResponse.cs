/*
 * Response pairing one ralsarel_tbl_sayim_ana_sayim row with a list of UrunBilgi items; unlike
 * SayimBilgiGetirObjectsResponse it carries no SayilmayanUrunler list.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Sayim;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiExcelResponse: BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_sayim_ana_sayim AnaSayimBilgi { get; set; }
        [DataMember]
        public List<UrunBilgi> UrunBilgiler { get; set; }
    }
}
