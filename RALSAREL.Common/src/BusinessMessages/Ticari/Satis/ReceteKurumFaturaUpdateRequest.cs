/*
 * Request without DataContract or DataMember attributes. It carries a list of string ids, two
 * strings, a date and an integer invoice id.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class ReceteKurumFaturaUpdateRequest : BaseBusinessRequest
    {
        public List<string> IdList { get; set; }
        public string DokumNo { get; set; }
        public string KurumFaturaNo { get; set; }
        public DateTime KurumaFaturaTarih { get; set; }
        public int KurumFaturaId { get; set; }
    }

}
