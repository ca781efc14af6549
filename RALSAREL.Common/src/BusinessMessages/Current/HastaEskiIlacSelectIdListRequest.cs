/*
 * Request message pairing an int HastaId with a VerilebilecegiTarih date.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaEskiIlacSelectIdListRequest : BaseBusinessRequest
    {
        public int HastaId { get; set; }
        public DateTime VerilebilecegiTarih { get; set; }
    }
}
