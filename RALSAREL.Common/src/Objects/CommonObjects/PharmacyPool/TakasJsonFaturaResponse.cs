/*
 * Wraps a list of exchange invoices, each made of a header and QR-bearing lines.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    /// <summary>
    /// HYS-2869
    /// </summary>
    public class TakasJsonFaturaResponse
    {
        public List<EczaneTakasFatura> FaturaList { get; set; }
    }
}
