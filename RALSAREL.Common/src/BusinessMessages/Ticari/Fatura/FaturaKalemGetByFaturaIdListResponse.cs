/*
 * Response returning FaturaKalemler, a list of ralsarel_view_faturakalemler rows, declared without
 * data-contract attributes.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    public class FaturaKalemGetByFaturaIdListResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_faturakalemler> FaturaKalemler { get; set; }
    }
}
