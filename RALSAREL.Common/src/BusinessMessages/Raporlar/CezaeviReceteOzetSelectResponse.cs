/*
 * Carries ralsarel_view_cezaevi_farkli_ozet rows in ResultList, on top of the BaseBusinessResponse
 * fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class CezaeviReceteOzetSelectResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_view_cezaevi_farkli_ozet> ResultList { get; set; }
	}
}
