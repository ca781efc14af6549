/*
 * Batch form of SiparisYokListesiEkleRequest: many ids in SiparisIdList share one YokListesi flag,
 * where the single form sends one SiparisId.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class SiparisListYokListesiEkleRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public List<int>  SiparisIdList { get; set; }

        [DataMember]
        public bool YokListesi { get; set; }

        #endregion

    }

}
