/*
 * Response shaped like AltSayimSelectAllResponse: a list of ralsarel_tbl_sayim_alt_sayim rows in
 * AltSayimListe, null until assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimSelectByAnaSayimIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_sayim_alt_sayim> AltSayimListe { get; set; }
    }
}
