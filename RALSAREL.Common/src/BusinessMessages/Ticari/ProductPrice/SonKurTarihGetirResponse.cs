/*
 * Response that returns one date, which is non-nullable, so an unset value serializes as
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    [DataContractAttribute]
    public class SonKurTarihGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public DateTime SonKurTarih { get; set; }
    }
}
