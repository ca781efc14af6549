/*
 * Carries two separate required date ranges, one for Satis and one for Takip. Each range is set
 * independently, and unset values arrive as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class MuayeneRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime SatisStartDate { get; set; }

		[DataMember]
		public DateTime SatisEndDate { get; set; }

		[DataMember]
		public DateTime TakipStartDate { get; set; }

		[DataMember]
		public DateTime TakipEndDate { get; set; }
	}


}
