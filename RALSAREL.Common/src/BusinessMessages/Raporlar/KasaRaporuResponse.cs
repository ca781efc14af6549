/*
 * Returns ralsarel_view_kasa_hareket rows in kasaHareketList, on top of the base response fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaRaporuResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_view_kasa_hareket> kasaHareketList { get; set; }
	}
}
