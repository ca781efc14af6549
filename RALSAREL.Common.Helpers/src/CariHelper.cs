using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Common.Helpers
{
    /// <summary>Account (cari) lookups and statement arithmetic.</summary>
    public static class CariHelper
    {
        /// <summary>Full name of the account (cariadi of ralsarel_view_cari); empty when there is none.</summary>
        public static string CariAdSoyadById(int cariId)
        {
            var bag = new ParameterBag();
            bag.AddNewParameter("_id", cariId);
            var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader(SPNames.fun_cari_selectbyid, bag);
            if (!result.HasValue)
                return string.Empty;
            return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>().cariadi ?? string.Empty;
        }

        /// <summary>
        /// Statement with a carried-over balance: the movements dated before baslangic are folded
        /// into one "DEVİR" row dated the day before baslangic (only when there are any), the rest
        /// stay in date order, and every row gets the running balance (borc - alacak so far):
        /// a positive balance in borc_bakiye, a negative one in alacak_bakiye, and bakiye as text
        /// with (B) or (A), e.g. 100 debt then 30 paid gives "70,00 (B)". Without baslangic only
        /// the running balance is filled in.
        /// </summary>
        public static List<ralsarel_tmp_cari_dokum> CariBakiyeIsle(List<ralsarel_tmp_cari_dokum> hareketler, int cariId, DateTime? baslangic)
        {
            if (hareketler == null)
                return null;

            var sirali = hareketler.OrderBy(x => x.islem_tarihi).ToList();
            var liste = new List<ralsarel_tmp_cari_dokum>();

            if (baslangic.HasValue)
            {
                var onceki = sirali.Where(x => x.islem_tarihi < baslangic.Value.Date).ToList();
                if (onceki.Count > 0)
                {
                    liste.Add(new ralsarel_tmp_cari_dokum
                    {
                        islem_sahibi = cariId,
                        islem_tarihi = baslangic.Value.Date.AddDays(-1),
                        tarih = baslangic.Value.Date.AddDays(-1),
                        aciklama = "DEVİR",
                        borc = onceki.Sum(x => x.borc),
                        alacak = onceki.Sum(x => x.alacak)
                    });
                }
                sirali = sirali.Where(x => x.islem_tarihi >= baslangic.Value.Date).ToList();
            }

            liste.AddRange(sirali);

            decimal bakiye = 0;
            foreach (var satir in liste)
            {
                bakiye += satir.borc - satir.alacak;
                satir.borc_bakiye = bakiye > 0 ? bakiye : 0;
                satir.alacak_bakiye = bakiye < 0 ? -bakiye : 0;
                satir.bakiye = ConvertHelper.DecimalToStr(Math.Abs(bakiye)) + (bakiye < 0 ? " (A)" : " (B)");
            }

            return liste;
        }
    }
}
