/*
 * Holds a shared static list of ml_sonuc results, null until some code assigns it.
 */
using System.Collections.Generic;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    public static class SutOzelDurumUrunler
    {
        public static List<ml_sonuc> OzelUrunList;
    }
}
