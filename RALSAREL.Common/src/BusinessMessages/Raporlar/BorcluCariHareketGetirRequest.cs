/*
 * Filters account movements by a required date range, a list of HastaIdList ids and a GrupId, all
 * sent as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class BorcluCariHareketGetirRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime BaslanGicTarihi { get; set; }
		
		[DataMember]
		public DateTime BitisTarihi { get; set; }
		
		/// <summary>
		/// The class does not check this list, so a caller can send it null or empty.
		/// </summary>
		[DataMember]
		public List<int> HastaIdList { get; set; }

		[DataMember]
		public int GrupId { get; set; }
	}
}
