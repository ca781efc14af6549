/*
 * Extends EvnoroBaseResponse with a data list of FaturaToplamListesiData rows.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    /// <summary>
    /// HYS-2796 
    /// </summary>
    public class FaturaToplamListesiResponse : EvnoroBaseResponse
    {
        public List<FaturaToplamListesiData> data { get; set; }
    }
}
