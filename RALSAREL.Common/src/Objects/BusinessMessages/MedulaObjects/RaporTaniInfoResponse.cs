/*
 * Response listing the diagnoses of a patient report as ralsarel_tbl_hasta_rapor_tani rows from
 * the custom types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    public class RaporTaniInfoResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_hasta_rapor_tani> HastaRaporTaniListesi { get; set; }
    }
}
