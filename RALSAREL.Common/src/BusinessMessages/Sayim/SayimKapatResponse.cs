/*
 * Response returning only a list of int ids named FiyatBelirlemeUrunler, which is null when the
 * sender sets none.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimKapatResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<int> FiyatBelirlemeUrunler { get; set; }

    }
}
