/*
 * Reads a prescription sale request made of named packs and name/value pairs and turns it into
 * sale invoice lines, diagnosis rows, compounded-preparation records, a prescription record and
 * patient data. ExecuteTransaction first walks the packs to build invoice lines and product stubs,
 * then expands the compounded list into parent and child lines, then copies header pairs onto the
 * patient, doctor and prescription objects. It then finds the patient by national ID number and
 * either updates or inserts it, and writes report and old-medicine rows through one shared command
 * executer. Product IDs come from a static barcode cache, then from the product selector; unknown
 * products get decreasing negative IDs so each line stays paired with its stub. MedulaKurumGetir
 * ranks institutions by a word-level similarity score built on Compute's edit distance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.Objects.Commercial;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup;
using RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientDiagnosticGroup;

namespace RALSAREL.Business.Transactions.Medula
{
    public class SatisBilgiAktarimTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Command executer created at the start of ExecuteTransaction and handed to the patient,
        /// report and diagnosis-group work so they share it. CheckAndMatchPatientGroup reads this
        /// field, so it is only usable after ExecuteTransaction has set it.
        /// </summary>
        private ICommandExecuter iExecuter;
        /// <summary>
        /// Barcode cache that GetUrunIdFromBarkod checks before the product selector. It is static,
        /// so every instance of this class reads the same list; it starts empty.
        /// </summary>
        private static List<ralsarel_tbl_ek_barkod> barkodBilgiler = new List<ralsarel_tbl_ek_barkod>();

        /// <summary>
        /// Resolves a barcode to a product ID and returns -1 when neither the cache nor the product
        /// selector finds it. Callers treat -1 as an unknown product and give it a negative
        /// placeholder ID instead.
        /// </summary>
        private static int GetUrunIdFromBarkod(string urunBarkod)
        {
            int urunId = -1;

            // Matches when the given barcode contains a cached barcode anywhere, not only when
            // they are equal. For example, a cached "123" matches "00000000000123". When several
            // entries match, the first one in list order wins.
            var ret = barkodBilgiler.Where(ex => urunBarkod.Contains(ex.urun_barkod)).FirstOrDefault();

            if (ret != null)
            {
                urunId = ret.urun_id;
            }

            // The product selector is asked only when the cache gave no ID. A cache hit whose
            // urun_id is itself -1 also falls through to it.
            if (urunId == -1)
            {
                var bytBarkRet = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByBarkod(urunBarkod);

                // A null response or a null product list leaves the ID at -1, the same as an empty
                // list.
                var urunListe = bytBarkRet?.UrunListe;

                if (urunListe != null && urunListe.Length > 0)
                {
                    // When several products share the barcode, the first one in the returned array
                    // is used.
                    urunId = urunListe[0].urun_id;
                }
            }

            return urunId;
        }

        /// <summary>
        /// Left-pads a barcode with zeros to 14 characters. For example, "8699" becomes ten zeros
        /// followed by "8699". A value of 14 or more characters comes back unchanged because the
        /// loop runs zero times. A null value returns an empty string, since concatenating null
        /// adds nothing.
        /// </summary>
        private string onDorteTamamla(string value)
        {
            string yeni = "";

            if (value != null)
            {
                for (int i = 0; i < 14 - value.Length; i++)
                {
                    yeni = yeni + "0";
                }
            }

            return yeni + value;
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // An "as" cast: for any other request type, req is null and the first use of
            // req.PackList throws inside the try block.
            rx req = RequestMessage as rx;
            // One executer for the whole call. The lookups, inserts and stored-procedure calls
            // below all run through it.
            iExecuter = Build.GetCommandExecuter(true);

            MedulaFaturaResponse resp = new MedulaFaturaResponse();

            ralsarel_tbl_satis_recete recete = new ralsarel_tbl_satis_recete();

            // Object handed back to the caller. Its success flag is set only after every step in
            // the try block has finished.
            SatisBilgiAktarimResponse medulaRetry = new SatisBilgiAktarimResponse();

            try
            {
                List<string> meculaIlacDonusuList = new List<string>();

                #region formdan_gelen_ilaclar
                // Picks packs whose name contains "ilaclar" anywhere, such as "ilaclar|3", and
                // keeps each pack's pair list.
                var ilaclarList = req.PackList.Where(ex => ex.PackName.Contains("ilaclar")).Select(X => X.ResList).ToList();

                List<string> ilacBarkodlarList = new List<string>();

                foreach (List<NameValue> item in ilaclarList)
                {
                    // Takes the first non-null value whose name contains "barkod". A pack with
                    // none yields null, which the padding helper turns into an empty string.
                    string ilacBarkodu = item.Where(ex => ex.Name.Contains("barkod") && ex.Value != null).Select(Y => Y.Value).FirstOrDefault();
                    ilacBarkodlarList.Add(onDorteTamamla(ilacBarkodu));
                }

                #endregion

                #region majistral ilaclar
                List<string> majistralIlaclar = new List<string>();

                if (req.MajistralListesi != null)
                {
                    var ret = req.MajistralListesi.Select(ex => ex.IlacBilgileri.Select(X => X.Barkod)).FirstOrDefault();

                    if (ret != null)
                    {
                        majistralIlaclar = ret.ToList();
                    }
                }
                #endregion

                if (ilacBarkodlarList != null)
                {
                    meculaIlacDonusuList.AddRange(ilacBarkodlarList);
                }

                if (majistralIlaclar != null)
                {
                    meculaIlacDonusuList.AddRange(majistralIlaclar);
                }

                #region satis_faturasi

                // Shared counter for placeholder product IDs. Each unknown barcode, whether from a
                // form drug or a compounded ingredient, lowers it by one, giving -1, -2 and so on.
                // The invoice line and its stub product then carry the same negative value.
                int faturaKalemId = 0;

                // Diagnosis rows taken from "icd10" packs; they are attached to the invoice
                // request after all packs are read.
                List<ralsarel_tbl_recete_icd> RecteIcds = new List<ralsarel_tbl_recete_icd>();

                List<SatisFaturaKalemler> faturaKalemList = new List<SatisFaturaKalemler>();

                SatisFaturaInsertRequest saleBillReq = new SatisFaturaInsertRequest();
                saleBillReq.IsSubRequest = true;

                // Stub product records, one for each barcode that no lookup resolved. Only entries
                // with a negative urun_id are added.
                List<ralsarel_tbl_mustahzar_temel> ilacList = new List<ralsarel_tbl_mustahzar_temel>();

                #region ilaclarin_islenmesi

                foreach (resPack pack in req.PackList)
                {
                    // The text before the first '|' decides the pack kind; for example,
                    // "ilaclar|2" gives "ilaclar". Split on a non-null string always returns at
                    // least one element, so index 0 exists. A name with no '|' is used whole.
                    string[] _splittPackName = pack.PackName.Split('|');

                    string _packkName = "";

                    if (_splittPackName != null && _splittPackName.Count() > 0)
                    {
                        _packkName = _splittPackName[0];
                    }

                    // In a diagnosis pack, values whose names contain "icd10" fill the code and
                    // values whose names contain "tanilar" fill the text. A later matching pair
                    // overwrites an earlier one.
                    if (_packkName == "icd10")
                    {
                        ralsarel_tbl_recete_icd RecteIcd = new ralsarel_tbl_recete_icd();

                        foreach (NameValue item in pack.ResList)
                        {
                            if (item.Name.Contains("icd10") && item.Value != null)
                            {
                                RecteIcd.icd10 = item.Value;
                            }
                            else if (item.Name.Contains("tanilar") && item.Value != null)
                            {
                                RecteIcd.tani = item.Value;
                            }
                        }

                        // The row is kept when either field is non-empty; a pack with neither adds
                        // nothing.
                        if (!string.IsNullOrEmpty(RecteIcd.icd10) || !string.IsNullOrEmpty(RecteIcd.tani))
                        {
                            RecteIcds.Add(RecteIcd);
                        }
                    }

                    // Drug pack: each pair is matched by exact name to one field of the invoice
                    // line or stub. Unlike the "barkod" Contains check above, a name such as
                    // "barkod1" is ignored here.
                    if (_packkName == "ilaclar")
                    {
                        ralsarel_tbl_mustahzar_temel ilac = new ralsarel_tbl_mustahzar_temel();
                        SatisFaturaKalemler kalem = new SatisFaturaKalemler();
                        ralsarel_tbl_satis_fatura_kalem kalemInfo = new ralsarel_tbl_satis_fatura_kalem();
                        // Raw barcode before padding. It stays empty when the pack has no usable
                        // barcode pair, and such a pack adds no invoice line.
                        string butun_barkod = "";

                        foreach (NameValue item in pack.ResList)
                        {
                            if (item.Name == "barkod")
                            {
                                if (item.Value != null)
                                {
                                    butun_barkod = item.Value;
                                    if (!string.IsNullOrEmpty(butun_barkod) && butun_barkod != "")
                                    {
                                        // The padded form is written back into the request's own
                                        // pair, so anything reading that pair afterwards sees 14
                                        // digits.
                                        item.Value = onDorteTamamla(item.Value);

                                        // An all-zero barcode means "no product": there is no
                                        // lookup, and the line keeps its default product ID.
                                        if (item.Value != this.onDorteTamamla("0"))
                                        {
                                            kalemInfo.urun_id = GetUrunIdFromBarkod(item.Value);

                                            // Unknown product: the counter moves to the next
                                            // negative number, and both the line and the stub take
                                            // it. The stub keeps the padded barcode so it can be
                                            // matched later.
                                            if (kalemInfo.urun_id == -1)
                                            {
                                                faturaKalemId--;
                                                kalemInfo.urun_id = faturaKalemId;
                                                ilac.urun_id = faturaKalemId;
                                                ilac.urun_barkod = item.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (item.Name == "doz0")
                            {
                                if (item.Value != null)
                                {
                                    // "doz0" is read as an integer dose count, while "doz1" below
                                    // is read as a decimal dose amount.
                                    kalemInfo.doz = ConvertHelper.StringToInt(item.Value);
                                }
                            }
                            else if (item.Name == "doz1")
                            {
                                if (item.Value != null)
                                {
                                    kalemInfo.doz_miktar = ConvertHelper.StringToDecimal(item.Value);
                                }
                            }
                            else if (item.Name == "periyot0")
                            {
                                if (item.Value != null)
                                {
                                    kalemInfo.periyot_birim = ConvertHelper.StringToInt(item.Value);
                                }
                            }
                            else if (item.Name == "periyot1")
                            {
                                // Trailing tabs are trimmed before the Tipler.Periyot lookup. Text
                                // not found there leaves periyot_tip at its default.
                                if (item.Value != null && Tipler.Periyot.ContainsKey(item.Value.TrimEnd('\t')))
                                {
                                    kalemInfo.periyot_tip = Tipler.Periyot[item.Value.TrimEnd('\t')];
                                }
                            }
                            else if (item.Name == "rapor")
                            {
                                if (item.Value != null)
                                {
                                    // An empty string only stores the empty code. Any other code
                                    // marks this line and the whole prescription as reported and
                                    // sets the line's payment choice.
                                    kalemInfo.rapor_kodu = item.Value;
                                    if (item.Value != string.Empty)
                                    {
                                        kalemInfo.raporlu = true;
                                        recete.raporlu = true;

                                        kalemInfo.receteli_satis_odeme_secimi = 4;
                                    }
                                }
                            }
                            else if (item.Name == "verilebilecegi")
                            {
                                if (item.Value != null)
                                {
                                    kalemInfo.verilebilecegi_tarih = ConvertHelper.StringToDate(item.Value);
                                }
                            }
                            else if (item.Name == "fark")
                            {
                                if (item.Value != null)
                                {
                                    kalemInfo.toplam_fark = ConvertHelper.StringToDecimal(item.Value);
                                }
                            }
                            else if (item.Name == "adet")
                            {
                                if (item.Value != null)
                                {
                                    kalemInfo.verilen_adet = ConvertHelper.StringToInt(item.Value);
                                }
                            }
                            else if (item.Name == "yazilanadet")
                            {
                                if (item.Value != null)
                                {
                                    kalemInfo.yazilan_adet = ConvertHelper.StringToInt(item.Value);
                                }
                            }
                            else if (item.Name == "tutar")
                            {
                                if (item.Value != null)
                                {
                                    ilac.eczane_fiyat = kalemInfo.brut_birim_tutar;
                                    kalemInfo.secilmis_satis_fiyati = ConvertHelper.StringToDecimal(item.Value);
                                }
                            }
                            else if (item.Name == "adi")
                            {
                                if (item.Value != null)
                                {
                                    // A non-empty drug name is looked up in the e-prescription's
                                    // prescribed drugs by substring. The first hit supplies the
                                    // prescribed quantity and receives the pack's raw barcode.
                                    // Pair order matters: the barcode is only there if the
                                    // "barkod" pair came before "adi". The quantity set here also
                                    // replaces any "yazilanadet" value read earlier, and a later
                                    // "yazilanadet" replaces it.
                                    ilac.urun_adi = item.Value;

                                    if (req.ERecete != null && req.ERecete.YazilanIlaclar != null && ilac.urun_adi != "")
                                    {
                                        if (req.ERecete.YazilanIlaclar.Where(x => x.IlacAdi.Contains(ilac.urun_adi)).FirstOrDefault() != null)
                                        {
                                            kalemInfo.yazilan_adet = Convert.ToInt32(req.ERecete.YazilanIlaclar.Where(x => x.IlacAdi.Contains(ilac.urun_adi)).FirstOrDefault().Adet);
                                            req.ERecete.YazilanIlaclar.Where(x => x.IlacAdi.Contains(ilac.urun_adi)).FirstOrDefault().Barkod = butun_barkod;
                                        }
                                    }
                                }
                            }
                        }

                        // Packs without a raw barcode are dropped along with every field read from
                        // them.
                        if (!string.IsNullOrEmpty(butun_barkod))
                        {
                            // Unit price plus this line's share of the total difference. For
                            // example, a price of 20.00, a difference of 6.00 and 3 given gives
                            // 22.00. With 0 given, no share is added and the unit price is used.
                            ilac.kamu_fiyat = kalemInfo.secilmis_satis_fiyati + (kalemInfo.verilen_adet != 0 ? kalemInfo.toplam_fark / kalemInfo.verilen_adet : 0);
                            ilac.eczane_fiyat = kalemInfo.secilmis_satis_fiyati + (kalemInfo.verilen_adet != 0 ? kalemInfo.toplam_fark / kalemInfo.verilen_adet : 0);

                            // A resolved product leaves the stub's ID at its default, so the stub
                            // is not kept. Only placeholder IDs need a stub.
                            if (ilac.urun_id < 0)
                            {
                                ilacList.Add(ilac);
                            }

                            kalem.SatisKalemBilgi = kalemInfo;

                            // Each line gets its own empty QR code and QR ID lists.
                            kalem.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                            kalem.QrCodeIdList = new List<int>();

                            faturaKalemList.Add(kalem);
                        }
                    }
                }
                #endregion

                #region master detail

                // Each compounded entry becomes one parent invoice line followed by its ingredient
                // lines. parent_Id counts down -1, -2 and so on, separately from the product
                // counter. The same value links the preparation record's satis_kalem_id, the
                // parent line's id and each child's majistral_kalem_id.
                if (req.MajistralListesi != null)
                {
                    List<MajistralObject> mList = new List<MajistralObject>();

                    int parent_Id = 0;

                    foreach (MdlMajistral m in req.MajistralListesi)
                    {
                        parent_Id--;

                        MajistralObject majistralObject = new MajistralObject();

                        // Preparation record built from the entry's own fields; its satis_kalem_id
                        // points at the parent line created just below.
                        majistralObject.MajistralBilgi = new ralsarel_tbl_majistral_bilgi()
                        {
                            adi = m._Adi,
                            ambalaj_adet = ConvertHelper.StringToInt(m.AmbalajAdet),
                            ambalaj_boyut = m.AmbalajBoyut,
                            ambalaj_turu = m.AmbalajTuru,
                            barkod = m._Barkod,
                            bolunmus_tozlar = m.BolunmusTozlar,
                            bolunmus_tozlar_adet = ConvertHelper.StringToInt(m.BolunmusTozlarAdet),
                            doz1 = ConvertHelper.StringToInt(m.Doz1),
                            doz2 = ConvertHelper.StringToInt(m.Doz2),
                            kullanim = m._Kullanim,
                            nobet = ConvertHelper.StringToBool(m.Nobet),
                            periyot = ConvertHelper.StringToInt(m.Periyot),
                            periyot_birimi = m.PeriyotBirimi,
                            preparat_turu = m.PreparatTuru,
                            rapor = m._Rapor,
                            steril = ConvertHelper.StringToBool(m.Steril),
                            tutar = ConvertHelper.StringToDecimal(m.Tutar),
                            satis_kalem_id = parent_Id
                        };

                        SatisFaturaKalemler parentMajistral = new SatisFaturaKalemler();

                        // Parent line for one preparation, always with quantity 1. Its gross
                        // amount comes from _Tutar, while the preparation record above takes its
                        // tutar from Tutar.
                        ralsarel_tbl_satis_fatura_kalem imp = new ralsarel_tbl_satis_fatura_kalem()
                        {
                            urun_id = 10000000,
                            doz = ConvertHelper.StringToInt(m.Doz1),
                            doz_miktar = ConvertHelper.StringToInt(m.Doz2),
                            periyot_tip = ConvertHelper.StringToInt(m.Periyot),
                            periyot_birim = ConvertHelper.StringToInt(m.PeriyotBirimi),
                            verilen_adet = 1,
                            rapor_kodu = m._Rapor,
                            brut_birim_tutar = ConvertHelper.StringToDecimal(m._Tutar),

                            genel_iskonto_sonrasi_toplam_brut_tutar = ConvertHelper.StringToDecimal(m._Tutar),
                            satir_iskontolu_brut_tutar = ConvertHelper.StringToDecimal(m._Tutar),
                        };

                        // Every gross discount stage copies the post-general-discount gross, so no
                        // stage lowers the amount.
                        imp.satir_iskontolu_brut_tutar = imp.genel_iskonto_sonrasi_toplam_brut_tutar;
                        imp.kampanya_iskontolu_brut_tutar = imp.genel_iskonto_sonrasi_toplam_brut_tutar;
                        imp.kofre_iskontolu_brut_tutar = imp.genel_iskonto_sonrasi_toplam_brut_tutar;
                        imp.kalem_tum_iskontolar_sonrasi_brut_tutar = imp.genel_iskonto_sonrasi_toplam_brut_tutar;

                        // The net amount is the gross with VAT removed, and every net stage carries it.
                        imp.genel_iskonto_sonrasi_toplam_net_tutar = RoundHelper.RoundToDecimal(imp.genel_iskonto_sonrasi_toplam_brut_tutar / ((100 + imp.gecerli_kdv_orani) / 100), 2);
                        imp.satir_iskontolu_net_tutar = imp.genel_iskonto_sonrasi_toplam_net_tutar;
                        imp.kampanya_iskontolu_net_tutar = imp.genel_iskonto_sonrasi_toplam_net_tutar;
                        imp.kofre_iskontolu_net_tutar = imp.genel_iskonto_sonrasi_toplam_net_tutar;
                        imp.kalem_tum_iskontolar_sonrasi_net_tutar = imp.genel_iskonto_sonrasi_toplam_net_tutar;

                        // The negative id lets child lines point to this parent before the
                        // database assigns a real id.
                        imp.id = parent_Id;
                        parentMajistral.SatisKalemBilgi = imp;
                        parentMajistral.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                        parentMajistral.QrCodeIdList = new List<int>();
                        faturaKalemList.Add(parentMajistral);

                        List<ralsarel_tbl_majistral_hammadde> majistralHammaddes = new List<ralsarel_tbl_majistral_hammadde>();

                        // Raw-material rows hold unit, name and amount, with the amount parsed as
                        // a double. They are attached to the preparation object after its child
                        // lines are built.
                        foreach (MdlMajistralHammaddeBilgi hammadde in m.HammaddeBilgileri)
                        {
                            ralsarel_tbl_majistral_hammadde hamaddeInfo = new ralsarel_tbl_majistral_hammadde()
                            {
                                birim = hammadde.Birim,
                                hammadde_adi = hammadde.HammaddeAdi,
                                miktari = ConvertHelper.StringToDouble(hammadde.Miktari)
                            };

                            majistralHammaddes.Add(hamaddeInfo);
                        }

                        // Each ingredient with a barcode becomes a child invoice line flagged as
                        // compounded content of the current parent.
                        foreach (MdlMajistralIlacBilgi majistral in m.IlacBilgileri)
                        {
                            SatisFaturaKalemler majistralKalem = new SatisFaturaKalemler();
                            ralsarel_tbl_satis_fatura_kalem majistralKalemInfo = new ralsarel_tbl_satis_fatura_kalem();
                            ralsarel_tbl_mustahzar_temel majistralIlac = new ralsarel_tbl_mustahzar_temel();

                            // Both "0" and an empty barcode pad to fourteen zeros and are skipped.
                            // A null barcode pads to an empty string, passes this check, and is
                            // then dropped by the emptiness check further down.
                            string finded_barkod = onDorteTamamla(majistral.Barkod);

                            if (finded_barkod != onDorteTamamla("0"))
                            {
                                int majistralUrunId = GetUrunIdFromBarkod(finded_barkod);

                                majistralKalemInfo.majistral_icerik = true;
                                majistralKalemInfo.majistral_kalem_id = parent_Id;

                                // A resolved ingredient uses its real product ID. An unresolved
                                // one takes the next value from the same counter as form drugs, so
                                // stubs from both sources never share a number.
                                if (majistralUrunId != -1)
                                {
                                    majistralKalemInfo.urun_id = majistralUrunId;
                                }
                                else
                                {
                                    faturaKalemId--;
                                    majistralKalemInfo.urun_id = faturaKalemId;

                                    majistralIlac.urun_id = faturaKalemId;
                                    majistralIlac.urun_barkod = finded_barkod;
                                    majistralIlac.urun_adi = majistral.Adi;
                                }

                                majistralKalemInfo.verilen_adet = ConvertHelper.StringToInt(majistral.Adet);
                                majistralKalemInfo.toplam_fark = ConvertHelper.StrToDecimal(majistral.FiyatFarki);

                                // The ingredient's amount is copied to every gross stage, and the
                                // net stages use the same VAT removal as the parent line.
                                majistralKalemInfo.genel_iskonto_sonrasi_toplam_brut_tutar = ConvertHelper.StrToDecimal(majistral.Tutari);
                                majistralKalemInfo.satir_iskontolu_brut_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_brut_tutar;
                                majistralKalemInfo.kampanya_iskontolu_brut_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_brut_tutar;
                                majistralKalemInfo.kofre_iskontolu_brut_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_brut_tutar;
                                majistralKalemInfo.kalem_tum_iskontolar_sonrasi_brut_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_brut_tutar;

                                majistralKalemInfo.genel_iskonto_sonrasi_toplam_net_tutar = RoundHelper.RoundToDecimal(majistralKalemInfo.genel_iskonto_sonrasi_toplam_brut_tutar / ((100 + majistralKalemInfo.gecerli_kdv_orani) / 100), 2);
                                majistralKalemInfo.satir_iskontolu_net_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_net_tutar;
                                majistralKalemInfo.kampanya_iskontolu_net_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_net_tutar;
                                majistralKalemInfo.kofre_iskontolu_net_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_net_tutar;
                                majistralKalemInfo.kalem_tum_iskontolar_sonrasi_net_tutar = majistralKalemInfo.genel_iskonto_sonrasi_toplam_net_tutar;

                                if (!String.IsNullOrEmpty(finded_barkod))
                                {
                                    // As with form drugs, only stubs with a placeholder ID are
                                    // kept.
                                    if (majistralIlac.urun_id < 0)
                                    {
                                        ilacList.Add(majistralIlac);
                                    }

                                    majistralKalem.SatisKalemBilgi = majistralKalemInfo;
                                    majistralKalem.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                                    majistralKalem.QrCodeIdList = new List<int>();

                                    faturaKalemList.Add(majistralKalem);
                                }
                            }
                        }

                        // Raw materials and preparation records are collected per entry and
                        // attached to the invoice request once all entries are done.
                        majistralObject.MajistralHammaddeList = majistralHammaddes;
                        mList.Add(majistralObject);
                    }
                    saleBillReq.MajistralList = mList;
                }

                #endregion

                // Form drug lines come first, followed by each parent line and its children, in
                // the order they were built.
                saleBillReq.SatisKalemler = faturaKalemList;

                saleBillReq.ReceteIcdList = RecteIcds;

                ralsarel_tbl_satis_fatura medulaRetryResult = new ralsarel_tbl_satis_fatura();

                medulaRetryResult.receteli = true;

                if (req.BasicInfo != null)
                {
                    medulaRetryResult.medula_recete_turu = req.BasicInfo.Cinsiyet;
                }

                ralsarel_tbl_cari_hasta patient = new ralsarel_tbl_cari_hasta();
                ralsarel_tbl_cari_hasta teslim_alan = new ralsarel_tbl_cari_hasta();

                ralsarel_tbl_cari_doktor doktor = new ralsarel_tbl_cari_doktor();
                ralsarel_tbl_cari_hastane hastane = new ralsarel_tbl_cari_hastane();

                ralsarel_tbl_cari_hareket_v2 sale_bill_order = new ralsarel_tbl_cari_hareket_v2();

                // Header pairs are matched by exact name, and names not listed are ignored. A
                // repeated name overwrites the earlier value, except the three surname keys, which
                // append. For example, "Yılmaz" then "Kaya" gives "YılmazKaya"; the first append
                // onto a null surname gives just the value.
                foreach (NameValue item in req.NvList)
                {
                    switch (item.Name)
                    {
                        #region Alıcı Bilgileri
                        case "ReceteSahibiTC":
                            patient.tckn = item.Value;
                            break;
                        case "ReceteSahibiAdi":
                            patient.adi = item.Value;
                            break;
                        case "ReceteSahibiSoyAdi":
                            patient.soyadi = patient.soyadi + item.Value;
                            break;
                        case "ReceteSahibiDogumTarihi":
                            patient.dogum_tarihi = ConvertHelper.StringToDate(item.Value);
                            break;
                        case "ReceteSahibiCinsiyet":
                            // Exact, case-sensitive comparison; any other spelling gives 0.
                            var _result = (item.Value == "Kadın" ? 1 : item.Value == "Erkek" ? 2 : 0);
                            patient.cinsiyeti = _result;
                            break;
                        case "HastaTuru":

                            // The first entry, in enumeration order, whose text contains the value
                            // ignoring case supplies the key. A short value can therefore match a
                            // longer type name.
                            var _HastaTuru = RALSAREL.Common.StaticData.Tipler.HastaTipleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault();

                            int resultHastaType = _HastaTuru.Key;

                            recete.hasta_turu = resultHastaType;
                            break;
                        #endregion

                        #region Tıbbi Bilgiler
                        case "TeslimAlanTC":
                            teslim_alan.tckn = item.Value;
                            break;
                        case "TeslimAlanAdi":
                            teslim_alan.adi = item.Value;
                            break;
                        case "TeslimAlanSoyAdi":
                            teslim_alan.soyadi = teslim_alan.soyadi + item.Value;
                            break;

                        case "TesisKodu":
                            hastane.hastaneno = item.Value;
                            break;
                        case "KapsamKurum":
                            {
                                MedulaKurumGetir(item.Value);
                            }
                            break;
                        case "KapsamTip":
                            // Unlike the other lookups, this loop does not stop at a hit, so the
                            // last matching entry's key is the one kept.
                            foreach (var item2 in RALSAREL.Common.StaticData.Tipler.KapsamTipleri)
                                if (item2.Value.ToLower().Contains(item.Value.ToLower()))
                                    recete.kurum_indirim_id = item2.Key;
                            break;
                        case "DipTescNo":
                            doktor.doktor_diploma_tescil_no = item.Value;
                            recete.doktor_diploma_tescil_no = item.Value;
                            break;
                        case "DoktorTip":
                            doktor.doktor_tipi = item.Value;
                            break;
                        case "DrDipNo_DipTescNo":
                            doktor.doktor_diploma_no = item.Value;
                            recete.doktor_diploma_no = item.Value;
                            break;
                        case "DrAd":
                            doktor.adi = item.Value;
                            break;
                        case "DrSoyad":
                            doktor.soyadi = doktor.soyadi + item.Value;
                            break;
                        case "Brans":
                            doktor.brans = item.Value;
                            break;
                        case "Sertifika":
                            doktor.sertifika = item.Value;
                            break;
                        case "ReceteNo":
                            // Trailing spaces are removed from the prescription number; leading
                            // ones stay.
                            recete.islem_no = item.Value.TrimEnd(' ');
                            break;
                        case "ProvizyonTipi":
                            recete.provizyon_tipi = item.Value;
                            break;
                        case "ProtokolNo":
                            recete.protokol_no = item.Value;
                            break;
                        case "ReceteTarihi":
                            recete.recete_tarihi = ConvertHelper.StringToDate(item.Value);
                            break;
                        case "IlacAlimTarihi":
                            recete.ilac_alim_tarihi = ConvertHelper.StringToDate(item.Value);
                            break;
                        case "e-ReceteNo":
                            recete.erecete_no = item.Value;
                            break;
                        case "RecKatPayi(Elden)":
                            recete.rec_kat_payi_elden = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "RecKatPayi(Maastan)":
                            recete.rec_kat_payi_maastan = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "MuaKatPayi(Elden)":
                            recete.mua_kat_payi_elden = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "MuaKatPayi(Maastan)":
                            recete.mua_kat_payi_maastan = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "EczIndirimTutari":
                            recete.ecz_indirim_tutari = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "IlKatPayiTutari":
                            // The same amount fills both the province contribution and the patient
                            // contribution fields.
                            recete.il_katki_payi = ConvertHelper.StringToDecimal(item.Value);
                            recete.hasta_katilim_payi = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "FiyatFarki":
                            recete.fiyat_farki = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "ToplamTutar":
                            recete.toplam_tutar = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "OdenecekTutar":
                            recete.odenecek_tutar = ConvertHelper.StringToDecimal(item.Value);
                            break;
                        case "ReceteTuru":
                            var _ReceteTuru = RALSAREL.Common.StaticData.Tipler.ReceteTipleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault();

                            var resultName = _ReceteTuru.Key;

                            recete.recete_turu = resultName;
                            break;
                        case "ReceteAltTuru":
                            var _ReceteAltTuru = RALSAREL.Common.StaticData.Tipler.ReceteAltTurleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault();

                            int result = _ReceteAltTuru.Key;

                            recete.recete_alt_turu = result;
                            break;
                        case "ReceteTutarlariYanUyari":
                            // Case-insensitive: any text containing "elden" sets the flag, and
                            // anything else clears it.
                            if (item.Value.ToLower().Contains("elden"))
                            {
                                recete.ilac_katilim_payi_elden = true;
                            }
                            else
                            {
                                recete.ilac_katilim_payi_elden = false;
                            }
                            break;
                            #endregion
                    }
                }

                // Runs after the header loop, so this birth date, parsed with the Medula-specific
                // converter, always replaces one taken from "ReceteSahibiDogumTarihi".
                patient.dogum_tarihi = ConvertHelper.MedulaStringToDate(req.HastaDogumTarihi);

                recete.medula_fatura_tipi = req.ReceteFaturaTuru;
                recete.renkli_recete_seri_no = req.ReceteSeriNo;

                int patientId = 0;

                medulaRetryResult.kurum_payi = medulaRetryResult.kurum_payi - medulaRetryResult.hasta_payi;

                // A null or empty phone becomes "" so StartsWith can be called. A number starting
                // with "5" goes to the mobile field, and anything else, including "", goes to the
                // landline field.
                if (string.IsNullOrEmpty(req.HastaTelefon))
                {
                    req.HastaTelefon = "";
                }

                if (req.HastaTelefon.StartsWith("5"))
                {
                    patient.gsm1 = req.HastaTelefon;
                }
                else
                {
                    patient.tel1 = req.HastaTelefon;
                }

                #region hasta bilgiler
                // Patient lookup by national ID number on the shared executer. A successful lookup
                // with a non-zero id reuses that patient and updates it; any other result inserts
                // a new patient.
                PatientBtTCKNRequest patBtReq = new PatientBtTCKNRequest();
                patBtReq.Header = RequestMessage.Header;
                patBtReq.tckn = patient.tckn;
                patBtReq.OpenCommandExecuter = iExecuter;

                PatientBtTCKNResponse patBtResp = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(patBtReq) as PatientBtTCKNResponse;

                if (patBtResp.IsTransactionSuccess == true && patBtResp.hasta_bilgi.id != 0)
                {
                    patientId = patBtResp.hasta_bilgi.id;

                    patient.id = patientId;

                    // The update receives the whole patient object built above, including its new
                    // birth date and phone.
                    PatientCurrentBirthDateUpdateTransaction updateT = new PatientCurrentBirthDateUpdateTransaction();
                    ObjectUpdateRequest upReq = new ObjectUpdateRequest();
                    upReq.UpdateItem = patient;
                    updateT.ExecuteTransaction(upReq);
                }
                else
                {
                    ObjectInsertRequest reqC = new ObjectInsertRequest();
                    reqC.Header = RequestMessage.Header;
                    reqC.InsertItem = patient;
                    reqC.OpenCommandExecuter = iExecuter;
                    PatientCurrentInsertTransaction transC = new PatientCurrentInsertTransaction();
                    transC.AllowTransactionLog = true;
                    ObjectInsertResponse resC = transC.ExecuteTransaction(reqC) as ObjectInsertResponse;
                    // When the insert returns no item, the patient ID is 0, and that 0 is then
                    // written to the prescription and all rows below.
                    patientId = (resC.InsertedItem != null ? (resC.InsertedItem as ralsarel_tbl_cari_hasta).id : 0);
                }

                recete.hasta_id = patientId;
                medulaRetryResult.cari_id = patientId;

                medulaRetryResult.hasta_id = patientId;
                sale_bill_order.cari_id = patientId;
                // The prescription's transaction date is taken from the medicine purchase date
                // read from the header.
                recete.islem_tarihi = recete.ilac_alim_tarihi;

                #endregion

                #region hasta_rapor
                List<ralsarel_tbl_hasta_raporlar> patientReports = new List<ralsarel_tbl_hasta_raporlar>();

                // Each report is stored with the resolved patient ID after its diagnosis has been
                // matched to a patient group.
                if (req.HastaRaporListesi != null && req.HastaRaporListesi.Count() > 0)
                {
                    foreach (MdlHastaRapor hastaRapor in req.HastaRaporListesi)
                    {
                        ralsarel_tbl_hasta_raporlar patientReport = new ralsarel_tbl_hasta_raporlar()
                        {
                            hasta_id = patientId,
                            tani = hastaRapor.Tani,
                            rapor_no = hastaRapor.RaporNo,
                            rapor_tarihi = ConvertHelper.StringToDate(hastaRapor.RaporTarihi),
                            rapor_bitis_tarihi = ConvertHelper.StringToDate(hastaRapor.RaporBitisTarihi)
                        };

                        patientReports.Add(patientReport);

                        // Called once per report, so a diagnosis repeated across reports is
                        // handled each time.
                        CheckAndMatchPatientGroup(patientId, patientReport.tani);

                        // Parameters are built from the report object's fields and passed to the
                        // insert procedure on the shared executer.
                        ParameterBag preport = ParameterHelper.InsertParametersBuilder.Build(patientReport);
                        iExecuter.ExecuteSpReader("fun_hasta_rapor_insert", preport);
                    }
                }

                #endregion

                #region eski ilaçlar

                if (req.EskiIlaclar != null && req.EskiIlaclar.Count() > 0)
                {
                    foreach (MdlEskiIlac eskiIlac in req.EskiIlaclar)
                    {
                        // Only old medicines whose earliest allowed date is today or later are
                        // saved, compared against today's local date. A record dated today is
                        // kept; one dated yesterday is skipped.
                        if (ConvertHelper.StringToDate(eskiIlac.VerilebilecegiTarih) >= DateTime.Now.Date)
                        {
                            ralsarel_tbl_eski_ilaclar einfo = new ralsarel_tbl_eski_ilaclar
                            {
                                adet = ConvertHelper.StringToInt(eskiIlac.Adet),
                                hasta_id = patientId,
                                ilac_adi = eskiIlac.IlacAdi,
                                urun_barkod = eskiIlac.Barkod,
                                ilac_alim_tarihi = ConvertHelper.StringToDate(eskiIlac.IlacAlimTarihi),
                                ilac_kullanimi = eskiIlac.IlacKullanimi,
                                rapor_teshisi = eskiIlac.RaporTeshisi,
                                recete_no = eskiIlac.ReceteNo,
                                recete_tarihi = ConvertHelper.StringToDate(eskiIlac.ReceteTarihi),
                                verilebilecegi_tarih = ConvertHelper.StringToDate(eskiIlac.VerilebilecegiTarih),
                                uyari_kodu = eskiIlac.UyariKodu
                            };

                            ParameterBag preport = ParameterHelper.InsertParametersBuilder.Build(einfo);
                            iExecuter.ExecuteSpReader("fun_eski_ilaclar_insert", preport);
                        }
                    }
                }

                #endregion

                #endregion

                // Reached only when every step above finished without throwing.
                medulaRetry.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                resp.IsTransactionSuccess = false;
            }

            return medulaRetry;
        }

        /// <summary>
        /// Scores every institution name against p and keeps the one with the highest WordsRatio,
        /// the share of perfectly matched words, rather than the character score GetSimilarityRatio
        /// returns. Ties keep the earlier institution. If none scores above 0, the result is a new
        /// empty object.
        /// </summary>
        private ralsarel_tbl_cari_kurum MedulaKurumGetir(string p)
        {
            var Kurumlar = RALSAREL.Common.StaticData.Kurumlar.KurumListesi;
            ralsarel_tbl_cari_kurum result = new ralsarel_tbl_cari_kurum();
            double maksimum = 0;

            foreach (var kurum in Kurumlar)
            {
                double val1;
                double val2;

                GetSimilarityRatio(p, kurum.kurumadi, out val1, out val2);

                if (val1 > maksimum)
                {
                    maksimum = val1;
                    result = kurum;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the diagnosis group whose name equals the diagnosis text. When it exists, the
        /// patient is paired with it and stamped with the current time. When it does not exist, the
        /// group is created with an empty code, and that call makes no pairing; a later call that
        /// finds the group does.
        /// </summary>
        private void CheckAndMatchPatientGroup(int hasta_id, string tani)
        {
            HastaTeshisGrupSelectByNameRequest re = new HastaTeshisGrupSelectByNameRequest();
            re.grup_ismi = tani;
            re.OpenCommandExecuter = iExecuter;

            HastaTeshisGrupSelectByNameResponse diagnosticGroupSelectRes = new HastaTeshisGrupSelectByNameTransaction().ExecuteTransaction(re) as HastaTeshisGrupSelectByNameResponse;

            int group_id = 0;

            // A failed lookup leaves group_id at 0. A found group whose id is 0 also takes the
            // create path.
            if (diagnosticGroupSelectRes.IsTransactionSuccess)
            {
                group_id = diagnosticGroupSelectRes.grup.id;
            }

            if (group_id == 0)
            {
                HastaTeshisGrupInsertTransaction transI = new HastaTeshisGrupInsertTransaction();
                ObjectInsertRequest reqI = new ObjectInsertRequest();
                reqI.OpenCommandExecuter = iExecuter;
                ralsarel_tbl_hasta_teshis_grup grup = new ralsarel_tbl_hasta_teshis_grup();
                grup.grup_ismi = tani;
                grup.grup_kodu = "";
                grup.id = 0;
                reqI.InsertItem = grup;
                ObjectInsertResponse resI = (ObjectInsertResponse)transI.ExecuteTransaction(reqI);
                if (resI.IsTransactionSuccess)
                {
                    group_id = (resI.InsertedItem as ralsarel_tbl_hasta_teshis_grup).id;
                    return;
                }
            }
            else
            {
                HastaTeshisGrupEslestirmeInsertTransaction trans = new HastaTeshisGrupEslestirmeInsertTransaction();
                ObjectInsertRequest req = new ObjectInsertRequest();
                req.OpenCommandExecuter = iExecuter;
                ralsarel_tbl_hasta_teshis_grup_eslestirme patient_group_pair = new ralsarel_tbl_hasta_teshis_grup_eslestirme();

                patient_group_pair.eklenme_tarihi = DateTime.Now;

                patient_group_pair.hasta_id = hasta_id;

                patient_group_pair.teshis_grup_id = group_id;

                // The pairing transaction receives its single row wrapped in an array.
                List<ralsarel_tbl_hasta_teshis_grup_eslestirme> list = new List<ralsarel_tbl_hasta_teshis_grup_eslestirme>() { patient_group_pair };
                req.InsertItem = list.ToArray();
                trans.ExecuteTransaction(req);
            }
        }

        /// <summary>
        /// Levenshtein edit distance: the fewest single-character inserts, deletes and
        /// substitutions that turn s into t. For example, "kitten" to "sitting" gives 3. The
        /// comparison is case-sensitive, so "Ankara" to "ankara" gives 1. If either string is
        /// empty, the result is the other string's length.
        /// </summary>
        private int Compute(string s, string t)
        {
            int n = s.Length;
            int m = t.Length;
            // d[i, j] holds the distance between the first i characters of s and the first j
            // characters of t.
            int[,] d = new int[n + 1, m + 1];

            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // The increment sits in the body, so row 0 and column 0 get 0, 1, 2 and so on: the
            // cost of building from or deleting to an empty prefix.
            for (int i = 0; i <= n;)
            {
                d[i, 0] = i++;
            }

            for (int j = 0; j <= m;)
            {
                d[0, j] = j++;
            }

            for (int i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    int cost = t[j - 1] == s[i - 1] ? 0 : 1;

                    // Cheapest of a delete, an insert, or a keep or substitute on the diagonal.
                    d[i, j] = Math.Min(
                        Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                        d[i - 1, j - 1] + cost);
                }
            }

            return d[n, m];
        }

        /// <summary>
        /// Splits both strings into words, pairs each word of the longer list with a distinct
        /// closest word of the shorter list, and sums their edit distances. It returns a 0 to 100
        /// character similarity. WordsRatio is exact word matches over the shorter list's word
        /// count; RealWordsRatio is the same count over the longer list's. For example, "ABC DEF"
        /// against "ABC DEX" gives distance 1 over 6 letters, about 83.33, and both ratios are 50.
        /// </summary>
        private double GetSimilarityRatio(string FullString1, string FullString2, out double WordsRatio, out double RealWordsRatio)
        {
            double distance = 0;

            string[] words1 = FullString1.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] words2 = FullString2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // After this swap, words1 is the longer list, so the out ratios refer to shorter and
            // longer lists, not to argument order. On equal counts, no swap happens.
            if (words1.Length < words2.Length)
            {
                string[] TempWord = words2;

                words2 = words1;
                words1 = TempWord;
            }

            // A blank or spaces-only string on either side gives zero for everything, avoiding a
            // division by zero below.
            if (words2.Length == 0)
            {
                WordsRatio = 0;
                RealWordsRatio = 0;
                return 0;
            }

            // 1000 in a cell means that pairing is excluded. minIndex holds, for each longer-list
            // word, the column of its current closest shorter-list word.
            int[,] matrix = new int[words1.Length, words2.Length];

            int[] minIndex = new int[words1.Length];

            for (int i = 0; i < words1.Length; i++)
            {
                for (int j = 0; j < words2.Length; j++)
                {
                    matrix[i, j] = 1000;
                }
                minIndex[i] = -1;
            }

            int PerfectWordCount = 0;

            for (int word1 = 0; word1 < words1.Length; word1++)
            {
                string tWord1 = words1[word1];
                for (int word2 = 0; word2 < words2.Length; word2++)
                {
                    string tWord2 = words2[word2];
                    int wordDistance = Compute(tWord1, tWord2);

                    matrix[word1, word2] = wordDistance;
                    // The strict comparison keeps the lower column when distances tie.
                    if ((minIndex[word1] == -1) || (matrix[word1, minIndex[word1]] > wordDistance))
                    {
                        minIndex[word1] = word2;
                    }
                }
            }

            // Resolves clashes where two longer-list words picked the same shorter-list word. The
            // one with the larger distance loses, or the later one on a tie. Its cell becomes
            // 1000, and it reselects its lowest remaining column; if every cell is 1000, it
            // settles on column 0. Setting i to -1 restarts the scan from the first word after the
            // loop's increment. Each restart excludes one more cell, so the scan ends. For
            // example, "AB AC ZZ" against "AB" leaves only AB paired.
            for (int i = 0; i < words1.Length; i++)
            {
                if ((matrix[i, minIndex[i]] != 1000))
                {
                    for (int next = (i + 1); next < words1.Length; next++)
                    {
                        if ((matrix[next, minIndex[next]] != 1000))
                        {
                            if (minIndex[i] == minIndex[next])
                            {
                                if (matrix[i, minIndex[i]] <= matrix[next, minIndex[next]])
                                {
                                    matrix[next, minIndex[next]] = 1000;
                                    int Msat = -1;
                                    int Mdeger = 1000;
                                    for (int j = 0; j < words2.Length; j++)
                                    {
                                        if ((Msat == -1) || (Mdeger > matrix[next, j]))
                                        {
                                            Msat = j;
                                            Mdeger = matrix[next, j];
                                        }
                                    }
                                    minIndex[next] = Msat;
                                }
                                else
                                {
                                    matrix[i, minIndex[i]] = 1000;
                                    int Msat = -1;
                                    int Mdeger = 1000;
                                    for (int j = 0; j < words2.Length; j++)
                                    {
                                        if ((Msat == -1) || (Mdeger > matrix[i, j]))
                                        {
                                            Msat = j;
                                            Mdeger = matrix[i, j];
                                        }
                                    }
                                    minIndex[i] = Msat;
                                }
                                i = -1;
                                break;
                            }
                        }
                    }
                }
            }

            // A word left without a partner adds its whole length. A paired word adds its edit
            // distance and counts as perfect when that distance is 0. In the "AB AC ZZ" example,
            // the sum is 0 + 2 + 2 = 4.
            for (int i = 0; i < words1.Length; i++)
            {
                if (matrix[i, minIndex[i]] == 1000)
                {
                    distance = distance + words1[i].Length;
                }
                else
                {
                    distance = distance + matrix[i, minIndex[i]];
                    if (matrix[i, minIndex[i]] == 0)
                    {
                        PerfectWordCount++;
                    }
                }
            }

            int Len = 0;

            // The divisor is the longer of the two lengths with spaces removed. In the example,
            // "AB AC ZZ" gives 6 against 2 for "AB".
            if (FullString1.Replace(" ", "").Length > FullString2.Replace(" ", "").Length)
            {
                Len = FullString1.Replace(" ", "").Length;
            }
            else
            {
                Len = FullString2.Replace(" ", "").Length;
            }

            // The distance is capped at that length, so the score never drops below 0.
            if (distance > Len)
                distance = Len;

            // In the example, (1 - 4 / 6) * 100 gives about 33.33.
            distance = (1 - (distance / Len)) * 100;

            // In the example, the one perfect word gives WordsRatio 100 over the single shorter
            // word and RealWordsRatio about 33.33 over three words.
            WordsRatio = (((double)PerfectWordCount / (double)words2.Length) * 100);
            RealWordsRatio = ((double)PerfectWordCount / (double)words1.Length) * 100;

            return distance;
        }
    }
}
