/*
 * Sends FaturaIdList, a list of int ids, and is answered by SatisIadeKarekodSelectResponse.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisIadeKarekodSelectRequest : BaseBusinessRequest
    {
        public List<int> FaturaIdList { get; set; }
    }
}
