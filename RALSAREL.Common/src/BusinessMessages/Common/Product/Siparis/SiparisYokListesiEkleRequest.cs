/*
 * Request pairing one SiparisId with a YokListesi flag; the list form applies one flag to many ids
 * instead.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class SiparisYokListesiEkleRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public int SiparisId { get; set; }

        [DataMember]
        public bool YokListesi { get; set; }

        #endregion

    }

}
