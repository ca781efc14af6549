using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.Deactivation
{
	/// <summary>
	/// QRKodListe holds only the items whose cancellation succeeded, so it may be shorter than the
	/// request list.
	/// </summary>
	[DataContract]
	public class ITSDeactivationIptalResponse: BaseBusinessResponse
	{
		/// <summary>
		/// Deaktivasyonu Başarılıyla gerçekleşenler
		/// </summary>
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

		/// <summary>
		/// ILaç Takip Sistemindeki Bildirim Numarası
		/// </summary>
		[DataMember]
		public string NotificationID { get; set; }
	}
}
