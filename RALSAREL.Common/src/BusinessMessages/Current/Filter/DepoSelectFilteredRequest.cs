/*
 * Data contract request with five string fields, depo_adi, tel1, eposta, vergi_dairesi and il,
 * each null when unset; the same shape as EczaneSelectFilteredRequest with depo_adi in place of
 * eczane_adi.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class DepoSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string depo_adi { get; set; }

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
