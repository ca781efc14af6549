/*
 * Holds the warehouses that BaseWarehousesGetter.ExecuteTransaction returns, as a string-to-string
 * map.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Commercial.Bill.Requests
{
    public class WarehousesResponse
    {
        /// <summary>
        /// Konfigurasyondaki Depolar
        /// </summary>
        public Dictionary<string, string> Warehouses { get; set; }
    }
}
