/*
 * Request that holds an int yil and a List<int> ayListesi. The list starts null.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class GenelRaporGunlukOzetiRequest : BaseBusinessRequest
    {
        public int yil { get; set; }
        public List<int> ayListesi { get; set; }
    }
}
