/*
 * Empty serializable request adding no members to its base request type.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages.Common.Product;

namespace RALSAREL.Common.BusinessMessages.Kampanya
{
    [DataContract]
    public class KampanyaUrunGrupSelectAllRequest : BaseBusinessRequest
    {

    }
}
