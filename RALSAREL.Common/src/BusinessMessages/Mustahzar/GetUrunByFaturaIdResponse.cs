/*
 * Response returning ralsarel_tbl_mustahzar_temel rows in urunList, which stays null unless the
 * sender fills it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetUrunByFaturaIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_mustahzar_temel> urunList { get; set; }
    }
}
