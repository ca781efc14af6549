/*
 * Filters by user id, an optional date range and an IskontoTipi code. The nullable dates may be
 * sent as null, while the int fields default to 0.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class IskontoRaporSelectRequest : BaseBusinessRequest
	{		
		[DataMember]
		public int UserId { get; set; }

		[DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

		[DataMember]
		public int IskontoTipi { get; set; }
	}
}
