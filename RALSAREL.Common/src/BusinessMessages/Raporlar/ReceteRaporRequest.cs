/*
 * Collects the filters for a report of Recete records: three required date ranges, a time window,
 * several entity ids, group and type selectors, and a CallSP flag. Every member except the strings
 * is a value type, so an unset id arrives as 0 and an unset date as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class ReceteRaporRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime ReceteStartDate { get; set; }

		[DataMember]
		public DateTime ReceteEndDate { get; set; }

		[DataMember]
		public DateTime IslemStartDate { get; set; }

		[DataMember]
		public DateTime IslemEndDate { get; set; }

		/// <summary>
		/// The times are kept separate from the Islem dates. A window from 08:30 to 17:00 travels
		/// as two TimeSpan values of 8.5 and 17 hours.
		/// </summary>
		[DataMember]
		public TimeSpan IslemStartTime { get; set; }

		[DataMember]
		public TimeSpan IslemEndTime { get; set; }

		[DataMember]
		public DateTime FaturaStartDate { get; set; }

		[DataMember]
		public DateTime FaturaEndDate { get; set; }

		[DataMember]
		public int HastaId { get; set; }

		[DataMember]
		public int KurumId { get; set; }

		[DataMember]
		public int AnaKurumId { get; set; }

		[DataMember]
		public int DoktorId { get; set; }

		[DataMember]
		public int HastaneId { get; set; }

		[DataMember]
		public int HastaGrup { get; set; }

		/// <summary>
		/// ReceteGrup, MedulaTag and FaturaTur are strings, so unlike the int selectors they can be
		/// null.
		/// </summary>
		[DataMember]
		public string ReceteGrup { get; set; }

		[DataMember]
		public int EReceteIndex { get; set; }

		[DataMember]
		public string MedulaTag { get; set; }

		[DataMember]
		public int HastaTuru { get; set; }

		[DataMember]
		public int FaturaliIndex { get; set; }

		[DataMember]
		public int ReceteTur { get; set; }

		[DataMember]
		public bool CallSP { get; set; }

		[DataMember]
		public string FaturaTur { get; set; }

	}
}
