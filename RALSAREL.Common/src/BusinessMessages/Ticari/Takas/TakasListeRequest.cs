/*
 * Filter request with EczaneId, TakasTipi and an int MutabikGoster, plus an optional date range in
 * which either end may be null.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasListeRequest : BaseBusinessRequest
    {
        public int EczaneId { get; set; }
        public int TakasTipi { get; set; }
        public int MutabikGoster { get; set; }
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
    }
}
