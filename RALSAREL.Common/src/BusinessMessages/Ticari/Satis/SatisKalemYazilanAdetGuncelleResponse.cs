/*
 * Response with no members of its own beyond what BaseBusinessResponse serializes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisKalemYazilanAdetGuncelleResponse : BaseBusinessResponse
    {
      
    }
}
