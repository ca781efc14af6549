///<summary>
///MEDULA ENTEGRATION ana class
///medula xml işlemlerini paketleyip, diğer sınıflara dağıtmaktadır
///</summary>

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RALSAREL.Common.StaticData;


using HtmlAgilityPack;

using RALSAREL.Common.BusinessMessages.MedulaObjects;

namespace RALSAREL.Entegration.Medula
{
    /// <summary>
    /// Extracts name/value data from a Medula page and fills an rx object, following a catalog of
    /// target definitions that describe which elements and attributes to read. The page text is
    /// stored once in pageHtml, and each lookup queries dumbHtml, which is reset to the page or
    /// narrowed to a container's HTML before the query. Start first checks two marker values
    /// against the catalog and only then runs StartInner, which reads status fields, plain targets,
    /// repeated row blocks and a file name. processTarget is the common engine: it builds
    /// HtmlAgilityPack XPath queries, runs them and appends every match to the shared pResult
    /// buffer, which callers copy into result or into per-row resPack objects. SetParser (or the
    /// two-argument constructor) must run before Start so that there is HTML to query.
    /// </summary>
    public class MainParser
    {
        #region .: Variables :.
        /// <summary>
        /// The rx being filled. Only init(0) creates it, so it survives the init(1) calls made
        /// during one extraction and is replaced only when SetParser runs again.
        /// </summary>
        rx mRx;
        /// <summary>
        /// Collected values from plain targets and from packs that are not kept as blocks;
        /// mRx.NvList is pointed at this list.
        /// </summary>
        public List<NameValue> result;
        /// <summary>
        /// Scratch buffer: every leaf match in processTarget is appended here, so callers read it
        /// and then replace it before the next lookup.
        /// </summary>
        public List<NameValue> pResult;
        /// <summary>
        /// Every resPack built in block mode, whatever its pack name; mRx.PackList is pointed at
        /// this list.
        /// </summary>
        public List<resPack> packList;
        /// <summary>
        /// True when the catalog's checktarget value equals its checkvalue; copied to mRx.isEnded.
        /// </summary>
        public bool isEnded;
        public bool isSaved;
        //komple html dosyası
        public string dumbHtml = "";
        //XML e dönüştürülmüş olan splash screen den kitlenmeyen html dosyası
        public string pageHtml = "";
        //girlen kaynağın xml - html durumu
        public RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.LoadType loadType;

        //çocuk html
        string dumbPath = "";
        #endregion
        
        #region Constructors
        /// <summary>
        /// Leaves pageHtml empty, so SetParser must be called before Start or any lookup finds
        /// nothing.
        /// </summary>
        public MainParser()
        {
            init(0);
        }
        /// <summary>
        /// Same as calling the default constructor and then SetParser, because SetParser runs
        /// init(0) itself.
        /// </summary>
        public MainParser(string hData, RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.LoadType lType)
        {
            SetParser(hData, lType);
        }
        #endregion

        public void SetParser(string hData, RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.LoadType lType)
        {
            // init(0) gives each new input a fresh rx, so results from an earlier page are not
            // mixed in.
            init(0);

            //verileri aktar
            this.loadType = lType;
            //xml yükle
            if (lType == RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.LoadType.xml)
            {
                // XML input is converted by XmlHelper.getXml before storing, and normal input is
                // stored as given; any other LoadType leaves pageHtml and dumbHtml as they were.
                string processed = RALSAREL.Entegration.Medula.Helper.XML.XmlHelper.getXml(hData);
                //unesasrı olarak kitlediğimiz dosyayı kopyala
                pageHtml = processed;
                dumbHtml = processed;
            }
            //normal 
            else if (lType == RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.LoadType.normal)
            {
                //unesasrı olarak kitlediğimiz dosyayı kopyala
                pageHtml = hData;
                dumbHtml = hData;
            }
        }

        /// <summary>
        /// An argument of 0 rebuilds the rx and all of its lists; any other value only replaces the
        /// three parser lists and keeps the rx and what it has already gathered.
        /// </summary>
        private void init(int c)
        {
            result = new List<NameValue>();
            pResult = new List<NameValue>();
            packList = new List<resPack>();
            if (c == 0)
            {
                this.mRx = new rx();
                this.mRx.rp_icd10Listesi = new List<resPack>();
                this.mRx.rp_ilacListesi = new List<resPack>();
                this.mRx.rp_yeniUyariKoduListesi = new List<resPack>();
                this.mRx.ilacListesiBasic = new List<MdlIlacBilgi>();
                this.mRx.rp_raporListesi = new List<resPack>();
                this.mRx.rp_majistralListesi = new List<resPack>();
                this.mRx.rp_ereceteIlacListesi = new List<resPack>();
                this.mRx.rp_muayeneListesi = new List<resPack>();
                this.mRx.rp_raporsecimListesi = new List<resPack>();
                // These two rx fields now refer to the lists created above. A later init(1) swaps
                // the parser's lists but not these references, which is why StartInner reassigns
                // them at its end.
                this.mRx.PackList = packList;
                this.mRx.FileName = "";
                this.mRx.NvList = result;
            }
        }

        public List<NameValue> getResult()
        {
            return this.result;
        }
        public rx getRx()
        {
            return this.mRx;
        }

        /// <summary>
        /// Extraction runs only when checkFileMatch finds both catalog markers on the page;
        /// otherwise the rx keeps what init left in it.
        /// </summary>
        public void Start(RALSAREL.Entegration.Medula.Helper.Model.catalog mCatalog)
        {
            //Dosyanın Zaten o olduğunu kontrol et
            if (checkFileMatch(mCatalog))
            {
                StartInner(mCatalog, true);
            }
        }

        /// <summary>
        /// Order matters: the warning and status lookups each clear the lists first, then the lists
        /// are cleared again before the real data is read, so none of those single values leak into
        /// result.
        /// </summary>
        public void StartInner(RALSAREL.Entegration.Medula.Helper.Model.catalog mCatalog, bool addAsBlock, bool eventList = false)
        {
            //önce eğer kayıt dosyasıysa ona bak
            if (mCatalog.rxprop != null && mCatalog.rxprop.isSaved != null)
            {
                // Clears pResult so that pResult[0] below is the value from the isSaved target and
                // not an older entry.
                init(1);
                dumbHtml = pageHtml;
                processTarget(mCatalog.rxprop.isSaved, "", "", "");
                if (pResult != null && pResult.Count > 0 && pResult[0] != null)
                {
                    NameValue nv = pResult[0];
                    // Any non-empty match counts as a warning, and the matched text becomes the
                    // message.
                    mRx.ReceteUyarisiVar = nv.Value != "";
                    mRx.ReceteUyariMesaji = nv.Value;
                }
            }
            //eğer sonlu sonlanıcak değerse kontrol et
            if (mCatalog.catalogprop != null && mCatalog.catalogprop.checktarget != null)
            {
                init(1);
                dumbHtml = pageHtml;
                processTarget(mCatalog.catalogprop.checktarget, "", "", "");
                if (pResult != null && pResult.Count > 0 && pResult[0] != null)
                {
                    NameValue nv = pResult[0];
                    // Exact string comparison, e.g. checkvalue "Tamamlandı" and a read value
                    // "Tamamlandı " (with a space) give false.
                    this.isEnded = mCatalog.catalogprop.checkvalue == nv.Value;
                    mRx.isEnded = isEnded;
                    mRx.KkDurum = nv.Value;
                }
            }

            // Drops the status values read above; the rx keeps its own copies in its fields.
            init(1);
            dumbHtml = pageHtml;
            //içindeki dosyaları taramaya geri dön ----------
            if (mCatalog != null)
            {
                //targethtml var in en içindekileri al
                if (mCatalog.target != null)
                {
                    // The target[] overload calls init(1) again and adds each target's matches to
                    // result.
                    StartInner(mCatalog.target);
                }
                //target pack larda varsa onları al
                if (mCatalog.targetpack != null)
                {
                    // Each pack fills mRx's typed lists and packList, or result when addAsBlock is
                    // false.
                    StartInnerAsBlock(mCatalog.targetpack, addAsBlock);
                }
            }

            #region kayıt edilecek ismini getir

            //kaydedilcek name varsa al
            if (mCatalog.catalogprop != null && mCatalog.catalogprop.filenametarget != null)
            {
                // The file name is read from the full page, not from any container narrowed to by
                // the packs.
                dumbHtml = pageHtml;
                processTarget(mCatalog.catalogprop.filenametarget, "", "", "");
                if (pResult != null && pResult.Count > 0 && pResult[0] != null)
                {
                    NameValue nv = pResult[0];
                    mRx.FileName = nv.Value;
                    // The buffer is cleared so the file-name match does not stay in pResult.
                    this.pResult = new List<NameValue>();
                }
                else if (eventList)
                {
                    // With no match and eventList false, FileName keeps its previous value (the ""
                    // set by init(0) on a fresh parser).
                    mRx.FileName = "MDLEVENT";
                    this.pResult = new List<NameValue>();
                }
            }
            else
            {
                // Random.Next(1,100) yields 1 to 99, so a catalog without filenametarget gets a
                // name such as "orf_42".
                mRx.FileName = "orf_" + new Random().Next(1,100);
            }

            #endregion

            // Repoints the rx at the lists now in use, since init(1) replaced the ones it
            // referenced.
            mRx.NvList = result;
            // Takes the first value whose DisplayName is "Reçete Türü"; null when no such value
            // was read.
            this.mRx.ReceteTuru = this.result.Where(ex => ex.DisplayName == "Reçete Türü").Select(ex => ex.Value).FirstOrDefault();
            mRx.PackList = this.packList;
        }


        public void StartInner(RALSAREL.Entegration.Medula.Helper.Model.target[] targets)
        {
            // Clears result, so plain targets start from an empty list.
            init(1);
            for (int i = 0; i < targets.Length; i++)
            {
                // Each target is evaluated against the full page, whatever an earlier step
                // narrowed dumbHtml to.
                dumbHtml = pageHtml;
                this.processTarget(targets[i], "", "", "");
                // Moves this target's matches into result and empties the buffer so the next
                // target starts clean.
                result.AddRange(pResult);
                pResult = new List<NameValue>();
            }
        }


        /// <summary>
        /// Reads the container target, loads its HTML, selects one node per row and runs the pack's
        /// targetblock once per row with the row number substituted for looppattern.
        /// </summary>
        public void StartInnerAsBlock(RALSAREL.Entegration.Medula.Helper.Model.targetpack tp, int loopAdder, bool addAsBlock = true)
        {

            dumbHtml = pageHtml;
            // Emptied first so the container check below sees only this pack's matches.
            pResult = new List<NameValue>();
            this.processTarget(tp.htmltarget.target, "", "", "");
            if (pResult != null && pResult.Count > 0)
            {
                //bir işlemin arasindaki kalan tanılar
                if (tp.targetpackname.StartsWith("taniBilgileri"))
                {
                    dumbHtml = pResult[pResult.Count-1].Value;
                }
                else
                {
                    dumbHtml = pResult[0].Value;
                }
            }
            else
            {
                // Without a container match there is nothing to loop over and no resPack is added.
                return;
            }

            HtmlDocument doc = new HtmlDocument()
            {
                OptionOutputOriginalCase = true,
                OptionWriteEmptyNodes = true,
                OptionDefaultStreamEncoding = System.Text.Encoding.GetEncoding("iso-8859-9"),
            };

            doc.LoadHtml(dumbHtml);


            #region Esdeğer İlaç ayıklama

            // The equivalent-drug pack is parsed by fixed cell groups instead of targetblock and
            // stored directly on the rx.
            if(tp.targetpackname == "targetpack_esdegerilac")
            {
                mRx.rp_esdegerilaclistesi = EsdegerAyikla(doc, tp, dumbHtml);
                return;
            }

            #endregion

            // E.g. looptag "tr", loopattribute "class", loopattributeval "odd|even" gives
            // "//tr[@class='odd' or @class='even']".
            string query = "//" + tp.looptag;
            if (tp.loopattribute != null && tp.loopattribute != "")
            {
                string[] values = tp.loopattributeval.Split('|');
                query = query + "[";
                for (int i = 0; i < values.Length; i++)
                {
                    query = query + "@" + tp.loopattribute + "='" + values[i] + "'";
                    if ((i + 1) < values.Length)
                    {
                        query = query + " or ";
                    }
                }
                query = query + "]";
            }

            // SelectNodes returns null when nothing matches, so the empty case exits here.
            HtmlNodeCollection sc = doc.DocumentNode.SelectNodes(query);
            if (sc == null)
            {
                return;
            }

            //hold values outside loop (restoring private context)
            RALSAREL.Entegration.Medula.Helper.Model.target[] targetBlock = tp.targetblock;
            string loopPattern = tp.looppattern;
            string pack = tp.targetpackname;

            // The row nodes are only counted and their Id read; the targets below still query the
            // whole container HTML, and the row index reaches them only through pattern
            // substitution.
            for (int i = 0; i < sc.Count; i++)
            {
                this.pResult = new List<NameValue>();
                resPack rp = new resPack();
                // E.g. loopextraname "row_#", looppattern "#", i 2 and loopAdder 0 give "row_2";
                // with no extra name the field is "".
                rp.EName = tp.loopextraname != null ? tp.loopextraname.Replace(tp.looppattern, (i + loopAdder).ToString()) : "";
                rp.EValue = tp.loopextravalue != null ? tp.loopextravalue.Replace(tp.looppattern, (i + loopAdder).ToString()) : "";

                // E.g. pack "ilaclar" with i 2 and loopAdder 0 gives "ilaclar|2".
                rp.PackName = pack + "|" + (i + loopAdder).ToString();
                // rp.ResList is the same list object as pResult, so the processTarget calls below
                // fill this resPack directly.
                rp.ResList = this.pResult;
                rp.ControlName = sc[i].Id;
                // The element id uses i alone, without loopAdder.
                rp.BarcodeElementId = "f:tbl1:" + i.ToString() + ":t6";


                for (int j = 0; j < targetBlock.Length; j++)
                {
                    // looppattern in attribute values and value names is replaced by the row
                    // number, so each row's targets select that row's elements.
                    this.processTarget(targetBlock[j], "", loopPattern, (i + loopAdder).ToString());

                }
                // In block mode every row is kept in packList, and packs with a known name are
                // also added to the matching typed list on the rx; any other name goes only to
                // packList.
                if (addAsBlock)
                {
                    packList.Add(rp);

                    switch (pack)
                    {
                        case "ilaclar":
                            mRx.rp_ilacListesi.Add(rp);
                            break;
                        case "icd10":
                            mRx.rp_icd10Listesi.Add(rp);
                            break;
                        case "raporlar":
                            mRx.rp_raporListesi.Add(rp);
                            break;
                        case "majistraller":
                            mRx.rp_majistralListesi.Add(rp);
                            break;
                        case "muayene":
                            mRx.rp_muayeneListesi.Add(rp);
                            break;
                        case "targetpack_raporsec":
                            mRx.rp_raporsecimListesi.Add(rp);
                            break;
                        case "EreceteIlacBilgileri":
                            mRx.rp_ereceteIlacListesi.Add(rp);
                            break;
                        case "targetpack_yeniuyarikodu":
                            mRx.rp_yeniUyariKoduListesi.Add(rp);
                            break;
                    }


                }  
                else
                { 
                    // Outside block mode the row's values are flattened into result with no
                    // grouping.
                    result.AddRange(pResult);
                }
                // A new buffer is needed because rp still holds the old one; adding to it would
                // change this row's resPack.
                pResult = new List<NameValue>();

            }
        }

        /// <summary>
        /// Splits every td in the document into groups of five cells, one group per equivalent
        /// drug, numbered from 0.
        /// </summary>
        private List<resPack> EsdegerAyikla(HtmlDocument doc, RALSAREL.Entegration.Medula.Helper.Model.targetpack tp, string html)
        {
            List<resPack> rps = new List<resPack>();
            List<HtmlNode> liste = doc.DocumentNode.Descendants("td").ToList();

            int i = 0;

            // Cells beyond the last full group are ignored; e.g. 12 cells give groups starting at
            // 0 and 5, and cells 10 and 11 are dropped.
            for (int groupStart = 0; groupStart + 4 < liste.Count(); groupStart += 5)
            {
                resPack rp = new resPack();
                rp.PackName = "EsdegerList" + i.ToString();
                List<NameValue> hepsi = new List<NameValue>();
                List<NameValue> packValues = new List<NameValue>();

                //5 teki espdeger ilacı gncelle
                for (int slot = 0; slot < 5; slot++)
                {
                    NameValue n = new NameValue();
                    // Slot 0 of each group holds the checkbox element name, not a cell value, so
                    // cell groupStart+0 is never read. Only cells 1 to 4 become values.
                    if (slot == 0)
                    {
                        string isaretle = "f:tableExHastayaVerilenIlacList:" + i.ToString() + ":checkbox3";
                        n.Name = isaretle;
                        hepsi.Add(n);
                    }
                    else
                    {
                        HtmlAgilityPack.HtmlNode source = liste[groupStart + slot];
                        // Cells 1 to 4 of the group become the values, in table order.
                        n.Value = ReplaceInnerHtml(source.InnerText);
                    }
                    packValues.Add(n);
                }
                rp.ResList = packValues;
                rps.Add(rp);
                i++;

            }
            return rps;
        }

        /// <summary>
        /// Removes every CR and LF, then trims only spaces from both ends; tabs stay.
        /// </summary>
        private string ReplaceInnerHtml(string htmlText)
        {
            return htmlText.Replace("\n","").Replace("\r","").Trim(' ');
        }

        #region sayfalama için
        /// <summary>
        /// eyer targetblock lar sayfalama targetblock ise son elementi getirmek için kullanılır.
        /// </summary>
        /// <param name="tp"></param>
        /// <param name="loopAdder"></param>
        /// <param name="addAsBlock"></param>
        /// <returns>son sayfa numarası; bulunamazsa -2 ya da -1</returns>
        public int GunlukSayfalamaBul(RALSAREL.Entegration.Medula.Helper.Model.targetpack tp, int loopAdder, bool addAsBlock)
        {
            // Finds the pager links and returns the highest page number, or -2 when the container
            // is missing and -1 when no pager node matches.
            dumbHtml = pageHtml;
            this.processTarget(tp.htmltarget.target, "", "", "");
            if (pResult != null && pResult.Count > 0)
            {
                // Later queries in this method run inside the first container match only.
                dumbHtml = pResult[0].Value;
            }
            else
            {
                return -2;
            }

            HtmlDocument doc = new HtmlDocument()
            {
                OptionOutputOriginalCase = true,
                OptionWriteEmptyNodes = true,
                OptionDefaultStreamEncoding = System.Text.Encoding.GetEncoding("iso-8859-9"),
            };

            doc.LoadHtml(dumbHtml);

            string query = "//" + tp.looptag;
            if (tp.loopattribute != null && tp.loopattribute != "")
            {
                string[] values = tp.loopattributeval.Split('|');
                query = query + "[";
                for (int i = 0; i < values.Length; i++)
                {
                    query = query + "@" + tp.loopattribute + "='" + values[i] + "'";
                    if ((i + 1) < values.Length)
                    {
                        query = query + " or ";
                    }
                }
                query = query + "]";
            }

            HtmlNodeCollection sc = doc.DocumentNode.SelectNodes(query);
            if (sc == null)
            {
                return -1;
            }

            // The last link may be a "next" link instead of a number.
            var lastnode = sc[sc.Count - 1].InnerHtml;
            int maxSayfa = sc.Count;
            // E.g. links "1", "2", "3", "Sonraki" give 3; links "1", "2", "3" also give 3. A
            // non-numeric text makes Convert.ToInt32 throw.
            if (lastnode == "Sonraki" || lastnode == "Next")
            {
                maxSayfa = Convert.ToInt32(sc[sc.Count - 2].InnerHtml);
            }
            else
            {
                maxSayfa = Convert.ToInt32(sc[sc.Count - 1].InnerHtml);
            }

            return maxSayfa;
        }
        #endregion

        /// <summary>
        /// Each pack starts numbering its rows at 0.
        /// </summary>
        public void StartInnerAsBlock(RALSAREL.Entegration.Medula.Helper.Model.targetpack[] tp, bool addAsBlock)
        {//targetpack içindeki targetların looplarını hashtable ve listeye çevirip gönder

            for (int i = 0; i < tp.Length; i++)
            {
                StartInnerAsBlock(tp[i], 0, addAsBlock);
            }

        }

        /// <summary>
        /// Adds one fixed name/value pair per matched element, to count rows such as checkboxes;
        /// the search runs in the full page when no htmltarget is given.
        /// </summary>
        public void StartInnerAsCounter(RALSAREL.Entegration.Medula.Helper.Model.targetcounter mtargetcounter)
        {
            dumbHtml = pageHtml;
            if (mtargetcounter.htmltarget != null)
            {
                pResult = new List<NameValue>();
                this.processTarget(mtargetcounter.htmltarget.target, "", "", "");
                // Reads pResult[0]. Without a container match there is nothing to count.
                if (pResult.Count == 0)
                {
                    return;
                }
                dumbHtml = pResult[0].Value;
            }
            //hapdoc e çevir
            HtmlDocument doc = new HtmlDocument()
            {
                OptionOutputOriginalCase = true,
                OptionWriteEmptyNodes = true,
                OptionDefaultStreamEncoding = System.Text.Encoding.GetEncoding("iso-8859-9"),
            };

            //dosyayı kitle
            doc.LoadHtml(dumbHtml);

            //doğru kitlenmiş mi kiti
            string query = "//" + mtargetcounter.looptag;
            // Unlike the block loop, loopattributeval here is used as one value and is not split
            // on '|'.
            if (mtargetcounter.loopattribute != null && mtargetcounter.loopattribute != "")
            {
                query = query + "[@" + mtargetcounter.loopattribute + "='" + mtargetcounter.loopattributeval + "']";
            }

            HtmlNodeCollection sc = doc.DocumentNode.SelectNodes(query);
            if (sc == null)
            {
                return;
            }

            for (int i = 0; i < sc.Count; i++)
            {
                // E.g. targetname "chk_#", looppattern "#" and three matches add chk_0, chk_1 and
                // chk_2, each with the same targetvalue.
                NameValue nv = new NameValue(mtargetcounter.targetname.Replace(mtargetcounter.looppattern, i.ToString()), mtargetcounter.targetvalue);
                result.Add(nv);

            }


        }


        public List<NameValue> ExtractTarget()
        {
            return null;
        }


        /// <summary>
        /// Returns the parser's own result list, with the target's matches appended, not a copy.
        /// </summary>
        public List<NameValue> getTarget(RALSAREL.Entegration.Medula.Helper.Model.target mTarget)
        {
            processTarget(mTarget,"","","");
            result.AddRange(pResult);
            return result;
        }


        #region Syntax App
        //targetları topla
        public List<NameValue> processTarget(RALSAREL.Entegration.Medula.Helper.Model.target mTarget, string HAPQuery, string pattern, string value)
        {
            // A target with child targets adds no results itself; it only adds its tag and
            // attribute filter to the XPath prefix passed down, and leaf targets run the combined
            // query and add to pResult.
            List<NameValue> resList = new List<NameValue>();
            string myQuery = HAPQuery;
            //içinde başka hedef yoksa
            if (mTarget.get.targets == null || mTarget.get.targets.Length == 0)
            {
                //hapquery i yap
                myQuery = myQuery + getHAPQuery(mTarget,pattern,value);
                // E.g. a parent "table" with id "x" over a leaf "td" gives "//table[@id='x']//td".
                resList = startHAPQuery(myQuery, mTarget, pattern,value);
                
                #region Regex ini yap
                //regex gelmişse çalıştır
                if (mTarget.regex != null && mTarget.regex.start != null && mTarget.regex.start != "" && resList.Count > 0)
                {
                    // Regex processing uses only the first match of the query.
                    string strData = "";
                    string strName = "";

                    strName = resList[0].Name;
                    strData = resList[0].Value.TrimEnd('\t');
                    
                    //tek match değer dönderir.
                    if (mTarget.regex.regextype == null || mTarget.regex.regextype == "single" || mTarget.regex.regextype == "")
                    {
                        // Single mode replaces the first value with the extracted text and keeps
                        // any other matches unchanged.
                        resList[0].Value = RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelMedulaRegexHelper.GetMatch(mTarget.regex.start, mTarget.regex.end, resList[0].Value);
                    }
                    //multi belirtilmiş bu yüzden 1 elementle boolu dizi dönderecek
                    else if (mTarget.regex.regextype == "multi")
                    {
                        //listedeki elementleri cumleleri ayır
                        List<string> nList = RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelMedulaRegexHelper.GetMultiMatch(mTarget.regex.start, mTarget.regex.end, strData);
                        // Multi mode drops every query match and adds one pair per regex match,
                        // all named after the first match.
                        resList = new List<NameValue>();
                        for (int i = 0; i < nList.Count; i++)
                        {
                            if (!mTarget.get.data.isreverse)
                            {
                                resList.Add(new NameValue(strName, nList[i]));
                            }
                            else if (mTarget.get.data.isreverse)
                            {
                                // isreverse swaps the parts, so the regex match becomes the name
                                // and the first match's name becomes the value.
                                resList.Add(new NameValue(nList[i], strName));
                            }
                        }
                    }


                }
               #endregion


                // The only point where matches are accumulated; callers read them from pResult,
                // not from the return value.
                pResult.AddRange(resList);


            }
            else
            {
                for (int i = 0; i < mTarget.get.targets.Length; i++)
                {
                    RALSAREL.Entegration.Medula.Helper.Model.target t = mTarget.get.targets[i];
                    // The same parent filter is added for every child, so siblings share the
                    // prefix and do not chain onto each other.
                    string myAttr = getHAPQuery(mTarget, pattern, value);
                    string newQuery = myQuery + myAttr;
                    processTarget(t, newQuery, pattern, value);
                }


            }
            // For a target with children this is the empty list created above.
            return resList;
        }

        public void processMultiTarget(RALSAREL.Entegration.Medula.Helper.Model.target mtarget, string HAPQuery)
        {

        }

        /// <summary>
        /// Builds "//tag[...]"; with an empty tag only the bracket filter is returned, which is
        /// appended to the parent's query.
        /// </summary>
        private string getHAPQuery(RALSAREL.Entegration.Medula.Helper.Model.target target, string pattern, string value)
        {
            string lastQuery = (target.tag != null && target.tag != "") ? "//" + target.tag : "";
            // target.attributes must not be null, since its Length is read directly.
            if (target.attributes.Length > 0)
            {
                lastQuery = lastQuery + "[";
                for (int j = 0; j < target.attributes.Length; j++)
                {
                    string val = "";
                    if (pattern == "")
                    {
                        val = target.attributes[j].value;
                    }
                    else
                    {
                        // E.g. attribute value "row#" with pattern "#" and value "3" becomes
                        // "row3".
                        val = target.attributes[j].value.Replace(pattern,value);
                    }
                    // An empty value gives "@name", which only tests that the attribute exists;
                    // several attributes are joined with " and ".
                    lastQuery = lastQuery + "@" + target.attributes[j].name + ((val!="") ? "='" + val + "'" : "");
                    if ((j + 1) < target.attributes.Length)
                    {
                        lastQuery = lastQuery + " and ";
                    }
                }
                lastQuery = lastQuery + "]";
            }
            return lastQuery;
        }

        /// <summary>
        /// Parses dumbHtml again on every call and turns each matched element into a NameValue
        /// according to the target's data type.
        /// </summary>
        private List<NameValue> startHAPQuery(string _query, RALSAREL.Entegration.Medula.Helper.Model.target _target, string pattern, string value)
        {
            List<NameValue> resList = new List<NameValue>();
            
            //hapdoc e çevir
            HtmlDocument doc = new HtmlDocument()
            {
                OptionOutputOriginalCase = true,
                OptionWriteEmptyNodes = true,
                OptionDefaultStreamEncoding = System.Text.Encoding.GetEncoding("iso-8859-9"),
            };

                //dosyayı kitle
                doc.LoadHtml(dumbHtml);
                //targetları _query lere göre atla
                    HtmlNodeCollection dcol = doc.DocumentNode.SelectNodes(_query);

                    //çıkan  targetlardaki elementa göre yap
                    //buradaki foreach deki elementlar hedeflenmiş data.aims lardır
                    if (dcol != null && dcol.Count >0 )
                    {
                        // Each match is mapped by type: "intag" takes the decoded inner HTML,
                        // "attribute" the decoded value of the aim attribute, "checked" gives
                        // "Var" or "Yok" by whether that attribute exists, "recursive" sets no
                        // value and any other type gives "".
                        foreach (HtmlNode element in dcol)
                        {
                            //hedeflenen elemente göre bfoterget doldurlacak
                            RALSAREL.Common.BusinessMessages.MedulaObjects.NameValue nv = new NameValue();
                            nv.Name = _target.get.data.eysname;
                            nv.DisplayName = _target.get.data.eysdispname;

                            //intag seçilmişse
                            if (_target.get.data.type != null && _target.get.data.type == "intag")
                            {
                                if (_target.tag == "option")
                                {
                                    // For an option element the text is read from its next sibling
                                    // node, not the option itself.
                                    nv.Value = System.Net.WebUtility.HtmlDecode( element.NextSibling.InnerHtml)?.TrimEnd('\t');
                                }
                                else
                                {
                                    nv.Value = System.Net.WebUtility.HtmlDecode(element.InnerHtml)?.TrimEnd('\t');
                                }
                            }
                            //attrinute secilmişse
                            else if (_target.get.data.type != null && _target.get.data.type == "attribute")
                            {
                                if (element.Attributes[_target.get.data.aim] != null)
                                {
                                    nv.Value = System.Net.WebUtility.HtmlDecode( element.Attributes[_target.get.data.aim].Value)?.TrimEnd('\t');
                                }
                                else
                                {
                                    // A missing attribute gives null, and the contains filter
                                    // below then rejects that match.
                                    nv.Value = null;
                                }
                            }
                            //checked seçilmişse
                            else if (_target.get.data.type != null && _target.get.data.type == "checked")
                            {
                                if (element.Attributes[_target.get.data.aim] != null)
                                {
                                    nv.Value = "Var";
                                }
                                else
                                {
                                    nv.Value = "Yok";
                                }
                            }
                                //recursive
                            else if (_target.get.data.type != null && _target.get.data.type == "recursive")
                            {
                            }
                            else
                            {
                                nv.Value = "";
                            }

                            //içeriği spelling için temizle
                            if (!string.IsNullOrEmpty(pattern))
                            {
                                // Only the name gets the row number substituted; values are taken
                                // as read.
                                nv.Name = nv.Name.Replace(pattern, value).TrimEnd('\t');
                            }


                            //hedefleme contains ile ise
                            if (!string.IsNullOrEmpty(_target.contains))
                            {
                                //hedeflenenler contains ile almacak
                                if (nv.Value != null && nv.Value.Contains(_target.contains))
                                {
                                    // With contains set, only values holding that text are kept;
                                    // e.g. contains "mg" keeps "500 mg" and drops "Tablet".
                                    resList.Add(nv);
                                }
                            }
                            else
                            {
                                resList.Add(nv);
                            }
                           

                        }
                        
                    }



            return resList;
        }
        #endregion

     


        private bool checkFileMatch(RALSAREL.Entegration.Medula.Helper.Model.catalog Catalog)
        {
            // The catalog must provide webprop with both rxurl and rxresult and their targets,
            // since all four are read without checks.
            RALSAREL.Entegration.Medula.Helper.Model.rxurl rxUrl = Catalog.webprop.rxurl;
            RALSAREL.Entegration.Medula.Helper.Model.rxresult rxResult = Catalog.webprop.rxresult;
            RALSAREL.Entegration.Medula.Helper.Model.target uTarget = rxUrl.target;
            RALSAREL.Entegration.Medula.Helper.Model.target rTarget = rxResult.target;
            // Both marker queries run against the current dumbHtml with no row substitution.
            string uQuery = getHAPQuery(uTarget, "","");
            string rQuery = getHAPQuery(rTarget, "","");
            NameValue uValue = startHAPQuery(uQuery, uTarget, "","").FirstOrDefault();
            NameValue rValue = startHAPQuery(rQuery, rTarget, "","").FirstOrDefault();
            
            // The page matches only when both the URL marker and the result marker equal their
            // catalogue values. Only the first match of each query is used, and a query that
            // matches nothing means no match.
            return (uValue != null && rValue != null && rxUrl.value == uValue.Value && rxResult.value == rValue.Value);
        }

        #region Get Function
        /// <summary>
        /// Returns the value of the first entry whose Name matches, or "" when there is none.
        /// </summary>
        public static string GetRxDetail(rx rx, string nvName)
        {
            string rname = "";
            for (int i = 0; i < rx.NvList.Count; i++)
            {
                if (rx.NvList[i].Name == nvName)
                {
                    rname = rx.NvList[i].Value;
                    break;
                }
            }
            return rname;
        }

        /// <summary>
        /// Same lookup as GetRxDetail, but returns "-" when no entry has that name.
        /// </summary>
        public static string GetRxDetail2(rx rx, string nvName)
        {
            var nv = rx.NvList.Where(x => x.Name == nvName).FirstOrDefault();
            if (nv != null)
            {
                return nv.Value;
            }
            else
            {
                return "-";
            }
        }
        #endregion


    }
}
