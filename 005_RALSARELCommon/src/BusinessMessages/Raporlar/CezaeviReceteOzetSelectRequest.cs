using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	/// <summary>
	/// Prison prescription summary filter, by date range and institution.
	/// </summary>
	[DataContractAttribute]
	public class CezaeviReceteOzetSelectRequest : BaseBusinessRequest
	{
		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

		public int KurumId { get; set; }
	}
}
