/*
 * Response message carrying a list of ralsarel_tbl_cari_notlar rows, two strings and two lists of
 * Emanet. Each of the string and Emanet members comes as a Bireysel and a Grup variant.
 */
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
	public class CariTcknVeresiyeEmanetSorguResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_cari_notlar> HastaNot { get; set; }

		[DataMember]
		public String VeresiyeBireysel { get; set; }

		[DataMember]
		public String VeresiyeGrup { get; set; }

		[DataMember]
		public List<Emanet> EmanetBireysel { get; set; }

		[DataMember]
		public List<Emanet> EmanetGrup { get; set; }
	}
}
