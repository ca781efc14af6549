using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Emanet bilgisi seçecek hastanın Id'si.
        /// </summary>
        [DataMember]
        public int hastaId { get; set; }
        /// <summary>
        /// Emanetleri seçerken filtrelenecek liste.<br/>
        ///     -1: Sadece Kapalı Emanetler.<br/>
        ///     0: Tüm Emanetler.<br/>
        ///     1: Sadece Açık Olanlar.
        /// </summary>
        [DataMember]
        public int selectType { get; set; }
    }
}
