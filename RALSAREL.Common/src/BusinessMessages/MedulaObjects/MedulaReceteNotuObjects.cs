/*
 * Extends the ralsarel_tbl_medula_recete_notu row with an int array, atanan_kullanici_id.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MedulaReceteNotuObjects : ralsarel_tbl_medula_recete_notu
    {
        public int[] atanan_kullanici_id { get; set; }
    }
}
