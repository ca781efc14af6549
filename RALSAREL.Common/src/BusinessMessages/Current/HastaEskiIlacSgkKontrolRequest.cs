/*
 * Request message carrying HastaId, Tckn, ReceteNo and an int list, UrunIdList, without
 * data-contract attributes.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaEskiIlacSgkKontrolRequest : BaseBusinessRequest
    {
        public int HastaId { get; set; }

        public string Tckn { get; set; }

        public string ReceteNo { get; set; }

        public List<int> UrunIdList { get; set; }
    }
}
