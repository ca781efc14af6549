/*
 * Data-contract response returning the selected ralsarel_tbl_nem_isi_takip rows in SonucList, a
 * serialized list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.IsiNem
{
	[DataContract]
	public class IsiNemTakipSelectResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_nem_isi_takip> SonucList { get; set; }
	}
}
