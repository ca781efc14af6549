/*
 * Data-contract response to a product transfer that returns the notification id and the QR code
 * list, both serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.Transfer
{
	[DataContract]
	public class ITSTransferProductResponse : BaseBusinessResponse
	{
		[DataMember]
		public string NotificationID { get; set; }
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
	}
}
