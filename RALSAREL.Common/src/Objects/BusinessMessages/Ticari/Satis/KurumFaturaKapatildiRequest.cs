/*
 * Request naming one record by int id and carrying a boolean kapatildi_mi value for it.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
	[DataContract]
	public class KurumFaturaKapatildiRequest : BaseBusinessRequest
	{
		[DataMember]
		public int id { get; set; }

		[DataMember]
		public bool kapatildi_mi { get; set; }
	}
}
