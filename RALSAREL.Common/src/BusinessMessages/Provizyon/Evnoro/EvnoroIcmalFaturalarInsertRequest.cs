using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Provizyon.Evnoro
{
    /// <summary>
    /// evnoro_icmal_faturalar tablosu kaydı ekle request.
    /// </summary>
    [DataContract]
    public class EvnoroIcmalFaturalarInsertRequest : BaseBusinessRequest
    {
        /// <summary>
        /// ralsarel_tbl_evnoro_ilac tablo id si.
        /// </summary>
        [DataMember]
        public int icmal_id { get; set; }
        /// <summary>
        /// satış faturalarının tablo id listesi.
        /// </summary>
        [DataMember]
        public List<int> faturaListesi { get; set; }
    }
}
