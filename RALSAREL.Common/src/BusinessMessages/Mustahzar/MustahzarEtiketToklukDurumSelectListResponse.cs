using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Mustahzar Etiket tokluk durumlarının listelenmesi işlemi için kullanılan response modeli.
    /// </summary>
    [DataContract]
    public class MustahzarEtiketToklukDurumSelectListResponse : BaseBusinessResponse
    {
        /// <summary>
        /// ralsarel_tbl_mustahzar_tokluk_durum listesi.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_mustahzar_tokluk_durum> ToklukDurumList { get; set; }
    }
}
