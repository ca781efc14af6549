/*
 * Turns Medula HTML pages into result objects. Each parse method loads a page into a MainParser,
 * runs it with a catalog or targetpack taken from MedulaStatic.Objects, and copies the resulting
 * NameValue entries, matched by name or by position, into EreceteDetay or rx fields. The static
 * field mp is reassigned by most parse methods, so its results belong only to the latest page
 * parsed; ParseIlacSorgu and ParseRaporList use a local parser instead. Call order matters:
 * ParseMajistral(rx) builds MajistralListesi before the row-based majistral methods index into it,
 * and ParseRaporDetay expects HastaRaporListesi to already hold the entries that ParseRaporList
 * adds. Missing fields mostly stay unset or become empty strings instead of raising errors.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.CommonObjects.Product;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Entegration.Medula.Helper
{
    /// <summary>
    /// All parse methods are static and exchange data only through their arguments and the shared
    /// static parser, so creating an instance is needed only for its constructor side effect.
    /// </summary>
    public class ParseHelper
    {
        /// <summary>
        /// One parser for the whole process, shared by every caller. ParseMuayene, ParseRaporSecim,
        /// ParseIlaclar, ParseRaporDetay and ParseReceteBilgi each replace it with a new parser.
        /// ParseErecete reuses it through SetParser, so a parse's packList and getRx() results stay
        /// readable only until the next call replaces or reloads it.
        /// </summary>
        private static MainParser mp;

        /// <summary>
        /// Because the field is static, constructing any instance throws away the parser and
        /// results left by earlier static calls.
        /// </summary>
        public ParseHelper()
        {
            mp = new MainParser();
        }

        /// <summary>
        /// Used by ParseRaporDetay, at debug level for active-ingredient entries missing a name or
        /// code and at error level for any exception that method catches.
        /// </summary>
        private readonly static RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fills ed in two stages. Header fields come from the parser's NvList, matched by exact
        /// name; unknown names are ignored, and a repeated name leaves its last value. Drug,
        /// diagnosis and note lists come from packList. When no pack was produced, ed's three lists
        /// are not touched and keep whatever they held before the call.
        /// </summary>
        public static void ParseErecete(string PageHtml, EreceteDetay ed, catalog Catalog)
        {
            // A static method can run before any ParseHelper instance exists, so the parser is
            // created here on first use.
            if (mp == null)
            {
                mp = new MainParser();
            }

            // Reuses the existing parser object and loads the new page into it, unlike the other
            // methods, which build a fresh parser.
            mp.SetParser(PageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);

            // The second argument is true here as in ParseRaporDetay and ParseReceteBilgi, while
            // ParseRaporList passes false.
            mp.StartInner(Catalog, true);

            // The loop walks this list in order, so when a name appears twice, the later value
            // overwrites the earlier one in ed.
            List<NameValue> NvList = mp.getRx().NvList;
            for (int i = 0; i < NvList.Count; i++)
            {
                if (NvList[i].Name == "HastaAd")
                { ed.HastaAd = NvList[i].Value; }
                else if (NvList[i].Name == "HastaSoyad")
                { ed.HastaSoyad = NvList[i].Value; }
                else if (NvList[i].Name == "EReceteNo")
                { ed.EReceteNo = NvList[i].Value; }
                else if (NvList[i].Name == "TCKimlikNo")
                { ed.TCKimlikNo = NvList[i].Value; }
                else if (NvList[i].Name == "ReceteTuru")
                { ed.ReceteTuru = NvList[i].Value; }
                else if (NvList[i].Name == "ReceteAltTuru")
                { ed.ReceteAltTuru = NvList[i].Value; }
                else if (NvList[i].Name == "SeriNo")
                { ed.SeriNo = NvList[i].Value; }
                else if (NvList[i].Name == "DoktorAdi")
                { ed.DoktorAdi = NvList[i].Value; }
                else if (NvList[i].Name == "DoktorSoyadi")
                { ed.DoktorSoyadi = NvList[i].Value; }
                else if (NvList[i].Name == "DoktorBrans")
                { ed.DoktorBrans = NvList[i].Value; }
                else if (NvList[i].Name == "DoktorSertifika")
                { ed.DoktorSertifika = NvList[i].Value; }
                else if (NvList[i].Name == "TakipNo")
                { ed.TakipNo = NvList[i].Value; }
                else if (NvList[i].Name == "TesisKodu")
                { ed.TesisKodu = NvList[i].Value; }
                else if (NvList[i].Name == "ReceteTarihi")
                { ed.ReceteTarihi = NvList[i].Value; }
                else if (NvList[i].Name == "ProvizyonTipi")
                { ed.ProvizyonTipi = NvList[i].Value; }
                else if (NvList[i].Name == "ProtokolNo")
                { ed.ProtokolNo = NvList[i].Value; }
                else if (NvList[i].Name == "DoktorDipTescNo")
                { ed.DoktorDipTescNo = NvList[i].Value; }
            }
            // The three lists are created fresh only in this branch, so a page with packs always
            // replaces, never extends, earlier drug, diagnosis and note lists.
            if (mp.packList.Count > 0)
            {
                ed.YazilanIlaclar = new List<EReceteYazilanIlac>();
                ed.Tanilar = new List<EReceteTani>();
                ed.ReceteAciklamalari = new List<EReceteAciklama>();
                // Drug rows are found by pattern in the first pack's flat value list: a row
                // starting at i has the label "Adı : " at i+1 and "Adet : " at i+3. Values sit at
                // i+2 for name and barcode, i+4 for count, i+6 for dose and i+8 for usage.
                // Example: a row at 0 reads values from positions 2, 4, 6 and 8.
                for (int i = 0; i < mp.packList[0].ResList.Count; i++)
                {
                    //ilk 2 deger Ilac Adı : yazisi, barkod: diger degerler ise ilac adet ilac dozu KULLANIM DOZU DEGIL
                    if ((i + 8) < mp.packList[0].ResList.Count && mp.packList[0].ResList[i + 1].Value == "Adı : " && mp.packList[0].ResList[i + 3].Value == "Adet : ")
                    {
                        // The guard proves i+8 is in range; reads beyond it (i+9 to i+11) are
                        // checked against the list length before use.
                        EReceteYazilanIlac Yilac = new EReceteYazilanIlac();

                        //ilaç barkodu bölünüyor
                        string barkodKontrol = mp.packList[0].ResList[i + 2].Value.Split('(').LastOrDefault().Split(')')[0];
                        // The barcode is the text after the last '(' up to the next ')'. If that
                        // is shorter than 10 characters, the text inside the second parenthesised
                        // group is used instead. Example: "A (B) (12345678901) (C)" gives "C" from
                        // the last group, which is too short, so segment [2] gives "12345678901".
                        Yilac.Barkod = barkodKontrol.Length >= 10 ? barkodKontrol : mp.packList[0].ResList[i + 2].Value.Split('(')[2].Split(')')[0];
                        // The name keeps the full cell text, parenthesised barcode included; only
                        // Barkod holds the extracted code.
                        Yilac.IlacAdi = mp.packList[0].ResList[i + 2].Value;
                        Yilac.Adet = mp.packList[0].ResList[i + 4].Value;
                        Yilac.Dozaj = mp.packList[0].ResList[i + 6].Value;
                        Yilac.Kullanim = mp.packList[0].ResList[i + 8].Value;
                        
                        // Position i+9 counts as a warning only when its text starts with '(' and
                        // ends with ')'. In that case the diagnosis is two places further at i+11.
                        // Otherwise the warning is empty and the diagnosis is read from i+10.
                        if ((i + 9) < mp.packList[0].ResList.Count && mp.packList[0].ResList[i + 9] != null && mp.packList[0].ResList[i + 9].Value.StartsWith("(") && mp.packList[0].ResList[i + 9].Value.EndsWith(")"))
                        {
                            //burada tani ayni zamanda predicate de var ,saglayıcı muhtemelen uyarı coktan duzelmıs
                            Yilac.Uyari = mp.packList[0].ResList[i + 9].Value;
                            if((i + 11) < mp.packList[0].ResList.Count && mp.packList[0].ResList[i+11]!= null)
                            {
                                Yilac.TeshisTani = mp.packList[0].ResList[i + 11].Value;
                            }
                            
                        }
                        else
                        {
                            Yilac.Uyari = string.Empty;
                            if ((i + 10) < mp.packList[0].ResList.Count && mp.packList[0].ResList[i + 10] != null)
                            {
                                //burada tani ayni zamanda predicate de var ,saglayıcı muhtemelen uyarı coktan duzelmıs
                                Yilac.TeshisTani = mp.packList[0].ResList[i + 10].Value;
                            }
                        }
                        // Together with the loop's own i++, this moves the scan 10 positions on,
                        // to just past this row's block. Example: a row found at 0 makes the next
                        // pattern check start at 10.
                        i += 9;
                        ed.YazilanIlaclar.Add(Yilac);
                        // A match needs i+8 to be in range, so once i+3 is past the end no later
                        // position can match; this only ends the scan early and drops no row.
                        if ((i + 3) >= mp.packList[0].ResList.Count)
                        {
                            break;
                        }
                    }
                }
                // Second pass over every pack, the first one included. Packs are told apart by
                // substrings of PackName, and each qualifying pack gives one diagnosis or one note
                // built from its first two values.
                for (int i = 0; i < mp.packList.Count; i++)
                {
                    if (mp.packList[i].ResList.Count > 0)
                    {
                        //ICD10 ve Tani

                        if (mp.packList[i].PackName.Contains("icd10"))
                        {
                            // Only the ICD-10 code is trimmed; the diagnosis text is stored as
                            // parsed.
                            EReceteTani tan = new EReceteTani()
                            {
                                Icd10 = mp.packList[i].ResList[0].Value.Trim(),
                                Tani = mp.packList[i].ResList[1].Value

                            };
                            ed.Tanilar.Add(tan);
                        }
                        //Receteye Yazıılan Acıklamalar
                        else if (mp.packList[i].PackName.Contains("EReceteAciklamalar"))
                        {
                            // Here the first value goes to Tani and the second to Aciklama, and
                            // only Aciklama is trimmed.
                            EReceteAciklama eaciklama = new EReceteAciklama()
                            {
                                Tani = mp.packList[i].ResList[0].Value,
                                Aciklama = mp.packList[i].ResList[1].Value.Trim()
                            };
                            ed.ReceteAciklamalari.Add(eaciklama);
                        }
                    }


                }

            }


        }

        #region majistral ecza
        /// <summary>
        /// Builds each majistral entry exactly as ParseMajistral(rx) does but keeps none of them.
        /// It returns how many entries ParseMajistral would add, so it can be called without
        /// replacing RX.MajistralListesi.
        /// </summary>
        public static int MajistralCount(rx RX)
        {
            int majistralCount = 0;
            for (int i = 0; i < RX.rp_majistralListesi.Count; i++)
            {
                MdlMajistral majistral = new MdlMajistral();
                for (int j = 0; j < RX.rp_majistralListesi[i].ResList.Count; j++)
                {
                    //barkod adi kullanim tutar rapor rd_majistral_details_list
                    if (RX.rp_majistralListesi[i].ResList[j].Name == "barkod")
                    {
                        // Names are matched exactly, and a repeated name in one pack leaves its
                        // last value.
                        majistral._Barkod = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "adi")
                    {
                        majistral._Adi = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "kullanim")
                    {
                        majistral._Kullanim = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "tutar")
                    {
                        majistral._Tutar = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "rapor")
                    {
                        majistral._Rapor = RX.rp_majistralListesi[i].ResList[j].Value;
                    }

                }
                // A pack counts only when it had a "barkod" entry with a non-null value, which
                // keeps this count equal to the length of the list ParseMajistral builds.
                if (majistral._Barkod != null)
                {
                    majistralCount++;
                }
            }
            return majistralCount;
        }
        /// <summary>
        /// Rebuilds RX.MajistralListesi from scratch, skipping packs without a barcode. Because of
        /// that skip, the row numbers later passed to ParseMajistral(rx, rdDetails, row) and
        /// ParseMajistralDetaylar index this filtered list, not rp_majistralListesi. Example: if
        /// pack 0 has no barcode, pack 1 becomes row 0.
        /// </summary>
        public static void ParseMajistral(rx RX)
        {
            RX.MajistralListesi = new List<MdlMajistral>();
            for (int i = 0; i < RX.rp_majistralListesi.Count; i++)
            {
                MdlMajistral majistral = new MdlMajistral();
                for (int j = 0; j < RX.rp_majistralListesi[i].ResList.Count; j++)
                {

                    if (RX.rp_majistralListesi[i].ResList[j].Name == "barkod")
                    {
                        majistral._Barkod = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "adi")
                    {
                        majistral._Adi = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "kullanim")
                    {
                        majistral._Kullanim = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "tutar")
                    {
                        majistral._Tutar = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                    else if (RX.rp_majistralListesi[i].ResList[j].Name == "rapor")
                    {
                        majistral._Rapor = RX.rp_majistralListesi[i].ResList[j].Value;
                    }
                }
                if (majistral._Barkod != null)
                {
                    RX.MajistralListesi.Add(majistral);
                }
            }
        }
        #endregion

        #region Muayene

        /// <summary>
        /// Replaces the shared parser and rebuilds RX.MuayeneListesi. Only examinations whose
        /// ReceteNo equals RX.receteNo are kept, so RX.receteNo must already be set when this runs.
        /// </summary>
        public static void ParseMuayene(string PageHtml, rx RX)
        {
            mp = new MainParser(PageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);
            // A missing key or an object of another type gives null here, which is handed on to
            // the parser unchanged.
            targetpack Catalog = MedulaStatic.Objects["targetpack_muayene"] as targetpack;
            // The 0 is the start position, so block parsing begins at the top of the page.
            mp.StartInnerAsBlock(Catalog, 0);
            List<resPack> rdMuayeneList = mp.getRx().rp_muayeneListesi;
            RX.MuayeneListesi = new List<MdlMuayene>();

            for (int i = 0; i < rdMuayeneList.Count; i++)
            {
                List<NameValue> nvl = rdMuayeneList[i].ResList;
                MdlMuayene muayene = new MdlMuayene();

                for (int j = 0; j < nvl.Count; j++)
                {
                    // The entry joins the list at the moment its ReceteNo matches. Because the
                    // list holds a reference, fields read before or after ReceteNo in the same
                    // pack still end up in the listed object. A pack with no ReceteNo entry is
                    // never added.
                    if (nvl[j].Name == "ReceteNo")
                    {
                        muayene.ReceteNo = nvl[j].Value;
                        //baska bir recete numarasi ile (dogru recete no recete detaydan okunmus olmasi gerekiyor) okts no geldiyse dongu kırılıyor
                        if (muayene.ReceteNo != RX.receteNo)
                        {
                            // Leaves the rest of this pack unread and the entry unlisted; the
                            // outer loop goes on with the next pack.
                            break;
                        }
                        RX.MuayeneListesi.Add(muayene);
                    }
                    else if (nvl[j].Name == "TakipNo")
                    {
                        muayene.TakipNo = nvl[j].Value;
                    }
                    else if (nvl[j].Name == "TesisAdi")
                    {
                        muayene.TesisAdi = nvl[j].Value;
                    }
                    else if (nvl[j].Name == "TakipTarihi")
                    {
                        muayene.TakipTarihi = nvl[j].Value;
                    }
                    else if (nvl[j].Name == "TesisBolum")
                    {
                        muayene.TesisBolum = nvl[j].Value;
                    }
                    else if (nvl[j].Name == "TahsilEdildi")
                    {
                        muayene.TahsilEdildi = nvl[j].Value;
                    }
                    else if (nvl[j].Name == "KatilimUcreti")
                    {
                        muayene.KatilimUcreti = nvl[j].Value;
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Returns the name and barcode of the first result row whose barcode equals the requested
        /// one exactly, or null when the page shows a message cell or no row matches. It uses its
        /// own local parser, so the shared field is not disturbed.
        /// </summary>
        public static MdlIlacSorgu ParseIlacSorgu(string barkod, string html)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            //sonuc dondurmemis
            string queryControl = "//td[@class='message']";
            // Any td with class "message" is treated as a page without results, whatever its text
            // says.
            var tdMessage = doc.DocumentNode.SelectNodes(queryControl);
            if (tdMessage != null)
                return null;


            // This local variable hides the static field of the same name for the rest of the
            // method.
            MainParser mp = new MainParser(html, RalsarelEnum.LoadType.Web);

            targetpack Catalog = MedulaStatic.Objects["targetpack_ilac_sorgu"] as targetpack;
            mp.StartInnerAsBlock(Catalog, 0);

            if (mp.packList != null && mp.packList.Count > 0)
            {

                foreach (resPack rp in mp.packList)
                {
                    string barkodStr = rp.GetResValue("Barkod");
                    //Barkodu uymadigi bir seyi gondermiyordu ama gun geliyor bırsey gonderiyor
                    if (barkod.Equals(barkodStr))
                    {
                        return new MdlIlacSorgu(barkodStr, rp.GetResValue("IlacAdi"));
                    }

                }

            }
            return null;
        }

        #region Majistral

        /// <summary>
        /// Rebuilds RX.SecimRaporList from the page using the first targetpack of the looked-up
        /// catalog. Each non-empty pack is read by position: value 0 is skipped, values 1 to
        /// Count-3 are report entries, Count-2 is the drug name and Count-1 is the selected report.
        /// Example: with 5 values, reports come from 1 and 2, the name from 3 and the selection
        /// from 4.
        /// </summary>
        public static void ParseRaporSecim(string PageHtml, rx RX)
        {
            mp = new MainParser(PageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);
            catalog Catalog = MedulaStatic.Objects["targetpack_raporsec"] as catalog;

            mp.StartInnerAsBlock(Catalog.targetpack[0], 0);

            List<resPack> rdRaporSecimList = mp.getRx().rp_raporsecimListesi;
            RX.SecimRaporList = new List<MdlIlacRapor>();
            for (int i = 0; i < rdRaporSecimList.Count; i++)
            {
                //bu drum doktordan geliyor
                if (rdRaporSecimList[i].ResList.Count == 0)
                {
                    continue;
                }

                MdlIlacRapor ilacRaporu = new MdlIlacRapor();
                ilacRaporu.RaporList = new List<string>();

                // With exactly 3 values the loop runs zero times and the report list stays empty
                // while name and selection are still read.
                for (int j = 1; j < rdRaporSecimList[i].ResList.Count - 2; j++)
                {
                    ilacRaporu.RaporList.Add(rdRaporSecimList[i].ResList[j].Value.Replace("\t", ""));
                }
                // Tabs are removed from the report entries and the selection, but not from the
                // drug name on the next line.
                ilacRaporu.SeciliRapor = rdRaporSecimList[i].ResList[rdRaporSecimList[i].ResList.Count - 1].Value.Replace("\t", "");
                ilacRaporu.IlacAdi = rdRaporSecimList[i].ResList[rdRaporSecimList[i].ResList.Count - 2].Value;
                RX.SecimRaporList.Add(ilacRaporu);
            }
        }


        #endregion

        #region Majistral Eczane
        /// <summary>
        /// Copies detail values onto an entry that already exists at MajistralListesi[row], so
        /// ParseMajistral(rx) must have built the list and row must be inside it. A null rdDetails
        /// changes nothing. Several names map to differently named properties, such as AmbalajTanim
        /// to AmbalajTuru, Boyut to AmbalajBoyut, Miktar to HammaddeMiktar, Barkod to IlacBarkod
        /// and IlacKullanimPeriyotBirimi to PeriyotBirimi.
        /// </summary>
        public static void ParseMajistral(rx RX, List<NameValue> rdDetails, int row)
        {

            if (rdDetails != null)
            {
                for (int j = 0; j < rdDetails.Count; j++)
                {
                    if (rdDetails[j].Name == "PreparatTuru")
                    {
                        RX.MajistralListesi[row].PreparatTuru = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "BolunmusTozlar")
                    {
                        RX.MajistralListesi[row].BolunmusTozlar = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "BolunmusTozlarAdet")
                    {
                        RX.MajistralListesi[row].BolunmusTozlarAdet = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "AmbalajTanim")
                    {
                        RX.MajistralListesi[row].AmbalajTuru = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Boyut")
                    {
                        RX.MajistralListesi[row].AmbalajBoyut = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "AmbalajAdet")
                    {
                        RX.MajistralListesi[row].AmbalajAdet = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Steril")
                    {
                        RX.MajistralListesi[row].Steril = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Nobet")
                    {
                        RX.MajistralListesi[row].Nobet = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Hammadde")
                    {
                        RX.MajistralListesi[row].Hammadde = rdDetails[j].Value;

                    }
                    else if (rdDetails[j].Name == "Miktar")
                    {
                        RX.MajistralListesi[row].HammaddeMiktar = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "HammaddeMiktarBirim")
                    {
                        RX.MajistralListesi[row].HammaddeMiktarBirim = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Barkod")
                    {
                        RX.MajistralListesi[row].IlacBarkod = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "IlacAdi")
                    {
                        RX.MajistralListesi[row].IlacAdi = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "IlacAdet")
                    {
                        RX.MajistralListesi[row].IlacAdet = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Tutar")
                    {
                        RX.MajistralListesi[row].Tutar = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Doz1")
                    {
                        RX.MajistralListesi[row].Doz1 = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Doz2")
                    {
                        RX.MajistralListesi[row].Doz2 = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "Periyot")
                    {
                        RX.MajistralListesi[row].Periyot = rdDetails[j].Value;
                    }
                    else if (rdDetails[j].Name == "IlacKullanimPeriyotBirimi")
                    {
                        RX.MajistralListesi[row].PeriyotBirimi = rdDetails[j].Value;
                    }

                }
            }
        }

        /// <summary>
        /// When rdPackList is not null, both sublists of MajistralListesi[row] are replaced, even
        /// if no pack qualifies. A null rdPackList keeps the previous sublists. Each qualifying
        /// pack produces at most one entry.
        /// </summary>
        public static void ParseMajistralDetaylar(rx RX, List<resPack> rdPackList, int row)
        {

            if (rdPackList != null)
            {
                RX.MajistralListesi[row].IlacBilgileri = new List<MdlMajistralIlacBilgi>();
                RX.MajistralListesi[row].HammaddeBilgileri = new List<MdlMajistralHammaddeBilgi>();

                for (int j = 0; j < rdPackList.Count; j++)
                {
                    resPack rp = rdPackList[j];

                    // Null or empty packs are skipped, so PackName is only read on packs that
                    // carry values.
                    if (rp == null || rp.ResList == null || rp.ResList.Count == 0)
                        continue;


                    // Prefix match, so numbered pack names such as ones with an index suffix all
                    // land here.
                    if (rp.PackName.StartsWith("ilacBilgileri"))
                    {
                        MdlMajistralIlacBilgi ilacBilgi = new MdlMajistralIlacBilgi();
                        for (int k = 0; k < rp.ResList.Count; k++)
                        {
                            if (rp.ResList[k].Name == "Barkod")
                            {
                                ilacBilgi.Barkod = rp.ResList[k].Value;
                            }
                            else if (rp.ResList[k].Name == "Adi")
                            {
                                ilacBilgi.Adi = rp.ResList[k].Value;
                            }
                            else if (rp.ResList[k].Name == "Adet")
                            {
                                ilacBilgi.Adet = rp.ResList[k].Value;
                            }
                            else if (rp.ResList[k].Name == "Tutari")
                            {
                                ilacBilgi.Tutari = rp.ResList[k].Value;
                            }
                            else if (rp.ResList[k].Name == "FiyatFarki")
                            {
                                ilacBilgi.FiyatFarki = rp.ResList[k].Value;
                            }
                        }

                        // An entry without a barcode is dropped even if other fields were read.
                        if (!string.IsNullOrEmpty(ilacBilgi.Barkod))
                        {
                            RX.MajistralListesi[row].IlacBilgileri.Add(ilacBilgi);
                        }

                    }
                    else if (rp.PackName.StartsWith("taniBilgileri"))
                    {
                        // In this method the "taniBilgileri" prefix yields raw-material entries,
                        // while ParseRaporDetay reads the same prefix as diagnosis entries.
                        MdlMajistralHammaddeBilgi hammadde = new MdlMajistralHammaddeBilgi();
                        for (int k = 0; k < rdPackList[j].ResList.Count; k++)
                        {
                            if (rp.ResList[k].Name == "HammaddeAdi")
                            {
                                hammadde.HammaddeAdi = rp.ResList[k].Value;
                            }
                            else if (rp.ResList[k].Name == "Miktari")
                            {
                                hammadde.Miktari = rp.ResList[k].Value;
                            }
                            else if (rp.ResList[k].Name == "Birim")
                            {
                                hammadde.Birim = rp.ResList[k].Value;
                            }
                        }

                        // Kept only when a material name was found; quantity or unit alone are not
                        // enough.
                        if (!string.IsNullOrEmpty(hammadde.HammaddeAdi))
                        {
                            RX.MajistralListesi[row].HammaddeBilgileri.Add(hammadde);
                        }

                    }
                }
            }
        }

        #endregion


        #region ÖNCEKİ İLAÇLAR

        /// <summary>
        /// Parses one page of earlier drugs into RX.EskiIlaclar. A null RX returns before the
        /// shared parser is replaced.
        /// </summary>
        public static void ParseIlaclar(string PageHtml, rx RX, int paging)
        {
            if (RX == null)
                return;
            targetpack Catalog = MedulaStatic.Objects["targetpack_eskiilac"] as targetpack;
            mp = new MainParser(PageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);
            // Each page holds 20 rows, so the block parse starts at paging × 20. Example: paging 2
            // starts at position 40.
            int startPos = ((paging * 20));
            mp.StartInnerAsBlock(Catalog, startPos);
            EskiIlacEkle(ref RX, mp.packList);
        }

        /// <summary>
        /// Before adding, entries belonging to any other TCKN are removed, so the list only ever
        /// holds one patient's drugs. New rows are added only when no entry has the same ReceteNo,
        /// IlacAlimTarihi, ReceteTarihi and IlacAdi; Adet and Barkod are not compared. Rows
        /// repeated within the same batch are also caught, since each added row is checked against
        /// later ones.
        /// </summary>
        public static void EskiIlacEkle(ref rx RX, List<resPack> rp)
        {
            string tckn = RX.TCKN;
            //baska bir tckn ye ait eski ilaclar temizleniyor
            RX.EskiIlaclar.RemoveAll(x => x.Tckn != tckn);

            for (int i = 0; i < rp.Count; i++)
            {
                MdlEskiIlac mei = new MdlEskiIlac();
                List<NameValue> nvl = rp[i].ResList;
                // The drug cell holds name and barcode together and StringHelper splits them; a
                // missing cell is passed in as "" because GetRes never returns null.
                IlacBilgiObject ib = StringHelper.IlacAdiBarkodAyir(GetRes(nvl, "IlacAdi"));
                mei.Tckn = RX.TCKN;
                mei.Adet = GetRes(nvl, "Adet");
                mei.IlacAdi = ib.IlacAdi;
                mei.Barkod = ib.Barkod;
                mei.IlacAlimTarihi = GetRes(nvl, "IlacALimTarihi");
                mei.IlacKullanimi = GetRes(nvl, "IlacKullanimi");
                mei.RaporTeshisi = GetRes(nvl, "RaporTeshisi");
                mei.ReceteNo = GetRes(nvl, "ReceteNo");
                mei.ReceteTarihi = GetRes(nvl, "ReceteTarihi");
                mei.VerilebilecegiTarih = GetRes(nvl, "VerilebilecegiTarih");
                mei.UyariKodu = GetRes(nvl, "UyariKodu");
                if (RX.EskiIlaclar.FirstOrDefault(x => x.ReceteNo == mei.ReceteNo && x.IlacAlimTarihi == mei.IlacAlimTarihi && x.ReceteTarihi == mei.ReceteTarihi && x.IlacAdi == mei.IlacAdi) == null)
                {
                    RX.EskiIlaclar.Add(mei);
                }
            }
        }
        /// <summary>
        /// Same mapping and duplicate check as the ref overload, but existing entries of other
        /// TCKNs are kept, so the list can mix patients when this overload is used.
        /// </summary>
        public static void EskiIlacEkle(rx RX, List<resPack> rp)
        {
            for (int i = 0; i < rp.Count; i++)
            {
                MdlEskiIlac mei = new MdlEskiIlac();
                List<NameValue> nvl = rp[i].ResList;
                IlacBilgiObject ib = StringHelper.IlacAdiBarkodAyir(GetRes(nvl, "IlacAdi"));
                mei.Tckn = RX.TCKN;
                mei.Adet = GetRes(nvl, "Adet");
                mei.IlacAdi = ib.IlacAdi;
                mei.Barkod = ib.Barkod;
                mei.IlacAlimTarihi = GetRes(nvl, "IlacALimTarihi");
                mei.IlacKullanimi = GetRes(nvl, "IlacKullanimi");
                mei.RaporTeshisi = GetRes(nvl, "RaporTeshisi");
                mei.ReceteNo = GetRes(nvl, "ReceteNo");
                mei.ReceteTarihi = GetRes(nvl, "ReceteTarihi");
                mei.VerilebilecegiTarih = GetRes(nvl, "VerilebilecegiTarih");
                mei.UyariKodu = GetRes(nvl, "UyariKodu");
                if (RX.EskiIlaclar.FirstOrDefault(x => x.ReceteNo == mei.ReceteNo && x.IlacAlimTarihi == mei.IlacAlimTarihi && x.ReceteTarihi == mei.ReceteTarihi && x.IlacAdi == mei.IlacAdi) == null)
                {
                    RX.EskiIlaclar.Add(mei);
                }
            }
        }

        /// <summary>
        /// Returns one MdlTeshis per pack, carrying RX.FileName, the pack's drug name and every
        /// value named "YeniUyariKodu" in page order. A pack without such values still gives an
        /// entry with an empty code list. RX itself is not modified.
        /// </summary>
        public static List<MdlTeshis> YeniUyariKoduEkle(ref rx RX, List<resPack> rp)
        {
            //uyari kodu c4bildirimi
            List<MdlTeshis> result = new List<MdlTeshis>();
            for (int i = 0; i < rp.Count; i++)
            {
                List<string> RaporUyariKodlari = (rp[i].ResList).Where(t => "YeniUyariKodu".Equals(t.Name)).Select(t => t.Value).ToList();
                result.Add(new MdlTeshis(RX.FileName, GetRes(rp[i].ResList, "IlacAdi"), RaporUyariKodlari));
            }
            return result;
        }

        #endregion ÖNCEKİ İLAÇLAR ARASI

        #region RAPORLAR

        /// <summary>
        /// Hasta Raporları alınıyor ve RX.HastaRaporListesi --> MdlHastaRapor tipinde Rapor Listesi olarak dolduruluyor,
        /// hastanin cinsiyet ve dogum tarihi de burada parse ediliyor
        /// </summary>
        /// <param name="pageHtml"></param>
        /// <param name="RX"></param>

        public static void ParseRaporList(string pageHtml, rx RX, List<MdlHastaRapor> d_raporlar)
        {
            // Two page passes use two different lookups: the targetpack for report rows and the
            // catalog for sex and birth date.
            targetpack Catalograpor = MedulaStatic.Objects["targetpack_rapor"] as targetpack;
            catalog Catalog_HastaCinsiyetDogumtarih = MedulaStatic.Objects["target_rapor"] as catalog;

            // A local parser is used, so the shared static field is left as it was.
            MainParser mp = new MainParser(pageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);
            mp.StartInnerAsBlock(Catalograpor, 0);
            if (mp.packList != null && mp.packList.Count > 0)
            {
                // The caller's list becomes RX's list, so each report added below is also visible
                // through d_raporlar. This happens only when packs were found; otherwise RX keeps
                // its previous list.
                RX.HastaRaporListesi = d_raporlar;
                for (int i = 0; i < mp.packList.Count; i++)
                {
                    MdlHastaRapor rd = new MdlHastaRapor(mp.packList[i].ResList);
                    RX.HastaRaporListesi.Add(rd);
                }
            }
            // The same HTML is loaded again for a second, non-block pass with the catalog.
            mp.SetParser(pageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);
            mp.StartInner(Catalog_HastaCinsiyetDogumtarih, false);
            List<NameValue> nvl = mp.getRx().NvList;
            // Both values are taken by position: the first is stored as sex and the second as
            // birth date. Fewer than two values leaves all three RX fields untouched.
            if (nvl != null && nvl.Count > 1 && RX != null)
            {
                RX.HastaCinsiyet = nvl[0].Value;
                RX.HastaDogumTarihi = nvl[1].Value;
                // All parsed values are appended, so calling this again for the same RX adds them
                // a second time.
                RX.NvList.AddRange(nvl);
            }
        }

        /// <summary>
        /// Parses one report detail page and attaches it to RX.HastaRaporListesi[row]. A row of -99
        /// means the slot is found by report number. Every exception is logged and not passed on,
        /// so failure leaves RX partly updated and the caller goes on.
        /// </summary>
        public static void ParseRaporDetay(string PageHtml, rx RX, int row)
        {
            try
            {
                catalog Catalog = (MedulaStatic.Objects["patient_report_detail"] as catalog);
                mp = new MainParser(PageHtml, BaseHelpers.RalsarelEnum.LoadType.Web);
                // Header fields come from NvList and the repeated sections from PackList of the
                // same parse result.
                mp.StartInner(Catalog, true);
                MdlHastaRaporDetay rapor = new MdlHastaRaporDetay();
                rx rxf = mp.getRx();
                List<NameValue> nvList = rxf.NvList;
                List<resPack> rp = rxf.PackList;
                for (int i = 0; i < nvList.Count; i++)
                {
                    // Names not listed fall through and are ignored; a repeated name keeps its
                    // last value.
                    switch (nvList[i].Name)
                    {
                        case "RaporNumarasi":
                            rapor.RaporNo = nvList[i].Value;
                            break;
                        case "RaporTarihi":
                            rapor.RaporTarihi = nvList[i].Value;
                            break;
                        case "ProtokolNo":
                            rapor.RaporProtokolNo = nvList[i].Value;
                            break;
                        case "DuzenlemeTuru":
                            rapor.DuzenlemeTuru = nvList[i].Value;
                            break;
                        case "Aciklama":
                            rapor.RaporAciklama = nvList[i].Value;
                            break;
                        case "TesisKodu":
                            rapor.TesisKodu = nvList[i].Value;
                            break;
                        case "RaporTakipNo":
                            rapor.RaporTakipNo = nvList[i].Value;
                            break;
                        case "TesisUnvani":
                            rapor.TesisUnvani = nvList[i].Value;
                            break;
                        default:
                            break;
                    }

                }
                // The four lists are always created, so callers get empty lists, not null, when
                // the page has no sections.
                rapor.Aciklamalar = new List<string>();
                rapor.DoktorBilgileri = new List<RaporDoktorBilgisi>();
                rapor.EtkinMaddeBilgileri = new List<RaporEtkinMaddeBilgisi>();
                rapor.TaniBilgileri = new List<RaporTaniBilgisi>();
                if (rp != null)
                {
                    for (int j = 0; j < rp.Count; j++)
                    {
                        resPack rdt = rp[j];
                        if (rdt == null || rdt.ResList == null || rdt.ResList.Count == 0)
                            continue;

                        if (rdt.PackName.StartsWith("aciklamalar"))
                        {
                            // Every value in the pack adds one string, and values with another
                            // name add "", so the note count always equals the pack's value count.
                            for (int k = 0; k < rdt.ResList.Count; k++)
                            {
                                string aciklama = "";
                                if (rdt.ResList[k].Name == "aciklama")
                                {
                                    aciklama = rdt.ResList[k].Value;
                                }
                                rapor.Aciklamalar.Add(aciklama);
                            }
                            continue;
                        }
                        else if (rdt.PackName.StartsWith("taniBilgileri"))
                        {
                            RaporTaniBilgisi radt = new RaporTaniBilgisi();
                            for (int k = 0; k < rdt.ResList.Count; k++)
                            {
                                if (rdt.ResList[k].Name == "tani")
                                {
                                    radt.Tani = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "tani_detay_kod")
                                {
                                    radt.TaniDetayKod = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "tani_detay_aciklama")
                                {
                                    radt.TaniDetayAciklama = rdt.ResList[k].Value;
                                }
                            }
                            // A diagnosis is added even when none of its fields were found. The
                            // order matters because RaporTaniBaslangicVeBitisTarihBilgileriniGetir
                            // pairs these entries with table rows by position.
                            rapor.TaniBilgileri.Add(radt);
                            continue;
                        }
                        else if (rdt.PackName.StartsWith("doktorListesi"))
                        {
                            RaporDoktorBilgisi rdb = new RaporDoktorBilgisi();
                            for (int k = 0; k < rdt.ResList.Count; k++)
                            {
                                if (rdt.ResList[k].Name == "drDiplomaNo")
                                {
                                    rdb.DrDiplomaNo = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "drTescilNo")
                                {
                                    rdb.DipTescilNo = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "drBrans")
                                {
                                    rdb.Brans = rdt.ResList[k].Value;
                                    }
                                else if (rdt.ResList[k].Name == "drAd")
                                {
                                    rdb.Adi = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "drSoyad")
                                {
                                    rdb.Soyadi = rdt.ResList[k].Value;
                                }
                            }
                            // Added whatever was found, so an entry with every field null is still
                            // listed.
                            rapor.DoktorBilgileri.Add(rdb);
                            continue;
                        }
                        else if (rdt.PackName.StartsWith("raporEtkinMaddeBilgileri"))
                        {
                            RaporEtkinMaddeBilgisi radt = new RaporEtkinMaddeBilgisi();
                            for (int k = 0; k < rdt.ResList.Count; k++)
                            {
                                if (rdt.ResList[k].Name == "kodu")
                                {
                                    radt.Kodu = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "adi")
                                {
                                    radt.Adi = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "form")
                                {
                                    radt.Form = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "tedavi_sema")
                                {
                                    radt.TedaviSema = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "adet_miktar")
                                {
                                    radt.AdetMiktar = rdt.ResList[k].Value;
                                }
                                else if (rdt.ResList[k].Name == "icerik_miktar")
                                {
                                    radt.Icerik = rdt.ResList[k].Value;
                                }
                            }
                            rapor.EtkinMaddeBilgileri.Add(radt);
                            // An entry missing its name or code is still kept; the gap is only
                            // logged at debug level.
                            if (string.IsNullOrEmpty(radt.Adi) || string.IsNullOrEmpty(radt.Kodu))
                            {
                                log.Debug("raporEtkinMaddeBilgileri: " + radt.ToString());
                            }
                            continue;
                        }
                    }
                }
                // When no report number matches, row stays -99 and the indexer below throws, which
                // the catch logs.
                if (row == -99)
                {
                    // Matches on RaporNo; the first report with an equal number wins.
                    for (int i = 0; i < RX.HastaRaporListesi.Count; i++)
                    {
                        if (RX.HastaRaporListesi[i].RaporNo == rapor.RaporNo)
                        {
                            row = i;
                            break;
                        }
                    }
                }
                RX.HastaRaporListesi[row].RaporDetay = rapor;

                //Rapor Tani Listesinde Baslangic ve Bitis Tarih bilgisi servisten gelen cevapta bulunmamakta, html page'den cekiliyor
                ParseHelper.RaporTaniBaslangicVeBitisTarihBilgileriniGetir(PageHtml, ref RX, row);
            }
            catch (Exception exc)
            {
                log.Error("[ParseRaporDetay] Rapor detayı okunamadı, satır: " + row, exc);
            }

        }

        /// <summary>
        /// Rapor ana ekrandaki taninin Baslangic ve Bitis Tarihlerini rapor detaydaki ekrandan cekiyor.
        /// xpath = "//table[@id='form1:tableExRaporTeshisList']//tr[@class='rowClass1' or @class='rowClass2']"
        /// </summary>
        /// <param name="html"></param>
        /// <param name="RX"></param>
        /// <param name="index">Rapor Listesindeki indexi temsil ediyor. RX Response nesnesindeki index</param>
        public static void RaporTaniBaslangicVeBitisTarihBilgileriniGetir(string html, ref rx RX, int index)
        {
            // Pairs each diagnosis table row with
            // RX.HastaRaporListesi[index].RaporDetay.TaniBilgileri[j] by position, writing the
            // text of cells 3 and 4. The table may not have more rows than TaniBilgileri has
            // entries; when it does and the call comes from ParseRaporDetay, the extra row throws
            // into that method's catch after earlier rows were written.
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);

            string tableTrXPath = "//table[@id='form1:tableExRaporTeshisList']//tr[@class='rowClass1' or @class='rowClass2']";
            var tableTrsNodes = doc.DocumentNode.SelectNodes(tableTrXPath);
            // Only rows with class rowClass1 or rowClass2 count, so header rows are skipped; no
            // matching row leaves every date unchanged.
            if (tableTrsNodes == null) return;

            int j = 0;
            foreach (HtmlNode htmlNode in tableTrsNodes)
            {
                //baslangic tarihi td[3]/span[class='outputText']
                string tdBaslangicTarihiXPath = "./td[3]/span[@class='outputText']";
                HtmlNode tdBaslangicTarihiNode = htmlNode.SelectSingleNode(tdBaslangicTarihiXPath);
                // A row without the span gives null for that date, not an empty string.
                string baslangicTarihi = tdBaslangicTarihiNode?.InnerText.Trim();
                //bitis tarihi td[4]/span[class='outputText']
                string tdBitisTarihiXPath = "./td[4]/span[@class='outputText']";
                HtmlNode tdBitisTarihiNode = htmlNode.SelectSingleNode(tdBitisTarihiXPath);
                string bitisTarihi = tdBitisTarihiNode?.InnerText.Trim();
                RX.HastaRaporListesi[index].RaporDetay.TaniBilgileri[j].BaslangicTarihi = baslangicTarihi;
                RX.HastaRaporListesi[index].RaporDetay.TaniBilgileri[j].BitisTarihi = bitisTarihi;
                j++;
            }
        }
        #endregion RAPORLAR
        /// <summary>
        /// Linear search for the first entry with this exact name. Returns "" rather than null when
        /// absent, so the values set from it are empty strings on missing fields.
        /// </summary>
        private static string GetRes(List<NameValue> list, string key)
        {
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].Name == key)
                {
                    return list[j].Value;
                }

            }
            return "";

        }

        public static void urunYazilanAdetAyarla(rx RX)
        {

        }

        #region ReceteFaturaTuru
        /// <summary>
        /// Stores only the first parsed value as the invoice type, with tabs trimmed from both
        /// ends. An empty value list leaves RX.ReceteFaturaTuru unchanged, and a null value stays
        /// null through the null-conditional.
        /// </summary>
        public static void ParseReceteBilgi(string resPageData, ref rx RX)
        {
            catalog Catalog = (MedulaStatic.Objects["targetpack_receteBilgi"] as catalog);
            mp = new MainParser(resPageData, BaseHelpers.RalsarelEnum.LoadType.Web);
            mp.StartInner(Catalog, true);
            MdlHastaRaporDetay rapor = new MdlHastaRaporDetay();
            rx rxf = mp.getRx();
            List<NameValue> nvList = rxf.NvList;
            if (nvList.Count > 0)
            {
                RX.ReceteFaturaTuru = nvList[0].Value?.Trim('\t');
            }
        }
        #endregion ReceteFaturaTuru
    }


}
