using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Mustahzar Etiket tokluk durum işlemleri için kullanılan insert request modeli.
    /// </summary>
    [DataContract]
    public class MustahzarEtiketToklukDurumInsertRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Eklenen ralsarel_tbl_mustahzar_tokluk_durum listesi.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_mustahzar_tokluk_durum> MustahzarToklukDurumList { get; set; }
    }
}
