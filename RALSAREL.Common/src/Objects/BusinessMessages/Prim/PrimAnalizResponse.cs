/*
 * Response for a bonus analysis holding three result lists (product-based, turnover-based and
 * credit-based), plus a small SecilenTarihiClass that wraps one date range text.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimAnalizResponse : RALSAREL.Common.BusinessMessages.BaseBusinessResponse
    {
        public List<PrimHedefAyarlarUrunBazliObject> ResultUrun { get; set; }
        public List<PrimHedefAyarlarCiroBazliObject> ResultCiro { get; set; }
        public List<PrimHedefAyarlarVeresiyeObject> ResultVeresiye { get; set; }
    }

    public class SecilenTarihiClass
    {
        public string tarihAralikDegeri { get; set; }

    }
}
