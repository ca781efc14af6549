/*
 * Data-contract response returning one int, IndirimOraniGrupId, as a serialized public field.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.IndirimGruplar
{
    [DataContract]
    public class KurumIndirimUserDefaultSelectResponse: BaseBusinessResponse
    {
        [DataMember]
        public int IndirimOraniGrupId;
    }
}
