/*
 * Pairs a list of typ_cezaevi_recete_ozet rows, the row type CezaeviReceteListGetirResponse also
 * returns, with institution-level values: name, a decimal rate, a discount flag, tax id and bank
 * account. It does not derive from BaseBusinessResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class CezaeviDetayRapor
	{
		[DataMember]
		public List<typ_cezaevi_recete_ozet> ReceteList { get; set; }

		[DataMember]
		public string KurumAdi { get; set; }

		[DataMember]
		public decimal Kurumoran { get; set; }

		[DataMember]
		public bool EkOzelIskonto { get; set; }

		[DataMember]
		public string VergiKimlikNo { get; set; }

		[DataMember]
		public string BankaHesapNo { get; set; }
	}
}
