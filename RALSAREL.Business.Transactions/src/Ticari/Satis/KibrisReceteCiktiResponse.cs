/*
 * Response message grouping a ralsarel_tbl_satis_fatura, a ralsarel_tbl_satis_recete and a list of
 * ralsarel_tbl_satis_fatura_kalem rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    [DataContract]
    public class KibrisReceteCiktiResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_satis_fatura_kalem> FaturaKalemler{ get; set; }
        public ralsarel_tbl_satis_recete SatisRecete{ get; set; }
        public ralsarel_tbl_satis_fatura SatisFatura { get; set; }
    }
}
