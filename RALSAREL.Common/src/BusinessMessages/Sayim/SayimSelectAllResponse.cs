/*
 * Declares two responses: this one lists ralsarel_tbl_sayim_ana_sayim rows in SayimListe, and
 * SayimSonlandirilmisReceteSelectAllResponse lists ralsarel_tbl_satis_recete rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimSelectAllResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_sayim_ana_sayim> SayimListe { get; set; }
    }
    /// <summary>
    /// Declared alongside SayimSelectAllResponse, but its list holds ralsarel_tbl_satis_recete rows
    /// rather than Sayim rows.
    /// </summary>
    [DataContract]
    public class SayimSonlandirilmisReceteSelectAllResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_recete> ReceteListe { get; set; }
    }
}
