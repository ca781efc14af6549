/*
 * Builds and prices the list of packaged products (kamuliste entries) for an equivalent group and,
 * when asked, for every group sharing its reference group, as of a control date.
 * kamu_hepsini_doldur loads currency rates, group limit ratios, product prices and group
 * memberships through IExecuter, and fills the instance field kamuliste with one entry per
 * qualifying product. kamu_esdegergrup_hesap_islemleri then finds the lowest unit price, derives
 * each entry's limit price, pharmacist-adjusted limit, payer price difference and y30 flag, and
 * applies any ceiling from the static ESDEGER_TABAN_FIYAT_LIST. get_ambalaj_odenen reads the
 * finished list back per package. IExecuter must be assigned before any database method runs, and
 * siniroran must be loaded before the pricing pass reads it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.StaticData.KamuFiyat;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Helpers.KamuFiyat
{
	public class kamu_esdeger
    {
        /// <summary>
        /// One limit-ratio row: eo is the ratio in percent, tarih its effective date;
        /// esdeger_siniroran_doldur fills it.
        /// </summary>
        [Serializable]
        public class Oran
        {
            public DateTime tarih { get; set; }
            public double eo { get; set; }
            public double enkfiyat { get; set; }
            public Int16 eczuygula { get; set; }
        }

        /// <summary>
        /// Links a package (AmbId) to one of its equivalent groups (Esgrup) and that group's
        /// reference group (Refgrup), which is empty when the row has none.
        /// </summary>
        [Serializable]
        public class RefEsGrup
        {
            public int AmbId { get; set; }
            public string Refgrup { get; set; }
            public string Esgrup { get; set; }
        }

        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Database access used by every query here; the constructor does not set it, so the caller
        /// must assign it first.
        /// </summary>
        public ICommandExecuter IExecuter;
        /// <summary>
        /// Ratio loaded by esdeger_siniroran_doldur; the pricing pass uses its eo whenever an
        /// entry's own group ratio is negative.
        /// </summary>
        public Oran siniroran { get; set; }

        /// <summary>
        /// Read only by gecerli_esdeger_siniroran; this class creates it empty and adds nothing to
        /// it.
        /// </summary>
        private List<Oran> oranlar;
        /// <summary>
        /// Package ids, as strings, whose unit price equals the lowest unit price;
        /// kamuliste_fiyatfark_compare uses it to break ties.
        /// </summary>
        private List<string> enkind;
        private DateTime kontrol_date;
        /// <summary>
        /// Group currently being processed; used for the ceiling lookup when there is no reference
        /// group.
        /// </summary>
        private string kontrol_esgrup;
        private double ecz_ind;


        /// <summary>
        /// Sets siniroran for the group on dt: the newest group-specific row (tur 3) on or before
        /// dt, else the newest general row (tur 1). If neither exists, eo stays -1.
        /// </summary>
        void esdeger_siniroran_doldur(string esgrup, DateTime dt)
        {
            Oran oran = new Oran();
            // -1 marks "not found" so the general fallback below runs.
            oran.eo = -1;
            if (!string.IsNullOrEmpty(esgrup))
            {

                int tur = 3;

                // The date is written dd/MM/yyyy with the invariant culture so it matches the
                // DD/MM/YYYY pattern given to to_date; single quotes in the group are doubled.
                string sql = string.Format("SELECT * FROM ralsarel_tbl_sinir_oranlar so where tur = {0} and grup = '{1}' and tarih <= to_date('{2}','DD/MM/YYYY') order by tarih desc limit 1",
                    tur, esgrup.Replace("'", "''"), dt.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));

                var table = IExecuter.ExecuteReaderCommand(sql);
                if (table.HasValue)
                {


                    System.Data.DataRow row = table.FirstTable.Rows[0];
                    oran.tarih = (DateTime)row["tarih"];
                    double d = 0;
                    // Unparsable or null values leave 0 rather than throwing.
                    double.TryParse(row["eo"].ToString(), out d);
                    oran.eo = d;
                    double f = 0;
                    double.TryParse(row["enkfiyat"].ToString(), out f);
                    oran.enkfiyat = f;
                    Int16 u;
                    Int16.TryParse(row["eczuygula"].ToString(), out u);
                    oran.eczuygula = u;
                }
            }
            // Also reached when the group row itself held a negative ratio; the fallback then sets
            // only eo, keeping the group row's other fields.
            if (oran.eo < 0)
            {
                int tur = 1;
                string sql = string.Format("SELECT * FROM ralsarel_tbl_sinir_oranlar so where tur = {0} and tarih <= to_date('{1}','DD/MM/YYYY') order by tarih desc limit 1",
                    tur, dt.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                var table = IExecuter.ExecuteReaderCommand(sql);
                if (table.HasValue)
                {
                    System.Data.DataRow row = table.FirstTable.Rows[0];
                    double d = 0;
                    double.TryParse(row["eo"].ToString(), out d);
                    oran.eo = d;
                }
            }

            // Always replaces siniroran, even with the -1 result.
            siniroran = oran;
        }


        /// <summary>
        /// Working list and final result; it is rebuilt and reordered several times during
        /// kamu_hepsini_doldur.
        /// </summary>
        List<kamuliste> kamuliste = new List<kamuliste>();

        /// <summary>
        /// Group memberships for the current group's products, refilled by EsgrupListesiAyarla and
        /// read by getmustesgrup.
        /// </summary>
        List<ralsarel_tbl_mustahzar_esgrup> eGrupList = new List<ralsarel_tbl_mustahzar_esgrup>();
        /// <summary>
        /// Price rows for the current group's products, refilled by FiyatListesiAyarla and read by
        /// getmustahzarfiyatlar.
        /// </summary>
        List<ralsarel_tbl_urun_fiyat> uFiyatList = new List<ralsarel_tbl_urun_fiyat>();

        #region ESDEGER GRUP
        public kamu_esdeger()
        {
            kamuliste = new List<kamuliste>();
            eGrupList = new List<ralsarel_tbl_mustahzar_esgrup>();
            uFiyatList = new List<ralsarel_tbl_urun_fiyat>();

            kamuliste = new List<kamuliste>();
            enkind = new List<string>();
            oranlar = new List<Oran>();
        }

        /// <summary>
        /// Reference group found for the requested group in the last kamu_hepsini_doldur call; null
        /// when refbak is false.
        /// </summary>
        private string refgrup { get; set; }
        /// <summary>
        /// Fills kamuliste for esgrup (and its reference-group siblings when refbak is true) as of
        /// kontrolDate and prices it; siralama chooses the pre-sort used by tum_hesaplari_yap.
        /// Returns true only if at least one entry was added.
        /// </summary>
        public bool kamu_hepsini_doldur(bool refbak, string esgrup, DateTime kontrolDate, double eczaciIndirimi, int siralama)
        {
            string mainEsgrup = esgrup;


            //Ecz Ind
            ecz_ind = eczaciIndirimi;
            kontrol_date = kontrolDate;
            //End Ecz Ind

            bool ret = false;

            #region ReferansEsDeger Grup Hesapla

            // Groups to process; stays empty unless a reference group with sibling groups is
            // found, in which case the requested group is among them.
            var refesgrup = new List<string>();
            Dictionary<int, double> pariteDic = GetKurBilgi(kontrolDate);
            refgrup = null;
            if (refbak)
            {
                refgrup = getMustRefGrup(esgrup, kontrol_date);
                if (!string.IsNullOrEmpty(refgrup))
                {
                    refesgrup = getRefGrup_EsGrup(refgrup, kontrol_date);
                }
            }
            #endregion
            // Without reference siblings only the requested group is processed.
            if (refesgrup.Count == 0)
                refesgrup.Add(esgrup);
            kamuliste = new List<kamuliste>();
            // Removes only the first entry that is exactly one space; a list holding just " " then
            // ends the call with false.
            refesgrup.Remove(" ");
            if (refesgrup.Count == 0)
                return false;

            #region sinir_oran

            var esSinirOranList = new List<sinir_oran_bilgi>();
            ParameterBag pb = new ParameterBag();
            // One call fetches the limit ratio for every group in refesgrup; on failure the error
            // is logged and the list stays empty.
            pb.AddNewParameter("_sinir_oran_grup", refesgrup);
            pb.AddNewParameter("_tarih", kontrolDate);
            try
            {
                var fsinir = IExecuter.ExecuteSpReader("fun_mustahzar_esgrup_sinir_oran_getir", pb);
                if (fsinir.HasValue)
                {

                    esSinirOranList = MappingHelper.MapMultipleObject<sinir_oran_bilgi>(fsinir.FirstTable);
                }
            }
            catch (Exception e)
            {
                Log.Error("kamu_hepsini_doldur işlemi yapılırken hata oluştu.", e);
            }
            #endregion

            foreach (var eg in refesgrup)
            {
                // esgrup is reused as the loop's current group; mainEsgrup keeps the requested
                // one.
                esgrup = eg;
                kontrol_esgrup = esgrup;

                // An empty group skips loading, but the finalization further down still runs for
                // it.
                if (esgrup != string.Empty)
                {
                    // First requires a ratio row for eg; if the procedure returned none for this
                    // group, or failed above, it throws InvalidOperationException.
                    var esGrupDKSinirOran =
                        esSinirOranList.Where(ex => ex.esgrup == eg).Select(ex => Convert.ToDouble(ex.sinir_oran))
                            .First();
                    #region urun fiyat liste

                    ParameterBag pb2 = new ParameterBag();
                    pb2.AddNewParameter("_esgrup", esgrup);
                    pb2.AddNewParameter("_tarih", kontrolDate);
                    IExecuter.CloseConnection();
                    var fesgrup = IExecuter.ExecuteSpReader("fun_kamufiyat_esgrup_ref_getir", pb2);
                    if (fesgrup.HasValue)
                    {
                        var fesgrupLst = MappingHelper.MapMultipleObject<ralsarel_tbl_mustahzar_esgrup>(fesgrup.FirstTable);
                        // Prices and memberships are then loaded in bulk for exactly these
                        // products, so the lookups below stay in memory.
                        var urunidlist = fesgrupLst.Select(ex => ex.urun_id).ToList();
                        FiyatListesiAyarla(urunidlist, kontrol_date);
                        IExecuter.CloseConnection();
                        EsgrupListesiAyarla(urunidlist, kontrol_date);
                        var FirstTable = fesgrup.FirstTable;
                        int i = 0;
                        foreach (var item in fesgrupLst)
                        {
                            int kontrol_amb = item.urun_id;
                            double f0 = 0;
                            double f1 = 0;
                            double f2 = 0;
                            bool esuygun = false, pasif = false;
                            List<RefEsGrup> refEsgruplar;
                            // A product is kept only if its current membership, as of the control
                            // date, still includes this group.
                            string[] grps = getmustesgrup(kontrol_amb, kontrol_date, out refEsgruplar);
                            if (grps.Contains(esgrup))
                            {
                                double fyt = getmustahzarfiyatlar(kontrol_amb, kontrol_date, ref f0, ref f1, ref f2, ref esuygun, ref pasif);


                                ralsarel_view_mustahzar_static_data rtMustVeri =
                                    UrunlerSelector.UrunById(kontrol_amb, null);
                                // Rate for the product's currency, 1 when its static data is not
                                // found; the dictionary indexer throws KeyNotFoundException if the
                                // currency has no rate for the date.
                                double ParaDegeri = 1;
                                if (rtMustVeri != null)
                                {
                                    double pariteDegeri = pariteDic[rtMustVeri.para_birim];

                                    ParaDegeri = pariteDic[rtMustVeri.para_birim];

                                }

                                // getmustahzarfiyatlar returns -1 for a missing or near-zero
                                // public price; a package already added from an earlier group is
                                // not added again.
                                if (fyt > 0 && !kamuliste.Exists(x => x.ambalaj == kontrol_amb))
                                {
                                    // y30 starts true and birimoran starts at 1 until
                                    // tum_verileri_doldur and the pricing pass overwrite them; the
                                    // pharmacist discount applies only when the price row's inde
                                    // is positive.
                                    kamuliste kamuListeVeri = new kamuliste()
                                    {
                                        olcu = 0,
                                        ambalaj = kontrol_amb,
                                        uretici = "",
                                        madde = "",
                                        barkod = "",
                                        kamuno = "",
                                        y30 = true,
                                        fiyat = Convert.ToSingle(f0),
                                        kamufiyat = fyt,
                                        indu = f1,
                                        eczind = f2 > 0 ? eczaciIndirimi : 0,
                                        birimoran = 1,
                                        durum = "",
                                        enkicinkullan = true,
                                        esgrupuygun = esuygun,
                                        birimfiyat = 0,
                                        fiyatfark = 0,
                                        azamiartiecz = 0,
                                        azamifiyat = 0,
                                        pasif = pasif,
                                        esgrup = esgrup,
                                        esgrupSinirOran = esGrupDKSinirOran,
                                        dovizkur = ParaDegeri,
                                        esRefList = refEsgruplar
                                    };

                                    kamuliste.Add(kamuListeVeri);
                                    ret = true;
                                }
                                for (i = i + 1; i < FirstTable.Rows.Count; i++)
                                {
                                    var row = FirstTable.Rows[i];
                                    if (!((string)row["esgrup"] == esgrup &&
                                          ((int)row["urun_id"] == kontrol_amb)))
                                    {
                                        break;
                                    }
                                }

                            }
                            else
                            {
                                i++;
                            }
                        }
                    }

                    #endregion


                }
                #region Kamu Liste Veri doldur
                // This block sits inside the group loop, so it runs after each group, and the next
                // group's entries are appended to the merged list it leaves behind.
                tum_verileri_doldur();
                esdeger_siniroran_doldur(esgrup, kontrol_date);
                var kamuListeClonedAll = new List<kamuliste>();
                var kamuListCloned = new List<kamuliste>();
                var kamuListe = new List<kamuliste>();
                var kamufinal = new List<kamuliste>();
                // Keeps entries tied to the found reference group or to the requested group; when
                // refgrup is null, only the requested-group test can keep an entry.
                kamuliste.RemoveAll(x =>
                {
                    return !x.esRefList.Exists(y => y.Refgrup.Equals(refgrup)) &&
                           !x.esRefList.Exists(y => y.Esgrup.Equals(mainEsgrup));
                });
                // Snapshot of the unpriced entries, so both pricing passes below start from the
                // same data.
                var clone = DeepCopy(kamuliste);


                foreach (var kamuListe1 in kamuliste)
                {


                    // The entry's membership in one of the processed groups decides the pass: a
                    // blank reference group sends it to the plain-group pass, otherwise to the
                    // reference-group pass.
                    if (string.IsNullOrEmpty(kamuListe1.esRefList.Find(x => refesgrup.Contains(x.Esgrup)).Refgrup.Trim()))
                        kamufinal.Add(kamuListe1);
                    else
                        kamuListe.Add(kamuListe1);
                }

                if (kamufinal.Any())
                {
                    // With a null refgrup no entry matches refgrup, so every entry is kept and
                    // priced together against the current group alone.
                    kamuliste = kamuliste.Where(x => string.IsNullOrEmpty(refgrup) && x.esRefList.Exists(y => y.Esgrup.Equals(mainEsgrup)) ||
                                                                      !x.esRefList.Exists(y => y.Refgrup.Equals(refgrup))).ToList();
                    tum_hesaplari_yap(siralama, null, new List<string>() { esgrup });
                    kamuListeClonedAll = DeepCopy(kamuliste);
                    kamuliste.Clear();
                }

                #endregion

                kamuliste = DeepCopy(clone);

                if (kamuListe.Any())
                {
                    // Keeps only entries tied to the reference group; with an empty refgrup none
                    // survive.
                    kamuliste = kamuliste.Where(x => !string.IsNullOrEmpty(refgrup) &&
                                                     x.esRefList.Exists(y => y.Refgrup.Equals(refgrup))).ToList();

                    var refesgroups = getRefGrup_EsGrup(refgrup, kontrol_date);

                    // Prices against the lowest unit price across all groups that share refgrup.
                    tum_hesaplari_yap(siralama, refgrup, refesgroups);

                    kamuListCloned = DeepCopy(kamuliste);
                    kamuliste.Clear();


                }

                // Merges the two passes in clone order: the reference-group result wins, then the
                // plain-group result; entries priced in neither pass are dropped. The final order
                // is therefore clone order, not the price-difference sort.
                kamuliste.Clear();
                foreach (var ambId in clone.Select(x => x.ambalaj))
                {
                    if (kamuListCloned.Exists(x => x.ambalaj == ambId))
                    {
                        var ambVeri = kamuListCloned.Find(x => x.ambalaj == ambId);
                        if (ambVeri != null)
                            kamuliste.Add(ambVeri);
                    }
                    else if (kamuListeClonedAll.Exists(x => x.ambalaj == ambId))
                    {
                        var ambVeri = kamuListeClonedAll.Find(x => x.ambalaj == ambId);
                        if (ambVeri != null)
                            kamuliste.Add(ambVeri);

                    }

                }
            }


            // true when any group added at least one entry.
            return ret;
        }

        /// <summary>
        /// Copies through a DataContractSerializer write and read, so T and everything it holds
        /// must be serializable by that serializer; the copy shares no references with item.
        /// </summary>
        public static T DeepCopy<T>(T item)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, item);
            stream.Seek(0, SeekOrigin.Begin);
            T result = (T)serializer.ReadObject(stream);
            stream.Close();
            return result;
        }

        /// <summary>
        /// Maps currency type to its rate for the date; a duplicate kur_tipi makes Dictionary.Add
        /// throw ArgumentException. No rows gives an empty map.
        /// </summary>
        private Dictionary<int, double> GetKurBilgi(DateTime kontrolDate)
        {
            Dictionary<int, double> jsonResult = new Dictionary<int, double>();
            ParameterBag pb = new ParameterBag();
            pb.AddNewParameter("_kur_tarih", kontrolDate);

            var ds = IExecuter.ExecuteSpReader("fun_sys_kur_bilgi_getir", pb);
            if (ds.HasValue)
            {
                var kurlar = MappingHelper.MapMultipleObject<ralsarel_stt_kur>(ds.FirstTable);

                foreach (var item in kurlar)
                {
                    jsonResult.Add(item.kur_tipi, ConvertHelper.DecimalToDouble(item.kur_tutar));
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// Replaces eGrupList; it stays empty if the procedure returns no rows.
        /// </summary>
        void EsgrupListesiAyarla(List<int> urunIdList, DateTime kontrol_date)
        {

            eGrupList = new List<ralsarel_tbl_mustahzar_esgrup>();

            ParameterBag pb = new ParameterBag();
            pb.AddNewParameter("_urun_id_list", urunIdList);
            pb.AddNewParameter("dt", kontrol_date);
            var ds = IExecuter.ExecuteSpReader("fun_kamufiyat_get_esgrup_list", pb);
            if (ds.HasValue)
            {

                eGrupList = MappingHelper.MapMultipleObject<ralsarel_tbl_mustahzar_esgrup>(ds.FirstTable);



            }
        }
        /// <summary>
        /// Replaces uFiyatList with the price rows for the products; empty when nothing is
        /// returned.
        /// </summary>
        void FiyatListesiAyarla(List<int> urunIdList, DateTime dt)
        {
            uFiyatList = new List<ralsarel_tbl_urun_fiyat>();

            ParameterBag pb = new ParameterBag();
            pb.AddNewParameter("_urun_id_list", urunIdList);
            pb.AddNewParameter("_tarih", dt);
            var ds = IExecuter.ExecuteSpReader("fun_kamufiyat_mustfiyat_getir_list", pb);
            if (ds.HasValue)
            {

                uFiyatList = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_fiyat>(ds.FirstTable);



            }
        }




        public ResultBag tempMustRefGrupData { get; set; }
        /// <summary>
        /// Loads the whole membership table once per instance, adding a ROW_NUMBER column set to -1
        /// that getMustRefGrup overwrites in place.
        /// </summary>
        public ResultBag getMustRefGrupData()
        {
            if (tempMustRefGrupData == null)
            {
                string sqlStr = "SELECT *, -1 as ROW_NUMBER FROM ralsarel_tbl_mustahzar_esgrup;";
                tempMustRefGrupData = IExecuter.ExecuteReaderCommand(sqlStr);
            }
            return tempMustRefGrupData;
        }

        /// <summary>
        /// Returns the reference group of eg as of dt, or an empty string. When eg contains "|",
        /// only the text before the first "|" is used.
        /// </summary>
        private string getMustRefGrup(string eg, DateTime dt)
        {
            string esgrup = string.Empty;

            if (eg.Contains("|"))
            {
                esgrup = getoneparams(ref eg, "|");
            }
            else
            {
                esgrup = eg;
            }
            if (string.IsNullOrEmpty(esgrup.Trim())) return string.Empty;
            var ds = getMustRefGrupData();
            var used_amb = -1;
            var num_amb = 1;
            var used_esgrup = "TEMP_ES_GRUP";
            DateTime dtused = DateTime.MinValue;
            // Rows with a null date are skipped; sorting by product and then newest date first
            // puts each product's current row first.
            var esGrupRows = ds.FirstTable.Rows.OfType<System.Data.DataRow>().Where(x =>
            {
                return x["tarih"] is DateTime && (DateTime)x["tarih"] <= dt;
            }).OrderBy(x => (int)x["urun_id"]).ThenByDescending(x => (DateTime)x["tarih"]).ToList();
            foreach (var itemEs in esGrupRows)
            {
                // dtused never changes from MinValue, so for a row whose date is not on that day
                // this reduces to "same product as the previous row". Example: product 7 rows
                // dated 2020-03-01 and 2019-01-01 get ROW_NUMBER 1 and 2.
                if (used_amb == (int)itemEs["urun_id"] &&
                    used_amb == (int)itemEs["urun_id"] &&
                    (!dtused.Date.Equals(((DateTime)itemEs["tarih"]).Date) ||
                     !string.IsNullOrEmpty(itemEs["esgrup"].ToString()) && used_esgrup.Equals(itemEs["esgrup"].ToString())))
                    num_amb++;
                else
                {
                    used_amb = (int)itemEs["urun_id"];
                    used_esgrup = itemEs["esgrup"].ToString();

                    num_amb = 1;
                }
                itemEs["ROW_NUMBER"] = num_amb;
                if (used_esgrup == null)
                {
                    used_esgrup = "TEMP_ES_GRUP";
                }
            }

            // Keeps one row per product: its newest, or the first of several sharing that newest
            // date.
            esGrupRows = esGrupRows.Where(x => int.Parse(x["ROW_NUMBER"].ToString()) == 1).ToList();

            // The distinct list follows product-id order, so the returned value comes from the
            // lowest product id whose current row is in the group with a non-blank reference
            // group.
            var esGrupList = esGrupRows.Where(x => x["esgrup"].ToString() == esgrup &&
                                                   !string.IsNullOrWhiteSpace(x["refgrup"].ToString())
            ).Select(x => x["refgrup"].ToString()).Distinct().ToList();

            if (!esGrupList.Any())
            {
                return string.Empty;
            }

            return esGrupList[0];
        }

        public ResultBag tempRefGrup_EsGrupData { get; set; }
        /// <summary>
        /// Separate cache of the same table, so ranking here does not overwrite getMustRefGrup's
        /// ROW_NUMBER values.
        /// </summary>
        public ResultBag getRefGrup_EsGrupData()
        {
            if (tempRefGrup_EsGrupData == null)
            {
                string sqlStr = "SELECT *, -1 as ROW_NUMBER FROM ralsarel_tbl_mustahzar_esgrup;";
                tempRefGrup_EsGrupData = IExecuter.ExecuteReaderCommand(sqlStr);
            }
            return tempRefGrup_EsGrupData;
        }


        public List<System.Data.DataRow> tempMustEsGrupListData { get; set; }
        private DateTime? tempMustEsGrupListDate;

        /// <summary>
        /// Lists the equivalent groups that share refgrup as of dt. The ranked rows are cached and
        /// rebuilt when dt differs from the date they were ranked for.
        /// </summary>
        List<string> getRefGrup_EsGrup(string refgrup, DateTime dt)
        {
            // The ranking depends only on dt, so calls with a different refgrup but the same date
            // reuse it.
            if (tempMustEsGrupListData == null || tempMustEsGrupListDate != dt)
            {
                var used_amb = -1;
                var num_amb = 1;
                var used_esgrup = "TEMP_ES_GRUP";
                DateTime dtused = DateTime.MinValue;
                var ds = getRefGrup_EsGrupData();
                var esGrupRows = ds.FirstTable.Rows.OfType<System.Data.DataRow>()
                    .Where(x =>
                    {
                        return x["tarih"] is DateTime && (DateTime)x["tarih"] <= dt;
                    }).OrderBy(x => (int)x["urun_id"]).
                    ThenByDescending(x => (DateTime)x["tarih"]).ToList();
                foreach (var itemEs in esGrupRows)
                {
                    // Same ranking as getMustRefGrup: every product keeps only its first row after
                    // sorting newest first.
                    if (used_amb == (int)itemEs["urun_id"] &&
                        used_amb == (int)itemEs["urun_id"] &&
                        (!dtused.Date.Equals(((DateTime)itemEs["tarih"]).Date) ||
                         !string.IsNullOrEmpty(itemEs["esgrup"].ToString()) && used_esgrup.Equals(itemEs["esgrup"].ToString())))
                        num_amb++;
                    else
                    {
                        used_amb = (int)itemEs["urun_id"];
                        used_esgrup = itemEs["esgrup"].ToString();
                        num_amb = 1;
                    }
                    itemEs["ROW_NUMBER"] = num_amb;
                    if (used_esgrup == null)
                    {
                        used_esgrup = "TEMP_ES_GRUP";
                    }
                }

                esGrupRows = esGrupRows.Where(x => int.Parse(x["ROW_NUMBER"].ToString()) == 1).ToList();
                tempMustEsGrupListData = esGrupRows;
                tempMustEsGrupListDate = dt;
            }
            // A null refgrup matches nothing, giving an empty list.
            return tempMustEsGrupListData.Where(x => x["refgrup"].ToString() == refgrup).Select(x => x["esgrup"].ToString()).Distinct().ToList();

        }

        #endregion

        #region Veri Fonksiyonlari

        #region Kamu Odenen,Fiyat Fark
        /// <summary>
        /// Reads the first entry for ambalaj: kamuodenen is what the public side pays, fiyatfark
        /// the remaining difference. With no matching entry both are 0 and pasif is left unchanged.
        /// </summary>
        public void get_ambalaj_odenen(int ambalaj, ref double kamuodenen, ref double fiyatfark, ref bool pasif)
        {
            double enkidegeri = 0;
            kamuodenen = 0;
            fiyatfark = 0;
            if (kamuliste.Count > 0)
            {
                foreach (kamuliste veri in kamuliste)
                {
                    if (veri.ambalaj == ambalaj)
                    {
                        pasif = veri.pasif;
                        // A passive entry or one without a public price pays nothing, and the
                        // whole pharmacy price becomes the difference below.
                        if (veri.kamufiyat <= 0 || veri.pasif)
                        {
                            enkidegeri = 0;
                            kamuodenen = 0;
                        }
                        else
                        {
                            enkidegeri = sgfiyatislem(veri.kamufiyat);
                            if (veri.y30)
                            {
                                // Within the limit the public pays its own rounded price;
                                // otherwise it pays the rounded limit grossed up for the
                                // pharmacist discount.
                                kamuodenen = sgfiyatislem(veri.kamufiyat);
                            }
                            else
                            {
                                kamuodenen = sgfiyatislem(veri.azamiartiecz);
                            }

                            // A ceiling without pharmacist discount overrides the payment with the
                            // amount the pricing pass set.
                            if (veri.tavanTabanObj != null && !veri.tavanTabanObj.ecz_indirim_uygula)
                                kamuodenen = veri.kamuodenen;
                        }
                        // Also reached when a positive kamufiyat rounds to 0.
                        if (enkidegeri == 0)
                        {
                            fiyatfark = veri.fiyat;
                        }
                        else
                        {
                            if (veri.y30)
                            {
                                fiyatfark = 0;
                            }
                            else
                            {
                                fiyatfark = fiyatfarki_hesap_from_veri(veri);
                            }
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the difference stored by the pricing pass when a ceiling without pharmacist
        /// discount applies; otherwise recomputes it from the stored, currency-divided values.
        /// </summary>
        double fiyatfarki_hesap_from_veri(kamuliste veri)
        {
            if (veri.tavanTabanObj != null && !veri.tavanTabanObj.ecz_indirim_uygula)
                return veri.fiyatfark;
            return fiyatfarki_hesap(veri.kamufiyat, veri.eczind, veri.eczind, veri.azamifiyat);
        }
        /// <summary>
        /// Discounts the public price by eczind and returns how far it exceeds azami, or 0 when it
        /// does not exceed it.
        /// </summary>
        double fiyatfarki_hesap(double kamufiyat, double eczind, double eind, double azami)
        {
            double ecz = hesap_eczinddus(kamufiyat, eczind, eind);
            double fark = 0;
            hesap_kamuodemegirmesarti(ecz, azami, out fark);
            return fark;
        }

        /// <summary>
        /// Applies the percentage discount when ind is positive and rounds to 2 decimals, e.g. f
        /// 100, oran 10 gives 90.00; otherwise returns f unrounded.
        /// </summary>
        double hesap_eczinddus(double f, double ind, double oran)
        {
            double ecz = f;
            if (ind > 0)
                ecz = yuvarlama_islem((float)(1 - 0.01 * oran) * ecz);
            return ecz;
        }
        /// <summary>
        /// Returns true when the rounded excess is under 0.01, setting fark to 0. Example: ecz
        /// 57.00, azami 52.80 gives fark 4.20 and false; ecz 50, azami 52.80 gives true.
        /// </summary>
        bool hesap_kamuodemegirmesarti(double ecz, double azami, out double fark)
        {
            fark = ecz - azami;
            fark = yuvarlama_islem(fark);
            bool ret = (float)Math.Floor(100 * fark) < 1;
            if (ret)
                fark = 0;
            return ret;
        }
        #endregion
        /// <summary>
        /// Returns the distinct, trimmed, non-empty groups of amb on its latest membership date on
        /// or before dt, with matching RefEsGrup records in esRefList.
        /// </summary>
        public string[] getmustesgrup(int amb, DateTime dt, out List<RefEsGrup> esRefList)
        {
            esRefList = new List<RefEsGrup>();
            List<string> gruplist = new List<string>();
            var esGrupDatas = eGrupList.Where(ex => ex.urun_id == amb).ToList();

            if (esGrupDatas.Count > 0)
            {
                for (int k = 0; k < esGrupDatas.Count; ++k)
                {
                    // Takes the first row in list order dated on or before dt and then the
                    // consecutive rows with that exact date; this is the latest date only if
                    // eGrupList holds each product's rows newest first.
                    if (esGrupDatas[k].tarih <= dt)
                    {

                        dt = esGrupDatas[k].tarih;
                        for (; k < esGrupDatas.Count; ++k)
                        {
                            ralsarel_tbl_mustahzar_esgrup row = esGrupDatas[k];
                            if (dt != row.tarih)
                                break;
                            if (row.esgrup != null)
                            {
                                string et = row.esgrup.Trim();
                                if (et != "" && !gruplist.Contains(et))
                                {
                                    gruplist.Add(et);
                                    string rt = row.refgrup == null ? string.Empty : row.refgrup.Trim();
                                    var urun_id = row.urun_id;
                                    esRefList.Add(new RefEsGrup()
                                    {
                                        AmbId = urun_id,
                                        Refgrup = rt == null ? string.Empty : rt,
                                        Esgrup = et
                                    });
                                }
                            }
                        }

                        // Only one date is ever collected, so the outer loop stops here.
                        break;
                    }
                }
            }
            return gruplist.ToArray();
        }
        /// <summary>
        /// Picks the newest price row by kamu_tarih for the public price, its discounts and flags,
        /// and separately the newest row by fiyat_tarih for the pharmacy price, both on or before
        /// tarih.
        /// </summary>
        double getmustahzarfiyatlar(int ambalaj, DateTime tarih, ref double fiyat, ref double indu, ref double inde, ref bool varmi, ref bool pasif)
        {

            double kamu = -1;
            fiyat = -1;
            indu = -1;
            // Defaults when no row exists: pharmacy price -1, discounts -1 and 1, product
            // available, not passive.
            inde = 1;
            varmi = true;
            pasif = false;
            ralsarel_tbl_urun_fiyat fyt = uFiyatList.Where(ex => ex.urun_id == ambalaj && ex.kamu_tarih <= tarih).OrderByDescending(ex => ex.kamu_tarih).FirstOrDefault();
            if (fyt != null)
            {
                // Negative stored values fall back to the given defaults; the public price is
                // rounded to 2 decimals.
                kamu = kamufiyat_ondalik(fiyat_val((float)fyt.kamu_fiyat, -1));
                inde = fiyat_val((float)fyt.inde, 1);
                indu = fiyat_val((float)fyt.kk_iskontosu, -1);
                pasif = fyt.pasif;
                varmi = fyt.varmi;
            }
            ralsarel_tbl_urun_fiyat fyt2 = uFiyatList.Where(ex => ex.urun_id == ambalaj && ex.fiyat_tarih <= tarih).OrderByDescending(ex => ex.fiyat_tarih).FirstOrDefault();
            if (fyt2 != null)
            {
                fiyat = fiyat_val((float)fyt2.eczane_fiyat, -1);
            }

            // A public price of 0.0001 or below is reported as -1, which kamu_hepsini_doldur
            // treats as "not priced".
            if (kamu <= 0.0001) kamu = -1;
            return kamu;
        }

        /// <summary>
        /// Copies measure, barcode, public code and unit ratio from product static data into the
        /// entries with one batch lookup; entries with no matching product keep their defaults.
        /// </summary>
        private void tum_verileri_doldur()
        {

            //Tüm veriler dolduruluyor.
            if (kamuliste.Count > 0)
            {
                List<int> amblist = new List<int>();
                foreach (var item in kamuliste)
                {
                    amblist.Add(item.ambalaj);
                }
                var mres = UrunlerSelector.UrunByIdListe(amblist, 0, new MustahzarAramaDetay()
                {
                    TumunuGetir = true,
                    SutunListesi = new List<string>() { "urun_id", "olcu", "urun_barkod", "kamu_kodu", "birimoran" }
                });

                if (mres.UrunListe != null && mres.UrunListe.Length > 0)
                {
                    foreach (var ambres in mres.UrunListe)
                    {
                        foreach (var item in kamuliste)
                        {
                            if (item.ambalaj == ambres.urun_id)
                            {
                                item.olcu = ambres.olcu;
                                item.barkod = ambres.urun_barkod;
                                item.kamuno = ambres.kamu_kodu;
                                item.birimoran = (float)ambres.birimoran;
                                item.enkicinkullan = true;
                                // Ratios below 1 are raised to 1, so unit-price division never
                                // uses a ratio under 1.
                                if (item.birimoran < 1)
                                {
                                    item.birimoran = 1;
                                } break;
                            }
                        }
                    }

                }
            }
        }

        #endregion

        #region Fiyat Fark

        /// <summary>
        /// Optionally pre-sorts kamuliste (1 by tanim, 2 by discounted public price, anything else
        /// leaves the order), prices it, then sorts by price difference.
        /// </summary>
        public void tum_hesaplari_yap(int sirala, string refgrup, List<string> refesgrup)
        {
            List<string> listeyeOzelEsGrup = new List<string>();
            switch (sirala)
            {
                case 1:
                    kamuliste.Sort(kamuliste_tanim_compare);
                    break;
                case 2:
                    kamuliste.Sort(kamuliste_ecz_compare);
                    break;
            }
            kamu_esdegergrup_hesap_islemleri(kontrol_date, refgrup, refesgrup);
            kamuliste.Sort(kamuliste_fiyatfark_compare);
        }

        /// <summary>
        /// Every entry takes part in the calculation; the parameters are not consulted.
        /// </summary>
        public bool IsInCalculation(kamuliste item, List<string> refesgrup, string refgrup)
        {
            return true;
        }

        /// <summary>
        /// Prices every entry against the lowest unit price in kamuliste. Always returns true,
        /// since minfiyat ends at 0 or at an actual unit price.
        /// </summary>
        bool kamu_esdegergrup_hesap_islemleri(DateTime dt, string refgrup, List<string> refesgrup)
        {
            enkind = new List<string>();
            bool ecz_enk_ret = false;

            #region gecici

            foreach (kamuliste k in kamuliste)
            {
                if (IsInCalculation(k, refesgrup, refgrup))
                {
                    k.y30 = false;
                    // Unit price in the local currency: discounted public price times rate,
                    // divided by the pack's unit ratio.
                    k.birimfiyat = birimfiyat_hesapla(k.kamufiyat * k.dovizkur, k.eczind, k.eczind, k.birimoran);
                    k.fiyatfark = 0;
                    k.azamiartiecz = 0;
                }
            }

            #endregion

            double minfiyat = -1;
            bool enkuygun = false;
            foreach (kamuliste k in kamuliste)
            {
                // Only entries usable for the lowest price, still in the group and not passive
                // compete for the minimum.
                if (IsInCalculation(k, refesgrup, refgrup) && k.enkicinkullan && k.esgrupuygun && !k.pasif)
                {
                    enkuygun = true;
                    // Ties with the current minimum are all recorded, e.g. unit prices 2.50, 2.40,
                    // 2.40 give minfiyat 2.40 and both 2.40 packages in enkind.
                    if (minfiyat == -1 || minfiyat > k.birimfiyat)
                    {

                        minfiyat = k.birimfiyat;
                        enkind.Clear();
                        enkind.Add(k.ambalaj.ToString());
                    }
                    else if (minfiyat > 0 && minfiyat - k.birimfiyat == 0)
                    {
                        enkind.Add(k.ambalaj.ToString());
                    }
                }
            }

            // With no eligible entry the limit becomes 0 and every group-eligible entry ends up
            // above it.
            if (!enkuygun)
            {
                minfiyat = 0;
            }
            if (minfiyat > -1)
            {
                ecz_enk_ret = true;
                foreach (kamuliste k in kamuliste)
                {

                    if (IsInCalculation(k, refesgrup, refgrup))
                    {
                        // The minimum is scaled to this pack's units and raised by the limit
                        // ratio. Example: minfiyat 2.40, birimoran 20, ratio 10 gives azamifiyat
                        // 52.80; eczind 5 gives azamiartiecz 52.80 / 0.95, rounded to 55.58.
                        double ec = minfiyat * k.birimoran;
                        var oran = k.esgrupSinirOran;
                        // A negative group ratio means none was set for the group, so the loaded
                        // general ratio is used; siniroran must already be filled.
                        if (oran < 0)
                            oran = siniroran.eo;

                        k.azamifiyat = yuvarlama_islem(hesap_enkucuksinir(ec, oran));
                        k.azamiartiecz = yuvarlama_islem(hesap_eczindekle(k.azamifiyat, k.eczind, k.eczind));
                        if (k.esgrupuygun)
                        {
                            double fark;

                            // Example: kamufiyat 60, rate 1, eczind 5 gives 57.00, which is 4.20
                            // over 52.80, so y30 is false and fiyatfark 4.20.
                            k.y30 = hesap_kamuodemegirmesarti(hesap_eczinddus(k.kamufiyat * k.dovizkur, k.eczind, k.eczind), (k.azamifiyat), out fark);
                            k.fiyatfark = fark;
                        }
                        else
                        {
                            // An entry outside the current group is treated as fully paid at its
                            // own converted price.
                            k.y30 = true;
                            k.fiyatfark = 0;
                            k.azamiartiecz = k.kamufiyat * k.dovizkur;
                        }

                        // The three amounts go back to the product's currency; get_ambalaj_odenen
                        // reads them in that currency.
                        k.azamifiyat /= k.dovizkur;
                        k.azamiartiecz /= k.dovizkur;
                        k.fiyatfark /= k.dovizkur;

                        if (!string.IsNullOrEmpty(refgrup))
                        {
                            // The reference group's own ceiling is tried first; failing that,
                            // sibling groups' ceilings are used only if every one found has the
                            // same floor, ceiling and discount flag. Groups without a ceiling are
                            // ignored, and one mismatch leaves none.
                            k.tavanTabanObj = GetMustahzarTavanFiyat(refgrup, dt);
                            if (k.tavanTabanObj == null)
                            {
                                if (refesgrup.Count > 1)
                                {
                                    double tavan = -1;
                                    double taban = -1;
                                    bool iecz = false;
                                    foreach (var item in refesgrup)
                                    {
                                        var grupTavan = GetMustahzarTavanFiyat(item, dt);
                                        if (grupTavan != null)
                                        {
                                            if (tavan == -1 && taban == -1)
                                            {
                                                taban = grupTavan.taban_fiyat;
                                                tavan = grupTavan.tavan_fiyat;
                                                iecz = grupTavan.ecz_indirim_uygula;
                                                k.tavanTabanObj = grupTavan;
                                            }
                                            else if (grupTavan.taban_fiyat != taban ||
                                                grupTavan.tavan_fiyat != tavan ||
                                                grupTavan.ecz_indirim_uygula != iecz)
                                            {
                                                k.tavanTabanObj = null;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Without a reference group the ceiling comes from the last processed
                            // group.
                            k.tavanTabanObj = GetMustahzarTavanFiyat(kontrol_esgrup, dt);
                        }
                        // A ceiling replaces the limit result: it clears enkind, so lowest-price
                        // ties no longer move entries forward in the final sort, and it compares
                        // kamufiyat as stored, without the currency rate.
                        if (k.tavanTabanObj != null)
                        {
                            double tavan = k.tavanTabanObj.tavan_fiyat;
                            enkind = new List<string>();
                            if (k.kamufiyat > tavan)
                            {
                                k.kamuodenen = tavan;
                                k.fiyatfark = k.kamufiyat - tavan;
                                k.y30 = false;
                            }
                            else
                            {
                                k.kamuodenen = k.kamufiyat;
                                k.fiyatfark = 0;
                                k.y30 = true;
                            }
                            k.azamifiyat = tavan;
                            k.azamiartiecz = tavan;

                            // With pharmacist discount the ceiling is discounted, e.g. tavan 50,
                            // eczind 5 gives azamifiyat 47.50, and azamiartiecz is grossed back up
                            // to 50 without rounding.
                            if (k.tavanTabanObj.ecz_indirim_uygula)
                            {
                                k.azamifiyat = hesap_eczinddus(tavan, k.eczind, k.eczind);
                                k.azamiartiecz = hesap_eczindekle(k.azamifiyat, k.eczind, k.eczind);
                            }
                        }
                    }
                }
            }

            return ecz_enk_ret;
        }

        /// <summary>
        /// Floor and ceiling prices for a group, valid from baslangic_tarihi up to but not
        /// including bitis_tarihi; a null end date means open-ended.
        /// </summary>
        [Serializable]
        public class RxEsdegerTabanFiyat
        {
            public System.Int32 kod { get; set; }
            public string grup { get; set; }
            public DateTime baslangic_tarihi { get; set; }
            public DateTime? bitis_tarihi { get; set; }
            public double taban_fiyat { get; set; }
            public double tavan_fiyat { get; set; }
            public bool ecz_indirim_uygula { get; set; }
        }

        /// <summary>
        /// Shared by all instances; this class only reads it.
        /// </summary>
        public static readonly List<RxEsdegerTabanFiyat> ESDEGER_TABAN_FIYAT_LIST = new List<RxEsdegerTabanFiyat>();

        /// <summary>
        /// Returns the first entry whose grup equals esgrup exactly and whose period covers
        /// dateTime, or null; a null esgrup finds nothing.
        /// </summary>
        public static RxEsdegerTabanFiyat GetMustahzarTavanFiyat(string esgrup, DateTime dateTime)
        {
            if (ESDEGER_TABAN_FIYAT_LIST == null)
                return null;
            return ESDEGER_TABAN_FIYAT_LIST.FirstOrDefault(x =>
            {
                return (x.grup.Equals(esgrup) && x.baslangic_tarihi <= dateTime && (x.bitis_tarihi > dateTime || !x.bitis_tarihi.HasValue));
            });
        }
        #region Compares

        /// <summary>
        /// Orders entries by ascending discounted public price.
        /// </summary>
        public int kamuliste_ecz_compare(kamuliste a, kamuliste b)
        {
            double ecza = hesap_eczinddus(a.kamufiyat, a.eczind, a.eczind);
            double eczb = hesap_eczinddus(b.kamufiyat, b.eczind, b.eczind);
            if (ecza - eczb == 0)
                return 0;
            else if (ecza < eczb) return -1;
            return 1;
        }

        double kamufiyat_ondalik(float v)
        {
            return yuvarlama_islem(v);
        }
        /// <summary>
        /// Inverse of hesap_eczinddus without rounding: divides by (1 - oran / 100) when ind is
        /// positive, e.g. 52.80 with 5 gives about 55.578.
        /// </summary>
        double hesap_eczindekle(double f, double ind, double oran)
        {
            double ecz = f;
            if (ind > 0)
                ecz /= 1 - 0.01 * oran;
            return ecz;
        }
        /// <summary>
        /// Returns eo of the first ratio in list order dated on or before dt, else the first
        /// ratio's eo, and 0 when the list is empty.
        /// </summary>
        double gecerli_esdeger_siniroran(DateTime dt)
        {
            double ret = 0;
            if (oranlar.Count > 0)
            {
                foreach (Oran item in oranlar)
                {
                    if (dt >= item.tarih)
                    {
                        return item.eo;
                    }
                }
                ret = oranlar[0].eo;
            }
            return ret;
        }
        /// <summary>
        /// Raises enk by oran percent, e.g. 48 with 10 gives 52.8.
        /// </summary>
        double hesap_enkucuksinir(double enk, double oran)
        {
            return (double)((1 + (0.01 * oran)) * enk);
        }
        double get_esdeger_siniroran(DateTime dt)
        {
            return gecerli_esdeger_siniroran(dt);
        }
        /// <summary>
        /// Discounted price per unit; bo is at least 1 once tum_verileri_doldur has run.
        /// </summary>
        double birimfiyat_hesapla(double kamu, double eind, double eoran, double bo)
        {
            return hesap_eczinddus(kamu, eind, eoran) / bo;
        }
        /// <summary>
        /// Passive entries sort last; the rest sort by ascending difference, and on equal
        /// differences the lowest-unit-price packages in enkind come first.
        /// </summary>
        public int kamuliste_fiyatfark_compare(kamuliste a, kamuliste b)
        {
            if (a.pasif && !b.pasif)
            {
                return 1;
            }
            if (b.pasif && !a.pasif)
            {
                return -1;
            }
            double ffa = a.fiyatfark;
            double ffb = b.fiyatfark;
            if (ffa - ffb == 0)
            {
                bool aIn = enkind.Contains(a.ambalaj.ToString());
                bool bIn = enkind.Contains(b.ambalaj.ToString());
                if (aIn == bIn)
                    return 0;
                if (aIn)
                    return -1;
                return 1;
            }
            if (ffa < ffb) return -1;
            return 1;
        }
        /// <summary>
        /// Culture-sensitive comparison of tanim.
        /// </summary>
        public int kamuliste_tanim_compare(kamuliste a, kamuliste b)
        {
            return a.tanim.CompareTo(b.tanim);
        }
        #endregion

        #endregion

        #region Yardimcilar
        /// <summary>
        /// Rounds to 2 decimals with halves away from zero, e.g. 0.125 gives 0.13.
        /// </summary>
        public static double yuvarlama_islem(double v)
        {
            return Math.Round(v, 2, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Replaces a negative value with def; 0 and positives pass through.
        /// </summary>
        public static float fiyat_val(float fyt, float def = 0)
        {
            if (fyt < 0)
            {
                return def;
            }
            return fyt;
        }

        /// <summary>
        /// Appends ek to s, inserting del first unless s is empty or already ends with del.
        /// Example: "A" gives "A|B", "A|" gives "A|B", "" gives "B"; an empty ek leaves s
        /// unchanged.
        /// </summary>
        public static void artistr(ref string s, string ek, string del)
        {
            if (!string.IsNullOrEmpty(ek))
            {
                if (!string.IsNullOrEmpty(del))
                {
                    if (s.Length >= del.Length)
                    {
                        if (s.Substring(s.Length - del.Length, del.Length) != del)
                            s = s + del;
                    }
                    else if (!string.IsNullOrEmpty(s))
                    {
                        s = s + del;
                    }
                }
                s = s + ek;
            }
        }
        /// <summary>
        /// Splits off the text before the first del and leaves the remainder in s, e.g. "X|Y|Z"
        /// returns "X" and leaves "Y|Z"; without del it returns all of s and empties it.
        /// </summary>
        public static string getoneparams(ref string s, string del)
        {
            int i;
            i = s.IndexOf(del);
            string ret = string.Empty;
            if (i >= 0)
            {
                ret = s.Substring(0, i);
                s = s.Substring(i + del.Length);
            }
            else
            {
                ret = s;
                s = string.Empty;
            }
            return ret;
        }
        /// <summary>
        /// Negative values and, when dorthane is true, any value are returned unchanged; otherwise
        /// the value is rounded to 2 decimals.
        /// </summary>
        public static double sgfiyatislem(double v, bool dorthane = false)
        {
            double degVal;
            if (v < 0)
            {
                degVal = v;
            }
            else if (dorthane || v < 0)
            {
                degVal = v;
            }
            else
            {
                degVal = yuvarlama_islem(v);
            }

            return degVal;
        }
        #endregion
    }
}
