/*
 * Data-contract request choosing tracking records for one nesne_id within the tarih_start to
 * tarih_end range; all three members are serialized.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.IsiNem
{
	[DataContract]
	public class IsiNemTakipSelectRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime tarih_start { get; set; }
		[DataMember]
		public DateTime tarih_end { get; set; }

		/// <summary>
		/// Depo Buzdolabı
		/// </summary>
		[DataMember]
		public int nesne_id { get; set; }
	}
}
