/*
 * Data contract reply that adds a single integer Id to BaseBusinessResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	/// <summary>
	/// Returns an Id.
	/// </summary>
	[DataContractAttribute]
	public class KasaDevirKasaBelirleResponse : BaseBusinessResponse
	{
		/// <summary>
		/// As a non-nullable int, an unset Id is serialized as 0.
		/// </summary>
		[DataMemberAttribute]
		public int Id { get; set; }
	}
}
