/*
 * Request pairing an rx value, held in Mrx, with a list of TibbiMalzemeUrun items for a Medula
 * operation.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    public class MedikalMedulaRequest : BaseBusinessRequest
    {
        public rx Mrx { get; set; }

        public List<TibbiMalzemeUrun> UrunListesi { get; set; }
    }
}
