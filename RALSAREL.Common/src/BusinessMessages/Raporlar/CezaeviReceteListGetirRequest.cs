/*
 * Selects records by the ids in ReceteIdList, with the ReceteIlacBirlestir flag as its single
 * option.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class CezaeviReceteListGetirRequest : BaseBusinessRequest
	{
		[DataMember]
		public List<int> ReceteIdList { get; set; }

		[DataMember]
		public bool ReceteIlacBirlestir { get; set; }
	}
}
