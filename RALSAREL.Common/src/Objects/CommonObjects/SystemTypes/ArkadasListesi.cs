/*
 * Holds a list of contacts, each with an ArkadasJabberID, a name, a mail address and an
 * ArkadasSifre string.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.SystemTypes
{
    public class ArkadasListesi
    {
        public List<ArkadasBilgi> ArkadasBilgileri { get; set; }
    }

    public class ArkadasBilgi
    {
        public string ArkadasJabberID { get; set; }
        public string ArkadasAdi { get; set; }
        public string ArkadasMail { get; set; }
        public string ArkadasSifre { get; set; }
    }
}
