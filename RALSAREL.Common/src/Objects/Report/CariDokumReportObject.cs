/*
 * Carries one account statement report as a data contract: the ralsarel_tmp_cari_dokum rows, the
 * account name, and the start and end dates of the range.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class CariDokumReportObject
    {
        [DataMember]
        public List<ralsarel_tmp_cari_dokum> CariListesi { get; set; }

        [DataMember]
        public string CariAdi { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }
    }
}
