/*
 * Request with an optional start and end date, both nullable DateTime, so either may be left
 * unset.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    [DataContract]
    public class KofreSelectRequest : BaseBusinessRequest
    {

        [DataMember]
        public DateTime? BaslangicTarih { get; set; }

        [DataMember]
        public DateTime? BitisTarih { get; set; }

    }
}
