/*
 * Response listing the doctors tied to a patient report, as ralsarel_tbl_hasta_rapor_doktor rows
 * from the custom database types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    public class RaporDoktorInfoResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_hasta_rapor_doktor> HastaRaporDoktorListesi { get; set; }
    }
}
