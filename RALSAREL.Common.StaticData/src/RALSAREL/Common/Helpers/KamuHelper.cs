/*
 * Looks up the public paid price of a product for a date. A static mutex serializes calls while
 * the product's equivalence group is read and passed to getmustkamuodenen. That method fills a
 * kamu_esdeger calculator for the group and reads the package's paid amount and difference,
 * rounded to two places. If the calculator cannot be filled, it falls back to the product's own
 * stored public price. KamuOdenenGetir then copies the product's identity fields into the result
 * and, when asked, replaces the paid amount with a discount taken off the pharmacy price.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Threading;
using RALSAREL.Common.Helpers.KamuFiyat;

namespace RALSAREL.Common.Helpers
{
    public static class KamuHelper
    {
        /// <summary>
        /// Shared with getmustkamuodenen, which reads this field; it is fetched again at the start
        /// of every call while the mutex is held.
        /// </summary>
        private static ICommandExecuter iExecuter = RALSAREL.Data.DependencyController.Build.GetKamuFiyatExecuter();

        private static Mutex mut = new Mutex();

        /// <summary>
        /// Kamu Odenen Getir
        /// </summary>
        public static KamuFiyatBilgi KamuOdenenGetir(ralsarel_view_mustahzar_static_data eTemel, decimal ein, DateTime dt, bool kamuHariciKontrol = false)
        {
            KamuFiyatBilgi fr = new KamuFiyatBilgi();
            // The instance is captured here because the catch block can swap mut for a new mutex,
            // and the finally block must release the same mutex this call waited on.
            Mutex held = mut;

            try
            {
                held.WaitOne();

                iExecuter = RALSAREL.Data.DependencyController.Build.GetKamuFiyatExecuter();

                DateTime dtt = DateTime.Now;

                ParameterBag prms = new ParameterBag();

                prms.AddNewParameter("_urun_id", eTemel.urun_id);
                prms.AddNewParameter("_tarih", dt);

                var r = iExecuter.ExecuteSpReader("fun_kamufiyat_get_esgrup", prms);

                if (r.HasValue)
                { 
                    // Only the first row of the group result is used.
                    var t = MappingHelper.MapSingleObject<ralsarel_tbl_mustahzar_esgrup>(r.FirstTable.Rows[0]);

                    fr = getmustkamuodenen(eTemel.urun_id, t.esgrup, dt, Convert.ToDouble(ein));

                    fr.EsGrup = t.esgrup;

                    var it = (DateTime.Now - dtt).TotalSeconds;

                    fr.UrunAdi = eTemel.urun_adi;
                    fr.UrunBarkod = eTemel.urun_barkod;
                    fr.UrunId = eTemel.urun_id;

                    if (kamuHariciKontrol)
                    {
                        // Computed from the pharmacy price, not the calculator. For example,
                        // eczane_fiyat 100 and ein 10 give 100 * 0.90 = 90. It replaces the
                        // two-place rounded amount and is not rounded itself.
                        fr.KamuOdenen = eTemel.eczane_fiyat * ((100 - ein) / 100);
                    }
                }
                else // boş gelirse mustahzar equi yok demektir direk mustahzar fiyatını bas
                {
                    // With an empty group, the calculator is filled for no group. If that fails,
                    // the product's stored price is used instead.
                    fr = getmustkamuodenen(eTemel.urun_id, string.Empty, dt, Convert.ToDouble(ein));

                    fr.EsGrup = string.Empty;

                    var it = (DateTime.Now - dtt).TotalSeconds;

                    fr.UrunAdi = eTemel.urun_adi;
                    fr.UrunBarkod = eTemel.urun_barkod;
                    fr.UrunId = eTemel.urun_id;

                    if (kamuHariciKontrol)
                    {
                        fr.KamuOdenen = eTemel.eczane_fiyat * ((100 - ein) / 100);
                    }
                } 
            }
            catch (AbandonedMutexException iexa)
            {
                SystemHelpers.SaveExceptionLog(iexa, string.Empty);

                // When an abandoned-mutex exception is thrown, the wait still takes ownership of
                // the old mutex, so the finally block can release held. The retry waits on this
                // new instance and does not apply the kamuHariciKontrol override.
                mut = new Mutex();

                fr = KamuOdenenGetir(eTemel, ein, dt, false);
            }
            finally
            {
                held.ReleaseMutex();
            }

            return fr;
        }

        private static KamuFiyatBilgi getmustkamuodenen(int ambalaj, string grup, DateTime tarih, double eind)
        {
            // A null group gives -1 here. Only the part before the first '|' is kept, so "ABC|12"
            // becomes "ABC".
            int index = grup?.IndexOf('|') ?? -1;
            if (index != -1)
            {
                grup = grup.Substring(0, index);
            }

            var c = new kamu_esdeger();
            c.tempMustRefGrupData = null;
            c.tempRefGrup_EsGrupData = null;
            c.tempMustEsGrupListData = null;
            c.IExecuter = iExecuter;
            var bl = c.kamu_hepsini_doldur(true, grup, tarih, eind, 3);

            if (bl)
            {
                double odenen = 0;
                double fark = 0;
                bool pasif = false;

                // The three values are filled through ref. If the call leaves them unchanged, they
                // stay at zero and false.
                c.get_ambalaj_odenen(ambalaj, ref odenen, ref fark, ref pasif);

                var odm = new KamuFiyatBilgi();
                double x;

                x = yuvarlama_islem(fark);
                // The rounded double goes through its string form to reach a decimal.
                odm.KamuFark = ConvertHelper.StrToDecimal(x.ToString());

                x = yuvarlama_islem(odenen);

                odm.KamuOdenen = ConvertHelper.StrToDecimal(x.ToString());

                odm.KamuPasif = pasif;

                return odm;
            }
            else
            {
                ParameterBag prms = new ParameterBag();

                prms.AddNewParameter("_urun_id", ambalaj);
                prms.AddNewParameter("_tarih", tarih);

                var result = iExecuter.ExecuteSpReader("fun_kamufiyat_mustfiyat_getir", prms);

                if (result.HasValue)
                {
                    // Only the first mapped row is read.
                    var r = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_fiyat>(result.FirstTable);

                    var m = r[0];

                    // A stored price of zero or -1 counts as no price, and the result is zeros
                    // with pasif set to false.
                    if (m.kamu_fiyat != decimal.Zero && m.kamu_fiyat != decimal.MinusOne)
                    {
                        // A passive product reports zero prices with its pasif flag kept.
                        if (m.pasif)
                        {
                            var rr = new KamuFiyatBilgi
                            {
                                KamuFark = decimal.Zero,
                                KamuOdenen = decimal.Zero,
                                KamuPasif = m.pasif
                            };

                            return rr;
                        }
                        else
                        {
                            var rrr = new KamuFiyatBilgi
                            {
                                KamuFark = ConvertHelper.StrToDecimal("0"),
                                KamuOdenen = ConvertHelper.StrToDecimal(m.kamu_fiyat.ToString()),
                                KamuPasif = m.pasif
                            };

                            return rrr;
                        }
                    }
                    else
                    {
                        var rr = new KamuFiyatBilgi
                        {
                            KamuFark = decimal.Zero,
                            KamuOdenen = decimal.Zero,
                            KamuPasif = false
                        };

                        return rr;
                    }
                }
            }

            // Reached when the calculator fails and the price query returns no value. The result
            // is a default object with zero prices and null strings.
            return new KamuFiyatBilgi();
        }

        public static double yuvarlama_islem(double v)
        {
            // Midpoints round away from zero, so 0.125 becomes 0.13 rather than 0.12.
            return Math.Round(v, 2, MidpointRounding.AwayFromZero);
        }
    }
}
