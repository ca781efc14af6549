using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Mustahzar Etiket tokluk durum işlemi select request modeli.
    /// </summary>
    [DataContract]
    public class MustahzarEtiketToklukDurumSelectListRequest : BaseBusinessRequest
    {
        /// <summary>
        /// UrunId listesi.
        /// </summary>
        [DataMember]
        public List<int> UrunIdList { get; set; }
    }
}
