/*
 * Request inserting a product description by equivalence group: product id, integer description
 * type, description text and an Esgrup value.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    public class MustahzarUrunAciklamaInsertByEsGrupRequest : BaseBusinessRequest
    {
        public int UrunId { get; set; }

        public int AciklamaTipi { get; set; }

        public string Aciklama { get; set; }

        public string Esgrup { get; set; }
    }
}
