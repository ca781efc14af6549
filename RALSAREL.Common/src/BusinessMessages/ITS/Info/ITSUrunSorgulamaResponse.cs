using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.Info
{
    /// <summary>
    /// Returns the queried codes together with the notification number of the query.
    /// </summary>
    [DataContract]
    public class ITSUrunSorgulamaResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
        [DataMember]
        public string NotificationID { get; set; }
    }
}
