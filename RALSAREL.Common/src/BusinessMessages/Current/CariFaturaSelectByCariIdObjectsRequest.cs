/*
 * Request message selecting by CariId, with an int FaturaTuru and two date bounds.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariFaturaSelectByCariIdObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public int CariId { get; set; }
        /// <summary>
        /// These dates are nullable, unlike the int members, so a bound can be sent as null instead
        /// of a placeholder date.
        /// </summary>
        [DataMember]
        public DateTime? BaslangicTarihi { get; set; }
        [DataMember]
        public DateTime? BitisTarihi { get; set; }
        [DataMember]
        public int FaturaTuru { get; set; }
    }
}
