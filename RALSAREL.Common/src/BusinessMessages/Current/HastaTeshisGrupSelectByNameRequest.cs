/*
 * Request message whose only data member is the string grup_ismi.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
	public class HastaTeshisGrupSelectByNameRequest : BaseBusinessRequest
	{
		[DataMember]
		public string grup_ismi { get; set; }
	}
}
