/*
 * One request and three responses, none marked as data contracts. The request pairs a
 * FaturaListesiFiltresi with UrunId. Each response names its result FilteredList, typed as a
 * FaturaKalem list, a ralsarel_view_faturalar array or a FaturaViewObject array.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    public class FaturaSelectByFilterRequest : BaseBusinessRequest
    {

        public FaturaListesiFiltresi Filtre { get; set; }
        public int UrunId { get; set; }
    }
    public class FaturaAlimSelectByFilterResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Fully qualified because no using directive for the Bill namespace appears in this file.
        /// </summary>
        public List<RALSAREL.Common.Objects.Commercial.Bill.FaturaKalem> FilteredList { get; set; }
    }
    public class FaturaSelectByFilterResponse : BaseBusinessResponse
    {
        public ralsarel_view_faturalar[] FilteredList { get; set; }
    }
    public class FaturaViewSelectByFilterResponse : BaseBusinessResponse
    {
        public FaturaViewObject[] FilteredList { get; set; }

    }
}
