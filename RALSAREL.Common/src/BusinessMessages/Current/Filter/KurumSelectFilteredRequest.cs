/*
 * Data contract request mixing three strings with a decimal indirim_orani and an integer
 * recete_gecerlilik_suresi; the strings default to null and the two numbers to 0, so zero and
 * unset look alike.
 */
using RALSAREL.Common.BusinessMessages.Common;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class KurumSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string kurum_adi { get; set; }

        [DataMember]
        public string kurum_kodu { get; set; }

        [DataMember]
        public string vergi_dairesi { get; set; }

        [DataMember]
        public decimal indirim_orani { get; set; }

        [DataMember]
        public int recete_gecerlilik_suresi { get; set; }
    }
}
