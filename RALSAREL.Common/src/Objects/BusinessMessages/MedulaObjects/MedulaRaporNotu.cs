/*
 * Holds a note for a Medula report: the report number, a button colour string and the note text.
 * The type declares only one constructor, so all three values are supplied together when it is
 * built.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    public class MedulaRaporNotu
    {
        public string RaporNo { get; set; }
        public string ButonRengi { get; set; }
        public string Not { get; set; }

        public MedulaRaporNotu(string raporNo, string butonRengi, string not)
        {
            this.RaporNo = raporNo;
            this.ButonRengi = butonRengi;
            this.Not = not;
        }
    }
}
