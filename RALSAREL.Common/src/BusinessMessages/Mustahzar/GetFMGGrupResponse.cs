/*
 * Response holding FMG groups as a tree, where each FMGInfoList node extends a group row with its
 * children in AltGruplar. Only FMGGrupList is a data member, so FmgList is not serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetFMGGrupResponse : BaseBusinessResponse
    {
        [DataMember]
        public FMGInfoList FMGGrupList { get; set; }
        public List<ralsarel_tbl_urun_grup_fmg> FmgList { get; set; }
    }

    public class FMGInfoList : ralsarel_tbl_urun_grup_fmg
    {
        public List<FMGInfoList> AltGruplar { get; set; }
    }
}
