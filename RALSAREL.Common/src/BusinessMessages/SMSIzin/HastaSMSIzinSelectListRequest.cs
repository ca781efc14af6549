/*
 * Request naming a list of hasta_id values and an int islem_tipi; the list is null until the
 * caller sets it, and islem_tipi defaults to 0.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.SMSIzin
{    
    [DataContract]
    public class HastaSMSIzinSelectListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> hasta_id_list { get; set; }

        [DataMember]
        public int islem_tipi { get; set; }

    }
}
