/*
 * Row shapes for an exchange report grouped three ways: by pharmacy, by transaction date and by
 * product. Each row counts units and amounts received and given. Every member is a DataMember, so
 * a data-contract serializer carries all of them.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.Objects.Report
{
	[DataContract]
	public class TakasReportEczaneObject
	{
		[DataMember]
		public int eczane_id { get; set; }
		[DataMember]
		public string eczane_adi { get; set; }
		[DataMember]
		public int adet_alinan { get; set; }
		[DataMember]
		public int adet_verilen { get; set; }
		[DataMember]
		public decimal tutar_alinan { get; set; }
		[DataMember]
		public decimal tutar_verilen { get; set; }
		/// <summary>
		/// Stored as delivered; this class does not derive it from tutar_alinan and tutar_verilen.
		/// </summary>
		[DataMember]
		public decimal bakiye { get; set; }
		[DataMember]
		public decimal toplam_verilen_tutar { get; set; }
	}

	[DataContract]
	public class TakasReportTarihObject
	{
		[DataMember]
		public DateTime islem_tarihi { get; set; }
		[DataMember]
		public int adet_alinan { get; set; }
		[DataMember]
		public int adet_verilen { get; set; }
		[DataMember]
		public decimal tutar_alinan { get; set; }
		[DataMember]
		public decimal tutar_verilen { get; set; }
		[DataMember]
		public decimal toplam_tutar_verilen { get; set; }
	}

	[DataContract]
	public class TakasReportUrunObject
	{
		[DataMember]
		public int urun_id { get; set; }
		[DataMember]
		public int adet_alinan { get; set; }
		[DataMember]
		public int adet_verilen { get; set; }
		[DataMember]
		public decimal tutar_alinan { get; set; }
		[DataMember]
		public decimal tutar_verilen { get; set; }
		[DataMember]
		public string urun_adi { get; set; }
		[DataMember]
		public decimal toplam_tutar_verilen { get; set; }
	}

}
