/*
 * Bulk request with four lists and a single CariId.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    [DataContractAttribute]
    public class AlimGecmisFiyatTopluSorgulamaRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The four lists are serialized separately, and nothing in this type makes them the same
        /// length.
        /// </summary>
        [DataMember]
        public List<int> UrunIdList { get; set; }

        [DataMember]
        public List<int> IslemTipiList { get; set; }

        [DataMember]
        public List<DateTime> FaturaTarihiList { get; set; }

        [DataMember]
        public List<string> HariciFaturaNoList { get; set; }

        /// <summary>
        /// CariId is one scalar value that covers the whole request, not one value per list entry.
        /// </summary>
        [DataMember]
        public int CariId { get; set; }
    }
}
