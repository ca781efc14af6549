/*
 * Plain message types for prescription checks with no data contract attributes: one row type
 * describing a sale's prescription state, and three request/response pairs that fetch
 * e-prescription details by number, list untransferred prescriptions for a user, and list
 * prescription warnings for a sale.
 */
using System; 
using System.Collections.Generic; 
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects

{
    /// <summary>
    /// Both dates are DateTime values and default to DateTime.MinValue when a row leaves them
    /// unset.
    /// </summary>
    public class SatisReceteKontrolObject
    {
        public int satis_fatura_id { get; set; }
        public int kurum_id { get; set; }
        public string recete_no { get; set; }
        public string hasta_adi { get; set; }
        public DateTime recete_tarihi { get; set; }
        public DateTime son_islem_tarihi { get; set; }
        public int receteTipi { get; set; }
        public string ReceteDurumUyari { get; set; }
    }

    public class MedulaEreceteBilgiSelectRequest : BaseBusinessRequest
    {
        public string EReceteNo { get; set; }
    }

    public class MedulaEreceteBilgiSelectResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_medula_erecete_bilgi ERecete { get; set; }
    }


    /// <summary>
    /// Besides UserId it carries a ReceteNo string; the matching response returns rows as a list
    /// that starts null.
    /// </summary>
    public class MedulaAktarilmayanReceteSelectByUserIdRequest : BaseBusinessRequest
    {
        public int UserId { get; set; }
        public string ReceteNo { get; set; }
    }

    public class MedulaAktarilmayanReceteSelectByUserIdResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_medula_aktarilamayan_recete> ReceteList { get; set; }
    }

    public class MedulaReceteUyariSelectBySatisIdRequest : BaseBusinessRequest
    {
        public int SatisId { get; set; }
        public string ReceteNo { get; set; }
    }

    public class MedulaReceteUyariSelectBySatisIdResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_medula_recete_uyari> UyariList { get; set; }
    }
}
