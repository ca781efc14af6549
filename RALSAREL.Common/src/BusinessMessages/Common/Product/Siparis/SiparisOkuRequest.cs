/*
 * Request with three integers, SiparisId, DepoID and UrunAdet, each defaulting to 0;
 * SiparisListOkuRequest carries many such entries as SiparisOkuObject items.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class SiparisOkuRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public int SiparisId { get; set; }

        [DataMember]
        public int DepoID { get; set; }

        [DataMember]
        public int UrunAdet { get; set; }

        #endregion

    }

}
