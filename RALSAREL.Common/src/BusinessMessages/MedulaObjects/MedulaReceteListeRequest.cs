/*
 * A data contract request with ReceteNo strings, a sale date range and FaturaTuru. The two dates
 * are non-nullable, so an unset date arrives as DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteListeRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> ReceteNoList { get; set; }

        [DataMember]
        public DateTime SatisBaslangicTarihi { get; set; }

        [DataMember]
        public DateTime SatisBitisTarihi { get; set; }

        [DataMember]
        public string FaturaTuru { get; set; }    
    }
}
