/*
 * Data-contract request listing the QR codes whose status is checked, with an integer TimeOut and
 * an integer notification type, all serialized.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.CheckStatus
{
	[DataContract]
	public class ITSCheckStatusRequest :BaseBusinessRequest
	{
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QrKodList { get; set; }
		[DataMember]
		public int TimeOut { get; set; }

		[DataMember]
		public int BildirimTipi { get; set; }
	}
}
