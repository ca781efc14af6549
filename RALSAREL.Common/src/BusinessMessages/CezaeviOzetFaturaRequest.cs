/*
 * Request carrying view rows and an account view record as data members; ReceteIdList has no
 * DataMember, so data-contract serialization leaves it out.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages
{
    [DataContract]
    public class CezaeviOzetFaturaRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_view_cezaevi_farkli_ozet> ReceteListesi { get; set; }

        [DataMember]
        public ralsarel_view_cari KurumBilgi { get; set; }

        public List<int> ReceteIdList { get; set; }
    }
}
