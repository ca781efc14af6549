/*
 * Sends a list of barcode and quantity items and gets the same item type back. EnjecktorIlacBilgi
 * extends BaseBusinessResponse, so each item also carries the base response fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaEnjektorKontrolRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<EnjecktorIlacBilgi> IlacBilgi { get; set; }
    }

    [DataContract]
    public class MedulaEnjektorKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<EnjecktorIlacBilgi> EnjektorBilgi { get; set; }
    }

    [DataContract]
    public class EnjecktorIlacBilgi : BaseBusinessResponse
    {
        [DataMember]
        public string Barkod { get; set; }
        [DataMember]
        public int Adet { get; set; }
        /// <summary>
        /// Olcu has no DataMember attribute, so data-contract serialization leaves it out.
        /// </summary>
        public decimal Olcu { get; set; }
    }
}
