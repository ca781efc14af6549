/*
 * Pairs a decimal amount with a currency enum; both properties are serialized data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class AmountInfo
    {
        [DataMember]
        public decimal Amount { get; set; }
        [DataMember]
        public CurrenciesEnum Currency { get; set; }
    }
}
