/*
 * Request carrying one nullable date, AktiflikTarih; null is distinct from every date and needs
 * its own handling.
 */
#region  Using Directives

using System;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarSatisTariheGoreAktiflikAyarlaRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public DateTime? AktiflikTarih
        {
            get;
            set;
        }

        #endregion

    }
}
