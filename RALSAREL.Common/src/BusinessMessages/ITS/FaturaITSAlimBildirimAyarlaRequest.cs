/*
 * Serializable request carrying a list of integer ids and a separate list of booleans; neither
 * list is initialized, so both start null.
 */
using System.Collections.Generic; 
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class FaturaITSAlimBildirimAyarlaRequest : BaseBusinessRequest
    {
        [DataMember()]
        public List<int> FaturaIdList { get; set; }
        [DataMember()]
        public List<bool> FaturaDurumList { get; set; }
    }
}
