/*
 * Response returning UrunGrup pairs in a list that is null until assigned.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class UrunIdListSelectByUrunGrupResponse : BaseBusinessResponse
    {
        public List<UrunGrup> UrunIdUrunGrupList { get; set; }
    }

    /// <summary>
    /// Pairs one urun_id with one grup_adi string.
    /// </summary>
    public class UrunGrup
    {
        public int urun_id { get; set; }

        public string grup_adi { get; set; }
    }
}
