using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetSelectByQrRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Qr Code ları görmek istediğimiz Emanet Id'leri.
        /// </summary>
        [DataMember]
        public List<int> idList { get; set; }
        /// <summary>
        /// Query filtreleme için.
        ///  <br />
        ///  <strong>false</strong>: Hem açık hem kapalı Emanetleri getir. 
        ///  <br />
        ///  <strong>true</strong>: Sadece kapalı Emanet Qr'larını getir. 
        ///  <br />
        /// </summary>
        [DataMember]
        public bool Kapandi { get; set; }
    }
}
