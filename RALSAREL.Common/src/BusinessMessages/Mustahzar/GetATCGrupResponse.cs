/*
 * Response holding ATC groups as a tree, where each ATCInfoList node extends a group row with its
 * child nodes in AltGruplar. Only ATCGrupList is a data member, so the flat list property is not
 * serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetATCGrupResponse : BaseBusinessResponse
    {
        [DataMember]
        public ATCInfoList ATCGrupList { get; set; }
        public List<ralsarel_tbl_urun_grup_atc> list { get; set; }
    }

    public class ATCInfoList:ralsarel_tbl_urun_grup_atc
    {
        public List<ATCInfoList> AltGruplar { get; set; }

    }
}
