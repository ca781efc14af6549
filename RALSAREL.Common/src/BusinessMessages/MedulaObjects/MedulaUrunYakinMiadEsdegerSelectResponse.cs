/*
 * Response that returns MdlEsdegerMiad entries in ResultList, next to the members inherited from
 * the base response.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
	[DataContract]
	public class MedulaUrunYakinMiadEsdegerSelectResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<MdlEsdegerMiad> ResultList { get; set; }
	}

}
