/*
 * Request carrying one ralsarel_tbl_takvim_appointment row with a string CheckList and a
 * KullaniciIdList of ints; GorevListesiObjectUpdateRequest has the same three members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class GorevListesiObjectInsertRequest : BaseBusinessRequest
    { 
        [DataMember]
        public ralsarel_tbl_takvim_appointment appointment { get; set; }

        /// <summary>
        /// Both lists stay null until assigned.
        /// </summary>
        [DataMember]
        public List<string> CheckList { get; set; }

        [DataMember]
        public List<int> KullaniciIdList { get; set; }
    }
}
