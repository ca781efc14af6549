/*
 * Data-contract response returning a single ralsarel_tbl_kurum_indirim_eslestirme row in the
 * public field Eslestirme, which is serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.IndirimGruplar
{
    [DataContract]
    public class KurumIndirimEslestirmeSelectByKurumAndGrupResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_kurum_indirim_eslestirme Eslestirme;
    }
}
