/*
 * Request holding three separate lists: int UrunIdList, decimal UrunFiyatList and string
 * UrunRafYeriList; the class does not require their lengths to match.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class SetSellingPriceRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }

        [DataMember]
        public List<decimal> UrunFiyatList { get; set; }

        [DataMember]
        public List<string> UrunRafYeriList { get; set; }
    }
}
