/*
 * Holds a shared static list of product ids, null until some code assigns it.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    public static class AntibiyotikUrunler
    {
        public static List<int> UrunIdList;
    }
}
