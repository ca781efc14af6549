/*
 * Data contract response returning ralsarel_view_rpt_hasta_rapor_ilac_liste rows in result; the
 * inner using for RALSAREL.Common.Objects applies only inside this namespace block.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
	using RALSAREL.Common.Objects;


	[DataContract]
    public class PatientDrugSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_rpt_hasta_rapor_ilac_liste> result { get; set; }
    }
}
