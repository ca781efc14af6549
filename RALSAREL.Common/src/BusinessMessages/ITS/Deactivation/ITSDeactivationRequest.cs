using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.Product;

namespace RALSAREL.Common.BusinessMessages.ITS.Deactivation
{
	/// <summary>
	/// DeaktivasyonKod and DeaktivasyonAciklama apply to every code in QRKodListe. Set Document
	/// only when the document came from a supplier.
	/// </summary>
	[DataContract]
	public class ITSDeactivationRequest : BaseBusinessRequest
	{
		/// <summary>
		/// KBF
		/// </summary>
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

		/// <summary>
		/// Default.Dosyala
		/// </summary>
		[DataMember]
		public string DeaktivasyonKod { get; set; }

		/// <summary>
		/// Reçete Teslim vs.
		/// </summary>
		[DataMember]
		public string DeaktivasyonAciklama { get; set; }

		/// <summary>
		/// Tedarikçiden gelen document iptal edilmek isteniyorsa .. bu doldurulacak
		/// </summary>
		[DataMember]
		public DocumentItem Document { get; set; }

		/// <summary>
		/// ITS besinci münürünü entegratörler dışında mı yüklemiş ??
		/// </summary>
		[DataMember]
		public bool ManuelBildirim { get; set; }

	}
}
