/*
 * Filter request in which EczaneId, TakasTipi and both dates are Nullable and may be left null,
 * while MutabikGoster, UrunId and UtsBilgi are plain values that default to false or 0.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasSelectByFilterRequest:BaseBusinessRequest
    {
        public Nullable<int> EczaneId { get; set; }
        public Nullable<int> TakasTipi { get; set; }
        public bool MutabikGoster { get; set; }
        public Nullable<DateTime> BaslangicTarihi { get; set; }
        public Nullable<DateTime> BitisTarihi { get; set; }
        public int UrunId { get; set; }
        public bool UtsBilgi { get; set; }
    }
}
