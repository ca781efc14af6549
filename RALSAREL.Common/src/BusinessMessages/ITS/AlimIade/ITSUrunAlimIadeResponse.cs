/*
 * Data-contract response that returns the QR code list together with the manual flag and the
 * notification code and id; every member has DataMember, so all of them are serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.AlimIade
{
	[DataContract]
	public class ITSUrunAlimIadeResponse: BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

		[DataMember]
		public bool ManuelBildirim { get; set; }

		/// <summary>
		/// Alım İADE
		/// </summary>
		[DataMember]
		public string BildirimKodu { get; set; }
		[DataMember]
		public string NotificationID { get; set; }
	}
}
