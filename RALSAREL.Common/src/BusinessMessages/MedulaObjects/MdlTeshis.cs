/*
 * Groups MdlTeshisDetay entries under ReceteNo and IlacAdi, either parsed from raw strings or
 * taken as a ready list.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Linq;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlTeshis
    {
        public MdlTeshis(string receteNo, string ilacAdi, List<string> uyariListesi)
        {
            this.ReceteNo = receteNo;
            this.IlacAdi = ilacAdi;
            this.TeshisDetayListesi = new List<MdlTeshisDetay>();
            // Entries equal to "001" are skipped and the rest split on '-'. For example, "K1 - ab
            // - cd" gives "K1" and "ab cd", and an entry with no '-' gives an empty second value.
            // A null list throws.
            foreach (string uyari in uyariListesi)
            {
                if (!"001".Equals(uyari))
                {
                    var uyariSplit = uyari.Split('-');
                    this.TeshisDetayListesi.Add(new MdlTeshisDetay(uyariSplit[0].Trim(), string.Join(" ", uyariSplit.Skip(1).Select(x => x.Trim()))));
                }
            }
        }

        public MdlTeshis(string receteNo, string ilacAdi, string barkod, List<MdlTeshisDetay> mdlTeshisDetays)
        {
            this.ReceteNo = receteNo;
            this.IlacAdi = ilacAdi;
            this.IlacBarkod = barkod;
            // Keeps the caller's list reference, so later changes to that list show here.
            this.TeshisDetayListesi = mdlTeshisDetays;
        }

        public string ReceteNo { get; set; }
        public string IlacAdi { get; set; }

        public string IlacBarkod { get; set; }
        public List<MdlTeshisDetay> TeshisDetayListesi { get; set; }
    }
}
