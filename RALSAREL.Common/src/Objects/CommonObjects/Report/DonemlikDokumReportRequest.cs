/*
 * Report request that extends the shared business request with the list of product ids the report
 * covers.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class DonemlikDokumReportRequest : BaseBusinessRequest
    {   
        [DataMember]
        public List<int> UrunIdList { get; set; }
}
}
