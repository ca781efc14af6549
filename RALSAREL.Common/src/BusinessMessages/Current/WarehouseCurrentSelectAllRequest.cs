/*
 * Request carrying one boolean, CariListeGosterFiltreUygula, false when unset.
 */
using RALSAREL.Common.BusinessMessages.Common;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class WarehouseCurrentSelectAllRequest : BaseBusinessRequest
    {
        public bool CariListeGosterFiltreUygula { get; set; }
    }
}
