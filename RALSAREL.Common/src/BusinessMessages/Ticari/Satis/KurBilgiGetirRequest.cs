/*
 * Carries one date, KurTarih, which is not nullable, so an unset value is sent as
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class KurBilgiGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime KurTarih { get; set; }
    }
}
