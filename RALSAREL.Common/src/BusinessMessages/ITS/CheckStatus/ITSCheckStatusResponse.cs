using System.Runtime.Serialization;
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.CheckStatus
{
	/// <summary>
	/// Each response item also carries its own NotificationId and two GLN values alongside the
	/// top-level NotificationId.
	/// </summary>
	[DataContract]
	public class ITSCheckStatusResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<QrCheckResponseItem> QrKodList { get; set; }

		[DataMember]
		public string NotificationId { get; set; }
	}

	/// <summary>
	/// The class has no DataContract attribute while its members carry DataMember, so how it
	/// serializes depends on the contract of ralsarel_tbl_qr_kod.
	/// </summary>
	public class QrCheckResponseItem : ralsarel_tbl_qr_kod
    {
		[DataMember]
		public string GLN1 { get; set; }
		[DataMember]
		public string GLN2 { get; set; }
		[DataMember]
		public string NotificationId { get; set; }
    }

}
