/*
 * Data-contract currency codes 0 to 2, numbered like UrunFiyatTipleri but spelling EUR, not EURO.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public enum CurrenciesEnum
    {
        [EnumMember]
        TL = 0,
        [EnumMember]
        USD = 1,
        [EnumMember]
        EUR = 2,
    }
}
