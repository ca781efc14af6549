/*
 * Returns two lists side by side: MiadBilgiGridObject rows, in a property that shares its type's
 * name, and ralsarel_tbl_qr_kod rows in MiadQrList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class MiadSorgulamaResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<MiadBilgiGridObject> MiadBilgiGridObject { get; set; }

		[DataMember]
		public List<ralsarel_tbl_qr_kod> MiadQrList { get; set; }
	}
}
