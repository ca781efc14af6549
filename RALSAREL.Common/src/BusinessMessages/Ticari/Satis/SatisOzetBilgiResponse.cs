/*
 * Response that holds a list of SatisOzetBilgi rows. Each row gives a product id, an integer count
 * and a decimal amount.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisOzetBilgiResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<SatisOzetBilgi> SatisOzetBilgiList { get; set; }
    }

    /// <summary>
    /// Row type declared next to the response. Its snake_case property names are also the
    /// serialized member names.
    /// </summary>
    [DataContractAttribute]
    public class SatisOzetBilgi
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public int verilen_adet { get; set; }
        [DataMember]
        public decimal gecerli_brut_satir_tutari { get; set; }
    }
}
