/*
 * Pairs a drug on a prescription with its candidate report list and the selected one.
 * RaporSecimFormat is a three-placeholder string.Format pattern.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlIlacRapor
    {
        public const string RaporSecimFormat = "{0} : {1} - {2}";
        public string ReceteNo { get; set; }
        public string IlacAdi { get; set; }
        public string SeciliRapor { get; set; }
        public List<string> RaporList { get; set; }
    }
}
