/*
 * Response pairing barcodes with their Medula definitions. Each MedulaTanimBilgi row holds one
 * barkod and one medula_tanim string, and the response carries a list of such rows.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaTanimResponse:BaseBusinessResponse
    {
        [DataMember]
        public List<MedulaTanimBilgi> medulaTanimBilgiListesi { get; set; }
    }

    [DataContract]
    public class MedulaTanimBilgi
    {
        [DataMember]
        public string barkod { get; set; }

        [DataMember]
        public string medula_tanim { get; set; }
    }

}
