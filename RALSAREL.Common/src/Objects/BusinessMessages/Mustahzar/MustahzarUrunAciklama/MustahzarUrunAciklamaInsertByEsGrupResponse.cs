/*
 * Response reporting, in InsertCount, how many description rows the group-based insert added.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    public class MustahzarUrunAciklamaInsertByEsGrupResponse : BaseBusinessResponse
    {
        public int InsertCount { get; set; }
    }
}
