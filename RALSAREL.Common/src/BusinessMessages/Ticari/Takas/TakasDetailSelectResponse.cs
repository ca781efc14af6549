/*
 * Response returning SeciliKalemListesi, a list of TakasBilgi items from the
 * Objects.BusinessMessages.Ticari.Takas namespace.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasDetailSelectResponse : BaseBusinessResponse
    {
        public List<TakasBilgi> SeciliKalemListesi { get; set; }
    }
}
