/*
 * Update request with the same three members as GorevListesiObjectInsertRequest: an appointment
 * row, a CheckList of strings and a KullaniciIdList of ints.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class GorevListesiObjectUpdateRequest:BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_takvim_appointment appointment { get; set; }

        [DataMember]
        public List<string> CheckList { get; set; }

        /// <summary>
        /// Both lists are null until assigned.
        /// </summary>
        [DataMember]
        public List<int> KullaniciIdList { get; set; }
    }
}
