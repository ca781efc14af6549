using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    /// <summary>
    /// This list carries a DataMember attribute since its class is a DataContract, so the list is
    /// serialized.
    /// </summary>
    [DataContract]
    public class QrCodePassiveFilteredResponse : BaseBusinessResponse
    {
      [DataMember]
      public List<ralsarel_view_pasif_qr_kod> QRKodListe { get; set; }
    }
}
