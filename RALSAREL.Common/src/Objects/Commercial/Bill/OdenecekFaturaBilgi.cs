using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    /// <summary>
    /// Its only property is a DataMember, so DataContractSerializer sends the due date.
    /// </summary>
    [DataContract]
    public class OdenecekFaturaBilgi
    {
        [DataMember]
        public DateTime VadeTarihi { get; set; }
    }
}
