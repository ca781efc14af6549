/*
 * Request carrying IDList, a list of integer ids; the class has no data-contract attributes.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    public class FaturaKalemGetByFaturaIdListRequest : BaseBusinessRequest
    {
        public List<int> IDList { get; set; }
    }
}
