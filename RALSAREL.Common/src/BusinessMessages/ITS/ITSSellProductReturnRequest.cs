/*
 * Data-contract request for a sales return that names a target stakeholder and its code and
 * carries the QR codes, a DocumentItem and the manual-notification flag, all serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
	[DataContract]
    public class ITSSellProductReturnRequest : BaseBusinessRequest
    {
		[DataMember]
		public string TargetStakeHolder { get; set; }
		[DataMember]
		public string StakeHolderCode { get; set; }
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
		[DataMember]
		public Objects.Product.DocumentItem Document { get; set; }
		[DataMember]
		public bool ManuelBildirim { get; set; }

	}
}
