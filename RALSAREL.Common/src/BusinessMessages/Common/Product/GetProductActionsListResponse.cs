/*
 * Holds three types: two responses that each wrap a list under the same property name
 * UrunHareketler but with different element types, and EnvanterOzet, a flat row of three integers
 * used as the element of the second.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetProductActionsListResponse : BaseBusinessResponse
	{
		public List<ralsarel_view_urun_hareket> UrunHareketler { get; set; }
	}
	public class GetDateBaseProductActionsListResponse : BaseBusinessResponse
	{
		public List<EnvanterOzet> UrunHareketler { get; set; }
	}
	public class EnvanterOzet
	{
		[System.Runtime.Serialization.DataMember]
		public int urun_id { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int date_month { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int urun_miktar { get; set; }
	}
}
