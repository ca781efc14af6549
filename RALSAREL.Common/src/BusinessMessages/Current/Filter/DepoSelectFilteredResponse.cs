/*
 * Data contract response returning ralsarel_tbl_cari_depo rows in depoList, null unless the
 * handler assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class DepoSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_depo> depoList { get; set; }
    }
}
