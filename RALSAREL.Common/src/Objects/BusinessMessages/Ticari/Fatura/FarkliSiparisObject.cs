using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura
{
	/// <summary>
	/// One invoice line whose values differ from its order (fun_alis_siparis_kontrol): each pair holds
	/// the line value (Kalem) and the order value (Siparis) of the same product.
	/// </summary>
	[DataContract]
	public class FarkliSiparisObject
	{
		[DataMember]
		public string UrunAdi { get; set; }
		[DataMember]
		public string FaturaNo { get; set; }
		[DataMember]
		public decimal DepocuFiyatKalem { get; set; }
		[DataMember]
		public decimal DepocuFiyatSiparis { get; set; }
		[DataMember]
		public int MalAdetKalem { get; set; }
		[DataMember]
		public int MalAdetSiparis { get; set; }
		[DataMember]
		public int MalFazlasiKalem { get; set; }
		[DataMember]
		public int MalFazlasiSiparis { get; set; }
		[DataMember]
		public DateTime VadeTarihKalem { get; set; }
		[DataMember]
		public DateTime VadeTarihSiparis { get; set; }
	}
}
