/*
 * Serializable response returning product groups as an ObservableCollection of urun_grup, which
 * raises change notifications when items are added or removed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using RALSAREL.Common.BusinessMessages.Common.Product;

namespace RALSAREL.Common.BusinessMessages.Kampanya
{
    [DataContract]
    public class KampanyaUrunGrupSelectAllResponse : BaseBusinessResponse
    {

        [DataMember()]
        public ObservableCollection<urun_grup> UrunGrup { get; set; }
    }
}
