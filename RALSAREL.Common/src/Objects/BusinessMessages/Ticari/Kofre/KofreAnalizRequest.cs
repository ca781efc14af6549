/*
 * Request for the Kofre analysis: a flag, an optional date window and two double thresholds, each
 * a DataMember the DataContract serializer carries.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    [DataContract]
    public class KofreAnalizRequest : BaseBusinessRequest
    {
        /// <summary>
        /// IlaclariDahilEt is a plain bool, so it arrives false unless the caller sets it.
        /// </summary>
        [DataMember]
        public bool IlaclariDahilEt { get; set; }
        /// <summary>
        /// BaslangicTarihi and BitisTarihi are nullable, so a caller can leave either end of the
        /// window unset.
        /// </summary>
        [DataMember]
        public DateTime? BaslangicTarihi { get; set; }
        [DataMember]
        public DateTime? BitisTarihi { get; set; }
        [DataMember]
        public Double MinimumFrekans { get; set; }
        [DataMember]
        public Double GuvenAraligi { get; set; }
    }
}
