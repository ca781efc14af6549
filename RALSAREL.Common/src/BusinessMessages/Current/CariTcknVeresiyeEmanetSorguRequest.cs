/*
 * Request message pairing a TCKN string with an int CariId, both data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
	public class CariTcknVeresiyeEmanetSorguRequest : BaseBusinessRequest
	{
		[DataMember]
		public string TCKN { get; set; }

		[DataMember]
		public int CariId { get; set; }
	}
}
