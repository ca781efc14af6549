/*
 * Has the same dictionary shape as WarehousesResponse but is a separate type, so neither can be
 * passed where the other is expected.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Commercial.Bill.Responses
{
    public class BaseWarehousesGetterResponse
    {
        /// <summary>
        /// Sistemde tanımlı Depolar
        /// </summary>
        public Dictionary<string, string> Warehouses { get; set; }
    }
}
