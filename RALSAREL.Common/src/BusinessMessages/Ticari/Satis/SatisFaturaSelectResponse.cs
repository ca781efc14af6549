/*
 * Returns SatisRecete, a single ralsarel_tbl_satis_recete record, in answer to the FaturaId of
 * SatisFaturaSelectRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_satis_recete SatisRecete { get; set; }
    }
}
