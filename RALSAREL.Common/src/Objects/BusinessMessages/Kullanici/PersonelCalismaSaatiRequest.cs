/*
 * Request carrying staff working-hour records as a list of ralsarel_tbl_personel_calisma_saati
 * rows.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class PersonelCalismaSaatiRequest : BaseBusinessRequest
    {
        public List<DataBaseTypes.ralsarel_tbl_personel_calisma_saati> CalismaSaatiBilgi { get; set; }
    }
}
