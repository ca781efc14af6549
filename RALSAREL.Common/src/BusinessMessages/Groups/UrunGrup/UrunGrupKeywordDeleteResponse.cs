/*
 * Empty data-contract response for a keyword delete that adds nothing to BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordDeleteResponse : BaseBusinessResponse
    {
    }
}
