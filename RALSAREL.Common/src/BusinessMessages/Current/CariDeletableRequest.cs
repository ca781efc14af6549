/*
 * Request message carrying one int, cariId, as its only data member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
	public class CariDeletableRequest : BaseBusinessRequest
    {
		[DataMember]
		public int cariId { get; set; }
    }
}
