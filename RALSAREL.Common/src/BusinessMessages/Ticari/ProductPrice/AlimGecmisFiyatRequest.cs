/*
 * Serializable request with a list of product ids, an invoice date and an integer HariciFatura
 * value.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class AlimGecmisFiyatRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }

        /// <summary>
        /// This date is non-nullable, so an unset date is sent as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime FaturaTarihi { get; set; }

        [DataMember]
        public int HariciFatura { get; set; }
    }
}
