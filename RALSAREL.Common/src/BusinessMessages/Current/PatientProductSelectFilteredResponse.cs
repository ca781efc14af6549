/*
 * Data contract response returning ralsarel_view_dozaj_takip_for_report rows, the subclass defined
 * in this namespace, in result.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    using RALSAREL.Common.Objects;


    [DataContract]
    public class PatientProductSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_dozaj_takip_for_report> result { get; set; }
    }
}
