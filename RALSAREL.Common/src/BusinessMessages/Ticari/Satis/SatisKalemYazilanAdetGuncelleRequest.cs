/*
 * Request that names one sales invoice line by id together with an integer YazilanAdet value. Both
 * integers default to 0.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisKalemYazilanAdetGuncelleRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaKalemId { get; set; }
        [DataMember]
        public int YazilanAdet { get; set; }
    }
}
