/*
 * Carries the filters for a Miad query: an optional date range, product and producer ids, four
 * boolean selectors, a depot id and two id lists for product groups and keywords.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class MiadSorgulamaRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime? MiadBaslangicTarih { get; set; }

		[DataMember]
		public DateTime? MiadBitisTarih { get; set; }

		[DataMember]
		public int UrunId { get; set; }

		[DataMember]
		public int UreticiId { get; set; }

		[DataMember]
		public bool MiadiDolan { get; set; }

		[DataMember]
		public bool MiadiDolmakUzere { get; set; }

		[DataMember]
		public bool MiadsizStokUrunleri { get; set; }

		[DataMember]
		public bool DepoSonAlim { get; set; }

		/// <summary>
		/// Null and empty lists are both possible here, and this class does not distinguish them.
		/// </summary>
		[DataMember]
		public List<int> UrunGrupListesi { get; set; }

		//Miad sorgulamada depo
		[DataMember]
		public int DepoId { get; set; }

		//Miad sorgulamda keyword urun
		[DataMember]
		public List<int> UrunKeywordList { get; set; }
	}
}
