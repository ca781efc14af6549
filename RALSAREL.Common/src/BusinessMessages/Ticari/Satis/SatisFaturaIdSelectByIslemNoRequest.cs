/*
 * Sends a ReceteNo string. SatisFaturaIdSelectByIslemNoResponse returns a single int FaturaId for
 * it.
 */
using RALSAREL.Common.Objects.Constants.Enums;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaIdSelectByIslemNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
}
