/*
 * Returns ralsarel_report_ciro_rapor rows in Cirolist and, unlike most messages here, has no
 * DataContract or DataMember attributes.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
        public class GrupBazliCiroReportObjectSelectRespose : BaseBusinessResponse
        {
                public List<ralsarel_report_ciro_rapor> Cirolist { get; set; }
	}
}
