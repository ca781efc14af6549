using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Sale ids by date range and prescription flag.
    /// </summary>
    [DataContract]
    public class SatisIdSelectByTipAndDateRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Nullable bounds; either may be left out.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool Receteli { get; set; }
    }
}
