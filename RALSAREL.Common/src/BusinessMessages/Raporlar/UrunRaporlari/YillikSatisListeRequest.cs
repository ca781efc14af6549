/*
 * Request whose only field of its own is a List<int> UrunIdList marked DataMember. It starts null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class YillikSatisListeRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }
    }
}
