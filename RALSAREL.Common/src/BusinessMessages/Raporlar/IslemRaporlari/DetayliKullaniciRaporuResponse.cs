/*
 * Response that returns the report rows as a list of urun_satis_kullanici_bilgi. The list stays
 * null until assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class DetayliKullaniciRaporuResponse : BaseBusinessResponse
    {
        public List<urun_satis_kullanici_bilgi> UrunSatisKullaniciBilgiList { get; set; }
    }
}
