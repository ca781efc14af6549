/*
 * Data contract response returning ralsarel_tbl_cari_doktor rows in doktorList, null unless the
 * handler assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class DoktorSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_doktor> doktorList { get; set; }
    }
}
