using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// With [DataContract] on the class, members need [DataMember] to be serialized.
    /// </summary>
    [DataContract]
    public class ManuelReceteSatisSelectRequest : BaseBusinessRequest
    {
        public int hastaId { get; set; }
        /// <summary>
        /// Nullable, so the date range can be left open at either end.
        /// </summary>
        public DateTime? baslangicTarih { get; set; }
        public DateTime? bitisTarih { get; set; }
        /// <summary>
        /// Chooses whether only manual prescriptions are listed.
        /// </summary>
        public bool manuelReceteler { get; set; }
    }
}
