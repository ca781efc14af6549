/*
 * The class is marked DataContract but declares no DataMember, so its serialized form holds only
 * what BaseBusinessRequest contributes.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class UrunSerbestPiyasaKontrolFiyatGuncellemeObjectsRequest : BaseBusinessRequest
    {
        //Herhangi bir data ile istek atılmayacaktır.
    }
}
