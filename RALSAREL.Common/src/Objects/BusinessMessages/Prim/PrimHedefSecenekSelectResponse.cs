/*
 * Response returning monthly bonus sales target analysis rows of type
 * ralsarel_tmp_prim_satis_hedef_aylik_analiz.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefSecenekSelectResponse : BaseBusinessResponse
    {
        public List<ralsarel_tmp_prim_satis_hedef_aylik_analiz> ResultList { get; set; }
    }
}
