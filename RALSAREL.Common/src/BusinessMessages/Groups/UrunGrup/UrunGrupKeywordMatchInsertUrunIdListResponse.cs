/*
 * Empty data-contract response to linking one keyword to many products.
 */
using System.Runtime.Serialization;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupKeywordMatchInsertUrunIdListResponse: BaseBusinessResponse
    {
    }
}
