/*
 * Data contract response returning ralsarel_tbl_cari_banka rows in bankaList, which is null unless
 * the handler assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class BankaSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_banka> bankaList { get; set; }
    }
}
