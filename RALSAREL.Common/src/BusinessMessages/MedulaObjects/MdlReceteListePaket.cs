/*
 * Groups a list of rxBasicInfo under ReceteTuru, along with an optional page error message and a
 * payable amount.
 */
using System.Collections.Generic;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlReceteListePaket
    {
        public MdlReceteListePaket()
        {

        }

        /// <summary>
        /// Leaves HastaninOdemesiGerekenTutar at 0. pageErrorMessage is null when omitted.
        /// </summary>
        public MdlReceteListePaket(string ReceteTuru, List<rxBasicInfo> ReceteListesi, string pageErrorMessage = null)
        {
            this.ReceteTuru = ReceteTuru;
            this.ReceteListesi = ReceteListesi;
            this.PageErrorMessage = pageErrorMessage;
        }

        public string ReceteTuru { get; set; }
        public decimal HastaninOdemesiGerekenTutar { get; set; }
        public string PageErrorMessage { get; set; }
        public List<rxBasicInfo> ReceteListesi { get; set; }
    }
}
