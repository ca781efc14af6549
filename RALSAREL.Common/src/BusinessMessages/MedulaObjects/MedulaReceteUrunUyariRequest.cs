/*
 * Request that sends several ReceteNo strings at once in ReceteNoList.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
	[DataContract]
	public class MedulaReceteUrunUyariRequest : BaseBusinessRequest
	{
		[DataMember]
		public List<string> ReceteNoList { get; set;}
	}
}
