/*
 * Request that sends int ids in UrunIdList, a property that simply reads and writes the private
 * _UrunIdList field.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
	[DataContract]
	public class MedulaUrunYakinMiadEsdegerSelectRequest : BaseBusinessRequest
	{
		private List<int> _UrunIdList;
		[DataMember]
		public List<int> UrunIdList { get => _UrunIdList; set => _UrunIdList = value; }
	}
}
