using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    /// <summary>
    /// This list has no DataMember attribute while its class is a DataContract, so the list is not
    /// serialized.
    /// </summary>
    [DataContract]
    public class QrCodePassiveFilteredResponse : BaseBusinessResponse
    {
      public List<ralsarel_view_pasif_qr_kod> QRKodListe { get; set; }
    }
}
