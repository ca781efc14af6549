/*
 * Returns typ_cezaevi_recete_ozet rows, the same row type that CezaeviDetayRapor holds in
 * ReceteList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class CezaeviReceteListGetirResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<typ_cezaevi_recete_ozet> CezaeviReceteOzetList { get; set; }
	}
}
