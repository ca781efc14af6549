/*
 * Request for a bonus target option analysis. It carries users or an all-users flag, products, the
 * option type and description, and ordering and weekly flags. It also holds whether duty shifts
 * are left out along with their start and end, working days, a maximum discount, institution ids,
 * and Medula invoice and prescription types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefSecenekSelectRequest : BaseBusinessRequest
    {
        public List<int> UserIdList { get; set; }
        public int PrimSecenekTipi { get; set; }
        public bool SiraliDagitim { get; set; }
        public List<int> UrunIdList { get; set; }
        public string Aciklama { get; set; }
        public bool TumKullanicilar { get; set; }
        public bool NobetleriDahilEtme { get; set; }
        public List<int> MesaiGunleri { get; set; }
        public DateTime NobetBaslangic { get; set; }
        public DateTime NobetBitis { get; set; }
        public decimal MaxIskonto { get; set; }
        public int AnaKurumId { get; set; }
        public int KurumId { get; set; }
        public string MedulaFaturaTuru { get; set; }
        public string ReceteTuru { get; set; }
        public bool Haftalik { get; set; }
    }
}
