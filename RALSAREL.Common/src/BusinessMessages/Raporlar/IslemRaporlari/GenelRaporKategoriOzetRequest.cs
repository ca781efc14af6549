/*
 * Request with a UserList of ids, both a single ParentId and a ParentIdList, and optional start
 * and end dates that may be null.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class GenelRaporKategoriOzetRequest : BaseBusinessRequest
    {
        public List<int> UserList { get; set; }

        public int ParentId { get; set; }
        
        public List<int> ParentIdList { get; set; }

        public DateTime? BaslangicTarihi { get; set; }

        public DateTime? BitisTarihi { get; set; }

    }
}
