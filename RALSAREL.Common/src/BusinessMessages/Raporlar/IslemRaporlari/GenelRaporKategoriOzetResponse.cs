/*
 * Response that lists GrupBilgi rows in KategoriOzet. Each row ties a date, a group and its parent
 * group, and a user to a sale count and a sale amount. Both types are plain property bags with no
 * logic, and the list starts null.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class GenelRaporKategoriOzetResponse : BaseBusinessResponse
    {
        public List<GrupBilgi> KategoriOzet { get; set; }
    }

    public class GrupBilgi
    {
        public DateTime tarih { get; set; }
        public string grup_adi { get; set; }
        public string parent_grup_adi { get; set; }
        public int grup_id { get; set; }
        public int parent_id { get; set; }
        public int user_id { get; set; }
        public string kullanici_adi { get; set; }
        public long satis_adet { get; set; }
        public decimal satis_tutar { get; set; }
    }
}
