/*
 * Response message returning one ralsarel_tbl_hasta_teshis_grup record in grup, not a list.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
	public class HastaTeshisGrupSelectByNameResponse : BaseBusinessResponse
	{
		[DataMember]
		public ralsarel_tbl_hasta_teshis_grup grup { get; set; }
	}
}
