/*
 * Data contract request with two integers, SayimId and UrunId, each 0 when unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
	[DataContract]
	public class QrCodeSelectBySayimIdRequest : BaseBusinessRequest
	{
		[DataMember]
		public int SayimId { get; set; }
		[DataMember]
		public int UrunId { get; set; }
	}
}
