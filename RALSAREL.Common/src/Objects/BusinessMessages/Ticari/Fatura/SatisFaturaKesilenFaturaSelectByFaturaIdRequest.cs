using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura
{
	/// <summary>
	/// Invoices issued for one transaction: its id and its transaction type (fun_kesilen_fatura_select_by_islem_id).
	/// </summary>
	[DataContract]
	public class SatisFaturaKesilenFaturaSelectByFaturaIdRequest : BaseBusinessRequest
	{
		[DataMember]
		public int FaturaId { get; set; }
		[DataMember]
		public int IslemTipi { get; set; }
	}
}
