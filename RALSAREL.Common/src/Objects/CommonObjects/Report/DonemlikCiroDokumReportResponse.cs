/*
 * Report response that adds a single rpr_donemlik_ciro_adet row, in Result, to the shared business
 * response base.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class DonemlikCiroDokumReportResponse : BaseBusinessResponse
    {
        [DataMember]
        public rpr_donemlik_ciro_adet Result { get; set; }
    }
}
