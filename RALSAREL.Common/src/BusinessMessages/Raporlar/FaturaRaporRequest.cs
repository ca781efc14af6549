/*
 * Selects invoices by a list of integer numbers, serialized under the lowercase member name
 * faturaNumaralari.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class FaturaRaporRequest : BaseBusinessRequest
	{
		[DataMember]
		public List<int> faturaNumaralari { get; set; }
	}
}
