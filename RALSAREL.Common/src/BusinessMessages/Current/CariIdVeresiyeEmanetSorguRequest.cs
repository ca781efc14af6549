/*
 * Request message whose only data member is the int HastaId.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
	public class CariIdVeresiyeEmanetSorguRequest : BaseBusinessRequest
	{
		[DataMember]
		public int HastaId { get; set; }
	}
}
