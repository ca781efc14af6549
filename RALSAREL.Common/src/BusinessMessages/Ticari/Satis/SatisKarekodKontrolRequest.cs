/*
 * Carries StartDate and EndDate, both non-nullable, with a SatisTipi int and a UrunId int. Unset
 * ints arrive as 0.
 */
using RALSAREL.Common.Objects.Constants.Enums;
using RALSAREL.Common.Objects.Filters;
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisKarekodKontrolRequest : BaseBusinessRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int SatisTipi { get; set; }
        public int UrunId { get; set; }
    }
}
