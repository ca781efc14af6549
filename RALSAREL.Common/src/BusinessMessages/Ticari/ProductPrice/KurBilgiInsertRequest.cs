/*
 * Request that wraps a list of KurBilgi records, and the list is null unless it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    [DataContractAttribute]
    public class KurBilgiInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<KurBilgi> KurListe { get;set;}
    }
}
