/*
 * Combines a FaturaListesiFiltresi object in Filtre with further string, int and bool fields, and
 * is answered by SatisFaturaSelectByFilterResponse.
 */
using RALSAREL.Common.Objects.Filters;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaSelectByFilterRequest : BaseBusinessRequest
    {
        public FaturaListesiFiltresi Filtre { get; set; }
        public string ReceteIslemNo { get; set; }
        public int DoktorId { get; set; }
        public bool Veresiye { get; set; }
        public string UserName { get; set; }
        public bool SadeceKuryeSatis { get; set; }
        public bool IadeleriGosterme { get; set; }
        public bool UTSBilgi { get; set; }
        public string TahsilatYapan { get; set; }
        /// <summary>
        /// This is the only nullable field in the request, so a null value stays distinct from
        /// every int, including 0.
        /// </summary>
        public int? TamamlanmamisSatislar { get; set; }
    }
}
