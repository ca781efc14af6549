/*
 * Data contract request with three string filter fields, banka_adi, tel and eposta; each is null
 * when the caller leaves it unset.
 */
using RALSAREL.Common.BusinessMessages.Common;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class BankaSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string banka_adi { get; set; }

        [DataMember]
        public string tel { get; set; }

        [DataMember]
        public string eposta { get; set; }
    }
}
