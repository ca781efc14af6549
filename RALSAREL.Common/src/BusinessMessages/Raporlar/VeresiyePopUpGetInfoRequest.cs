/*
 * Selects data by the integer ids in SatisFaturaNoList, its only member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class VeresiyePopUpGetInfoRequest : BaseBusinessRequest
	{
		[DataMember]
		public List<int> SatisFaturaNoList { get; set; }
	}
}
