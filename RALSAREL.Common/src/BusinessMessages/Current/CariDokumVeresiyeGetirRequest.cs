/*
 * Request message carrying a date range, a Hasta_Id and a Satis_Fatura_Id. All four members are
 * non-nullable value types, so any member left unset arrives as DateTime.MinValue or 0.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariDokumVeresiyeGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime Start_Date { get; set; }
        [DataMember]
        public DateTime End_Date { get; set; }
        [DataMember]
        public int Hasta_Id { get; set; }
        [DataMember]
        public int Satis_Fatura_Id { get; set; }
    }
}
