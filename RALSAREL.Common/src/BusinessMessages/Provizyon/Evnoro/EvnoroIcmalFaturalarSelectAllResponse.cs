using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Provizyon.Evnoro
{
    /// <summary>
    /// evnoro_icmal_faturalar tablosundan istenen icmal_id ile çekilen satırlar listesi.
    /// </summary>
    [DataContract]
    public class EvnoroIcmalFaturalarSelectAllResponse : BaseBusinessResponse
    {
        /// <summary>
        /// evnoro_icmal_faturalar tablo satırları listesi.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_evnoro_icmal_faturalar> IcmalFaturalarListe { get; set; }
    }
}
