/*
 * Pairs a DateTime with a descriptive text, TarihAciklama.
 */
using System;

namespace RALSAREL.Common.Objects.SystemTypes
{
    public class TarihBilgi
    {
        public DateTime Tarih { get; set; }
        public string TarihAciklama { get; set; }
    }

}
