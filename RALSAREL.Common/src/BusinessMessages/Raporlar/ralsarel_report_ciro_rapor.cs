/*
 * One row of Cirolist in GrupBazliCiroReportObjectSelectRespose: a grupadi text and a decimal
 * tutar.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	public class ralsarel_report_ciro_rapor
	{
		[DataMember]
		public string grupadi { get; set; }

		[DataMember]
		public decimal tutar { get; set; }

	}
}
