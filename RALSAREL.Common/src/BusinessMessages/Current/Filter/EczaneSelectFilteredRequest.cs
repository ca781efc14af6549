/*
 * Data contract request with five string fields, eczane_adi, tel1, eposta, vergi_dairesi and il;
 * each is null when the caller leaves it unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class EczaneSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string eczane_adi { get; set; }

        [DataMember]
        public string tel1 { get; set; }

        [DataMember]
        public string eposta { get; set; }

        [DataMember]
        public string vergi_dairesi { get; set; }

        [DataMember]
        public string il { get; set; }
    }
}
