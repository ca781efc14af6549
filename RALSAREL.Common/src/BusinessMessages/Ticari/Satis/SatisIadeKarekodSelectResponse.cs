/*
 * Returns SatisIadeQrKodList. The constructor creates an empty list, so a new response starts with
 * an empty list instead of null.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisIadeKarekodSelectResponse : BaseBusinessResponse
    {
        public SatisIadeKarekodSelectResponse()
        {
            SatisIadeQrKodList = new List<ralsarel_tbl_qr_kod>();
        }

        public List<ralsarel_tbl_qr_kod> SatisIadeQrKodList { get; set; }
    }
}
