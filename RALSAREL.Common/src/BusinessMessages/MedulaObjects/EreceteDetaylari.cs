/*
 * Holds the header fields of an e-prescription and three lists (medicines, diagnoses, notes) as a
 * data contract, and turns them into one HTML fragment through GetHtml. GetHtml builds a header
 * table from the string properties and adds a group of rows for each entry in YazilanIlaclar. It
 * then adds the note table and the diagnosis table, each only when its list has entries, and ends
 * with fixed closing markup. Every value from a property or list entry goes through
 * HttpUtility.HtmlEncode before it is inserted, so its text shows as literal characters rather
 * than as markup. The helper classes EReceteTani, EReceteYazilanIlac and EReceteAciklama carry no
 * DataContract attribute and are plain string holders read by GetHtml.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class EreceteDetay
    {
        /// <summary>
        /// Leaves all three lists null; YazilanIlaclar must be assigned before GetHtml runs,
        /// because that method loops over it with no null check, unlike the other two lists.
        /// </summary>
        public EreceteDetay()
        {

        }
        [DataMember]
        public string HastaAd { get; set; }
        [DataMember]
        public string HastaSoyad { get; set; }
        [DataMember]
        public string EReceteNo { get; set; }
        [DataMember]
        public string TCKimlikNo { get; set; }
        [DataMember]
        public string ReceteTuru { get; set; }
        [DataMember]
        public string ReceteAltTuru { get; set; }
        [DataMember]
        public string SeriNo { get; set; }
        [DataMember]
        public string DoktorAdi { get; set; }
        [DataMember]
        public string DoktorSoyadi { get; set; }
        [DataMember]
        public string DoktorBrans { get; set; }
        [DataMember]
        public string DoktorSertifika { get; set; }
        [DataMember]
        public string TakipNo { get; set; }
        [DataMember]
        public string TesisKodu { get; set; }
        /// <summary>
        /// Kept as text and written out exactly as supplied; nothing here parses or reformats it as
        /// a date.
        /// </summary>
        [DataMember]
        public string ReceteTarihi { get; set; }
        [DataMember]
        public string ProvizyonTipi { get; set; }
        [DataMember]
        public string ProtokolNo { get; set; }
        [DataMember]
        public string DoktorDipTescNo { get; set; }



        /// <summary>
        /// Drives the medicine section of GetHtml: each entry becomes two or three table rows, in
        /// list order.
        /// </summary>
        [DataMember]
        public List<EReceteYazilanIlac> YazilanIlaclar { get; set; }
        /// <summary>
        /// May be null or empty; in that case GetHtml writes no diagnosis table at all.
        /// </summary>
        [DataMember]
        public List<EReceteTani> Tanilar { get; set; }
        /// <summary>
        /// May be null or empty; in that case GetHtml writes no note table at all.
        /// </summary>
        [DataMember]
        public List<EReceteAciklama> ReceteAciklamalari { get; set; }


        /// <summary>
        /// Builds the result by string concatenation in a fixed order: header table, medicine rows,
        /// optional note table, optional diagnosis table, closing tags. Element ids and CSS class
        /// names are fixed literals, so any styling or script that selects on them depends on these
        /// exact strings.
        /// </summary>
        public string GetHtml()
        {

            // Header section: the labels are literal text, and each value slot holds the
            // HtmlEncode of one string property, so a null property gives an empty span. A few
            // cells hold fixed literal text ("-", "Hekim") instead of a property value.
            string html = "" +
    "<table width=\"100%\" cellpadding=\"1\" cellspacing=\"1\" class=\"borderTable\"><tbody><tr class=\"headerRow\">" +
    "<td colspan=\"7\">E-Reçete Bilgileri</td></tr><tr class=\"row1\"><td class=\"label\" width=\"160px\">&nbsp;" +
    "<span id=\"form1:text6\" class=\"outputText\">E-Reçete No</span></td><td align=\"center\" width=\"5px\">" +
    "<strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text7\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(this.EReceteNo)+"</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong></strong></td><td class=\"label\" width=\"160px\">&nbsp;" +
    "<span id=\"form1:text12\" class=\"outputText\">Takip No</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;" +
    "<span id=\"form1:text14\" style=\"color: blue\" class=\"outputText\"></span></td></tr><tr class=\"row2\"><td class=\"label\" width=\"160px\">&nbsp;" +
    "<span id=\"form1:text8\" class=\"outputText\">T.C.Kimlik No</span>" +
    "</td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text9\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(TCKimlikNo)+"</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong></strong></td><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text10\" class=\"outputText\">" +
    "Tesis Kodu</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text11\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(TesisKodu)+"</span></td>" +
    "</tr><tr class=\"row1\"><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text17\" class=\"outputText\">Reçete Türü</span>" +
    "</td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text18\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(ReceteTuru)+"</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong></strong></td><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text15\" class=\"outputText\">Reçete Tarihi</span>" +
    "</td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text16\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(ReceteTarihi)+"</span>" +
    "</td></tr><tr class=\"row2\"><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text22\" class=\"outputText\">Reçete Alt Türü</span>" +
    "</td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text23\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(ReceteAltTuru)+"</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong></strong></td><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text25\" class=\"outputText\">Provizyon Tipi</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\">&nbsp;<span id=\"form1:text26\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(ProvizyonTipi)+"</span></td></tr>" +
    "<tr class=\"row1\"><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text27\" class=\"outputText\">-</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong>:</strong></td>" +
    "<td class=\"label\">&nbsp;<span id=\"form1:text28\" style=\"color: blue\" class=\"outputText\">-</span></td>" +
    "<td align=\"center\" width=\"5px\"><strong></strong></td><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text29\" class=\"outputText\">" +
    "Protokol No</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td>" +
    "<td class=\"label\">&nbsp;<span id=\"form1:text30\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(ProtokolNo)+"</span></td></tr><tr class=\"row2\">" +
    "<td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text37\" class=\"outputText\">" +
    "Doktor Adı/Soyadı</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td>" +
    "<td class=\"label\"><table id=\"form1:box3\" class=\"panelBox\"><tbody>" +
    "<tr><td><span id=\"form1:text39\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(DoktorAdi)+"</span></td>" +
    "<td><span id=\"form1:text42\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(DoktorSoyadi)+"</span></td></tr></tbody></table></td>" +
    "<td align=\"center\" width=\"5px\"><strong></strong></td><td class=\"label\" width=\"160px\">&nbsp;" +
    "<span id=\"form1:text31\" class=\"outputText\">Doktor Dip.Tesc.No</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td>" +
    "<td class=\"label\"><table id=\"form1:box1\" class=\"panelBox\"><tbody><tr>" +
    "<td><span id=\"form1:text32\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(DoktorDipTescNo)+"</span></td>" +
    "<td><span id=\"form1:text3\" style=\"color:blue\" class=\"outputText\">-</span></td>" +
    "<td><span id=\"form1:text4\" style=\"color:blue\" class=\"outputText\">Hekim</span></td></tr></tbody></table></td></tr>" +
    "<tr class=\"row1\"><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text40\" class=\"outputText\">" +
    "Doktor Brans</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\" colspan=\"5\">" +
    "&nbsp;<span id=\"form1:text41\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(DoktorBrans)+"</span></td></tr>" +
    "<tr class=\"row2\"><td class=\"label\" width=\"160px\">&nbsp;<span id=\"form1:text43\" class=\"outputText\">" +
    "Doktor Sertifika</span></td><td align=\"center\" width=\"5px\"><strong>:</strong></td><td class=\"label\" colspan=\"5\">" +
    "&nbsp;<span id=\"form1:text55\" style=\"color: blue\" class=\"outputText\">"+HttpUtility.HtmlEncode(DoktorSertifika)+"</span></td></tr><tr class=\"row1\">" +

    "</thead><tbody>" +


    "</tbody></table></td></tr><tr><td><span id=\"form1:text1\" class=\"outputText\">" +

    "" +
    "<table id=\"form1:tbl1\" width=\"100%\" cellpadding=\"1\" cellspacing=\"1\" class=\"borderTable\"><tbody>" +
    "<tr class=\"headerRow\"><td colspan=\"8\">İlaç Bilgileri</td></tr>";
            // i counts medicine entries from 0 and is written into each row id, so the first
            // entry's main row gets form1:tbl1:0Ilac:t1 and the second gets form1:tbl1:1Ilac:t1.
            int i = 0;
            // Each medicine gives a main row, an optional warning row and a description row; all
            // of them carry the encoded Barkod in data-id, so the rows of one medicine share one
            // data-id value.
            foreach (EReceteYazilanIlac item in this.YazilanIlaclar)
            {
                // Main row with name, quantity and usage; the usage cell joins Kullanim and Dozaj
                // with one space, e.g. Kullanim "2x1" and Dozaj "1 tablet" show as "2x1 1 tablet".
                html +=
                    "<tr id=\"form1:tbl1:" + i + "Ilac:t1\" data-id=\""+HttpUtility.HtmlEncode(item.Barkod)+"\" class=\"row1\"><td align=\"left\" class=\"outputText\">Adı: </td>" +
                "<td align=\"left\" class=\"outputText\" style=\"color: blue\">"+HttpUtility.HtmlEncode(item.IlacAdi)+"</td><td align=\"left\" class=\"outputText\">Adet: </td>" +
                "<td align=\"left\" class=\"outputText\" style=\"color: blue\">"+HttpUtility.HtmlEncode(item.Adet)+"</td><td align=\"left\" class=\"outputText\">Kullanım: " +
                "</td><td align=\"left\" class=\"outputText\" style=\"color: blue\">"+HttpUtility.HtmlEncode(item.Kullanim)+" "+HttpUtility.HtmlEncode(item.Dozaj)+"</td></tr>";
                // The warning row appears only when Uyari has text; if Uyari is null or empty it
                // is skipped, and the medicine takes two rows instead of three.
                if (!string.IsNullOrEmpty(item.Uyari))
                {
                    html +=
                        "<tr id=\"form1:tbl1:" + i + "IlacUyari:t1\" data-id=\"" + HttpUtility.HtmlEncode(item.Barkod) + "\" class=\"row1\">" +
                    "<td align=\"left\" colspan=\"8\" class=\"outputText\" style=\"color: red\"> "+HttpUtility.HtmlEncode(item.Uyari)+"</td></tr>";
                }
                // Description row: TeshisTani sits in a nested full-width table spanning 8
                // columns; this row is always written, and a null TeshisTani leaves an empty cell.
                html +=
                    "<tr id=\"form1:tbl1:" + i + "IlacAciklama:t1\" data-id=\"" + HttpUtility.HtmlEncode(item.Barkod) + "\" class=\"row2\"><td align=\"left\" colspan=\"8\">" +
                "<table width=\"100%\" cellpadding=\"1\" cellspacing=\"1\" class=\"borderTable\"><tbody><tr><td align=\"left\" colspan=\"8\" class=\"outputText\" " +
                "style=\"color: blue\"> "+HttpUtility.HtmlEncode(item.TeshisTani)+"</td></tr></tbody></table></td></tr>";
                // Incremented only after all rows of the entry are written, so the main, warning
                // and description rows of one medicine share the same index in their ids.
                i++;
            }

            // The note table, with its caption and header, is added only for a non-null, non-empty
            // list.
            if (this.ReceteAciklamalari != null && this.ReceteAciklamalari.Count > 0)
            {
                html += "<tr><td class=\"label\" colspan=\"7\" width=\"100%\" nowrap=\"\" valign=\"middle\">" +

                "<table id=\"form1:tableEx1\" class=\"dataTableEx\" width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><caption id=\"text13\" " +
                "style=\"color: blue\" class=\"outputText\"><span id=\"form1:tableEx1:text13\" style=\"color: blue\" class=\"outputText\">Açıklama Listesi</span>" +
                "</caption>";

                // The column headers are written once, before the loop over the entries.
                html += "<thead><tr><th align=\"left\" class=\"headerClass\" scope=\"col\" width=\"20%\"><div style=\"overflow: -moz-scrollbars-none; " +
                    "overflow-x: hidden; width: 100%;\"><span id=\"form1:tableEx1:text44\" class=\"outputText\">Açıklama Türü</span></div></th>" +
                    "<th align=\"left\" class=\"headerClass\" scope=\"col\" width=\"100%\"><div style=\"overflow: -moz-scrollbars-none; overflow-x: " +
                    "hidden; width: 100%;\"><span id=\"form1:tableEx1:text45\" class=\"outputText\">Reçete Açıklama</span></div></th></tr></thead><tbody>";

                // The span ids inside each note row are fixed literals containing 0; unlike the
                // medicine rows, they are not numbered per entry.
                foreach (EReceteAciklama item in this.ReceteAciklamalari)
                {
                    // The left column shows the entry's Tani and the right column its Aciklama,
                    // both encoded.
                    html += "<tr class=\"rowClass1\"><td width=\"20%\" align=\"left\"><div style=\"overflow: -moz-scrollbars-none; overflow-x: hidden; " +
                        "width: 100%;\"><span id=\"form1:tableEx1:0:text49\" class=\"outputText\">"+HttpUtility.HtmlEncode(item.Tani)+"</span></div></td><td width=\"100%\" align=\"left\">" +
                        "<div style=\"overflow: -moz-scrollbars-none; overflow-x: hidden; width: 100%;\">" +
                        "<span id=\"form1:tableEx1:0:text50\" class=\"outputText\">"+HttpUtility.HtmlEncode(item.Aciklama)+"</span></div></td></tr>";
                }

                // Closes the note table and the outer row that holds it.
                html +="</tbody></table></td></tr>";
            }


            // Uses the same pattern as the note table and is likewise skipped when Tanilar is null
            // or empty.
            if (this.Tanilar != null && this.Tanilar.Count > 0)
            {
                html += "<tr><td class=\"label\" colspan=\"7\" width=\"100%\" nowrap=\"\" valign=\"middle\">" +

                "<table id=\"form1:tableEx3\" class=\"dataTableEx\" width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">" +
                "<caption id=\"text38\" style=\"color: blue\" class=\"outputText\"><span id=\"form1:tableEx3:text38\" style=\"color: blue\" class=\"outputText\">" +
                "Tanı Listesi</span>" +
                "</caption>";

                html += "<thead><tr><th align=\"left\" class=\"headerClass\" scope=\"col\" width=\"20%\"><div style=\"overflow: -moz-scrollbars-none; " +
                    "overflow-x: hidden; width: 100%;\"><span id=\"form1:tableEx3:text46\" class=\"outputText\">ICD-10</span></div></th>" +
                    "<th align=\"left\" class=\"headerClass\" scope=\"col\" width=\"100%\"><div style=\"overflow: -moz-scrollbars-none; overflow-x: " +
                    "hidden; width: 100%;\"><span id=\"form1:tableEx3:text52\" class=\"outputText\">Tanı</span></div></th></tr></thead><tbody>";

                // Each row pairs Icd10 with Tani; as with the note rows, its span ids carry a
                // fixed 0.
                foreach (EReceteTani item in this.Tanilar)
                {
                    html += "<tr class=\"rowClass1\"><td width=\"20%\" align=\"left\"><div style=\"overflow: -moz-scrollbars-none; overflow-x: hidden; " +
                        "width: 100%;\"><span id=\"form1:tableEx3:0:text47\" class=\"outputText\">" + HttpUtility.HtmlEncode(item.Icd10) + "</span></div></td><td width=\"100%\" align=\"left\">" +
                        "<div style=\"overflow: -moz-scrollbars-none; overflow-x: hidden; width: 100%;\">" +
                        "<span id=\"form1:tableEx3:0:text54\" class=\"outputText\">" + HttpUtility.HtmlEncode(item.Tani) + "</span></div></td></tr>";
                }

                html +=    "</tbody></table></td></tr>";

            }

            // The closing tags and a horizontal-rule row are added whether or not the optional
            // tables were written.
            html +=    "</tbody></table>" +
    "</td></tr><tr class=\"row1\"><td align=\"left\" colspan=\"8\"><hr></td></tr></tbody></table>";

            return html;
        }
    }
    /// <summary>
    /// One diagnosis entry; GetHtml shows Icd10 in the first column and Tani in the second.
    /// </summary>
    public class EReceteTani
    {
        public string Icd10 { get; set; }
        public string Tani { get; set; }
    }
    /// <summary>
    /// One prescribed medicine; every member is a string, Adet included, so GetHtml prints
    /// quantities exactly as supplied.
    /// </summary>
    public class EReceteYazilanIlac
    {
        public string Barkod { get; set; }
        public string IlacAdi { get; set; }
        public string Adet { get; set; }
        public string Dozaj { get; set; }
        public string Kullanim { get; set; }
        /// <summary>
        /// Null or empty means GetHtml writes no warning row for this medicine.
        /// </summary>
        public string Uyari { get; set; }
        public string TeshisTani { get; set; }
    }
    /// <summary>
    /// One note entry; GetHtml shows Tani in the first column of the note table and Aciklama in the
    /// second.
    /// </summary>
    public class EReceteAciklama
    {
        public string Tani { get; set; }
        public string Aciklama { get; set; }

    }
}
