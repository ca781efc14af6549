using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.AlimIade
{
	/// <summary>
	/// PaydasGLN names the stakeholder being deactivated and SaticiGLN names the seller.
	/// ManuelBildirim marks a notification made outside an integrator.
	/// </summary>
	[DataContract]
	public class ITSUrunAlimIadeRequest : BaseBusinessRequest
	{
		[DataMember]
		public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

		/// <summary>
		/// Deaktive edilen payda GLN'si . ( Bu değer iade sonrası 3 değerleri ile set edilecek) 
		/// </summary>
		[DataMember]
		public string PaydasGLN { get; set; }


		[DataMember]
		public string SaticiGLN { get; set; }

		[DataMember]
		public bool ManuelBildirim { get; set; }
	}


}
