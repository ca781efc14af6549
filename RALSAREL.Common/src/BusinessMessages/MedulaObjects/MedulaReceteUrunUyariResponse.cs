/*
 * Response that returns MdlReceteUrunUyari entries in ResultList, next to the members inherited
 * from BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
	[DataContract]
	public class MedulaReceteUrunUyariResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<MdlReceteUrunUyari> ResultList { get; set; }

	}
}
