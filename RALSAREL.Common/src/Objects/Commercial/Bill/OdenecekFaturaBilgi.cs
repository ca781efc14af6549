using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    /// <summary>
    /// Its only property has no DataMember, so DataContractSerializer sends no data for this type.
    /// </summary>
    [DataContract]
    public class OdenecekFaturaBilgi
    {
        public DateTime VadeTarihi { get; set; }
    }
}
