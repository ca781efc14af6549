/*
 * Data-contract response giving the notification id and the QR code list for a sales return; both
 * members are serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
	[DataContract]
	public class ITSSellProductReturnResponse: BaseBusinessResponse
	{
		[DataMember]
		public string NotificationID { get; set; }
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

	}
}
