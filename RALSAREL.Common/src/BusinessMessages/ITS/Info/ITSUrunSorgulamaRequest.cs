using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.Info
{
    /// <summary>
    /// BildirimTipi is sent along with the codes so that the query applies to that notification
    /// type.
    /// </summary>
    [DataContract]
    public class ITSUrunSorgulamaRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
        [DataMember]
        public int BildirimTipi { get; set; }
    }
}
