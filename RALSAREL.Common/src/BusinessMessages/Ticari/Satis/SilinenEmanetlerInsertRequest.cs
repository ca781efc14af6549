/*
 * Sends one ralsarel_tbl_emanet record in Emanet together with an IslemTipi int and a
 * SistemdenCikarma flag that defaults to false.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SilinenEmanetlerInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool SistemdenCikarma { get; set; }
        [DataMember]
        public ralsarel_tbl_emanet Emanet { get; set; }
        [DataMember]
        public int IslemTipi { get; set; }
    }
}
