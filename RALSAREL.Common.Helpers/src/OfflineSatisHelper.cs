/*
 * Saves pending sales as XML files in an "Offline" folder and loads them back.
 * OfflineSellingCreate makes an empty timestamped file with only a Satis root. OfflineSellingWrite
 * replaces a file's whole content with one sale's header fields, invoice lines and QR code
 * entries. GetOfflineSellingList parses every XML file in that folder into OfflineSatisObject
 * instances whose FileName points back to the source file. The element names the writer emits are
 * exactly the ones the reader looks up, so both must change together, and errors during writing
 * and during per-file parsing are caught and discarded.
 */
using RALSAREL.Common.Objects.Selling;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace RALSAREL.Common.Helpers
{
    public class OfflineSatisHelper
    {

        /// <summary>
        /// Returns a path in the Offline folder named satis_yyyyMMdd_HHmmss.xml from the current
        /// time. Two calls within the same second get the same name, and the File.Exists check then
        /// leaves the existing file untouched and returns its path again.
        /// </summary>
        public static string OfflineSellingCreate()
        {
            XDocument document = new XDocument();

            // Directory.GetParent of the assembly's directory puts the folder one level up, as a
            // sibling of the directory holding the assembly, not inside it.
            string FilePath = (Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "Offline"));
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }


            string fileName = string.Format("{0}\\satis_{1:yyyyMMdd_HHmmss}.xml", FilePath, DateTime.Now);

            if (!File.Exists(fileName))
            {
                // The placeholder has no child elements, so GetOfflineSellingList fails on it and
                // skips it until OfflineSellingWrite fills it in.
                document.Add(new XElement("Satis"));
                document.Save(fileName);
            }

            return fileName;
        }

        /// <summary>
        /// Rebuilds the whole document from the object and replaces the file named by FileName. Any
        /// exception, including one from a null FaturaKalemler or QrKodList, is swallowed and
        /// leaves the file as it was before the failing step.
        /// </summary>
        public static void OfflineSellingWrite(OfflineSatisObject offlineSatisObject)
        {
            try
            {
                var root = new XDocument();
                var satis = new XElement("Satis");
                satis.Add(new XElement("SatisTuru", offlineSatisObject.SatisTuru));
                satis.Add(new XElement("CariId", offlineSatisObject.CariId));
                satis.Add(new XElement("DoktorId", offlineSatisObject.DoktorId));
                // The timestamp is taken at write time, not copied from the object's
                // SonIslemTarihi, so every rewrite refreshes it.
                satis.Add(new XElement("SonIslemTarihi", DateTime.Now));
                satis.Add(new XElement("IslemYapanIsim", offlineSatisObject.IslemYapanIsim));
                var faturaKalemler = new XElement("FaturaKalemler");
                for (int i = 0; i < offlineSatisObject.FaturaKalemler.Count; i++)
                {
                    var faturaKalem = new XElement("FaturaKalem");
                    faturaKalem.Add(new XElement("UrunId", offlineSatisObject.FaturaKalemler[i].urun_id));
                    faturaKalem.Add(new XElement("Isk", offlineSatisObject.FaturaKalemler[i].satir_iskontosu_oran));
                    faturaKalem.Add(new XElement("Kdv", offlineSatisObject.FaturaKalemler[i].gecerli_kdv_orani));
                    faturaKalem.Add(new XElement("Adet", offlineSatisObject.FaturaKalemler[i].verilen_adet));
                    // Karekod ekle
                    var karekodList = new XElement("KarekodListesi");
                    // Packages are matched to a line only by urun_id, so they are written only under
                    // the first line with that product.
                    foreach (var karekod in offlineSatisObject.QrKodList.Count > 0 && !offlineSatisObject.FaturaKalemler.Take(i).Any(k => k.urun_id == offlineSatisObject.FaturaKalemler[i].urun_id) ? offlineSatisObject.QrKodList.Where(x => x.urun_id == offlineSatisObject.FaturaKalemler[i].urun_id).ToList() : new System.Collections.Generic.List<Objects.DataBaseTypes.ralsarel_tbl_qr_kod>())
                    {
                        var xKarekod = new XElement("Karekod");
                        xKarekod.Add(new XElement("SeriNo", karekod.seri_numarasi));
                        xKarekod.Add(new XElement("PartiNo", karekod.parti_numarasi));
                        xKarekod.Add(new XElement("Barkod", karekod.global_ticaret_numarasi));
                        xKarekod.Add(new XElement("Miad", karekod.miad));
                        xKarekod.Add(new XElement("UrunId", karekod.urun_id));
                        karekodList.Add(xKarekod);
                    }
                    faturaKalem.Add(karekodList);
                    faturaKalemler.Add(faturaKalem);
                }
                satis.Add(faturaKalemler);
                root.Add(satis);
                // The file is deleted just before saving because CreateFile only saves when no file exists;
                // without the delete, a rewrite of an existing sale would be silently skipped.
                DeleteFile(offlineSatisObject.FileName);
                CreateFile(offlineSatisObject.FileName, root);
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Saves only when the path is free, so callers that need to overwrite must delete first,
        /// as OfflineSellingWrite does.
        /// </summary>
        private static void CreateFile(string filePath, XDocument document)
        {
            if (!File.Exists(filePath))
                document.Save(filePath);
        }
        /// <summary>
        /// Null, empty or missing paths are ignored and any IO exception is swallowed. If deletion
        /// fails, the following CreateFile finds the old file and keeps it unchanged.
        /// </summary>
        public static void DeleteFile(string filePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Requires the Offline folder to exist, since Directory.GetFiles runs outside the try.
        /// Each file is parsed in its own try, so a malformed file, or an empty placeholder whose
        /// lookups return no node, is left out of the result rather than stopping the loop.
        /// </summary>
        public static System.Collections.Generic.List<OfflineSatisObject> GetOfflineSellingList()
        {
            string FilePath = (Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "Offline"));
            var offlineSatisXmlPathList = Directory.GetFiles(FilePath, "*.xml");
            var offlineSatisObjectList = new System.Collections.Generic.List<OfflineSatisObject>();
            foreach (var offlineSatisXmlPath in offlineSatisXmlPathList)
            {
                try
                {

                    // The lists start empty and FileName is set to the source path, so passing the
                    // result to OfflineSellingWrite rewrites this same file.
                    var offlineSatisObject = new OfflineSatisObject() { FaturaKalemler = new System.Collections.Generic.List<Objects.DataBaseTypes.ralsarel_tbl_satis_fatura_kalem>(), QrKodList = new System.Collections.Generic.List<Objects.DataBaseTypes.ralsarel_tbl_qr_kod>(), FileName = offlineSatisXmlPath };

                    XmlDocument doc = new XmlDocument();
                    doc.Load(offlineSatisXmlPath);

                    XmlElement satis = doc["Satis"];
                    offlineSatisObject.CariId = Convert.ToInt32(satis.GetElementsByTagName("CariId")[0].InnerText);
                    offlineSatisObject.DoktorId = Convert.ToInt32(satis.GetElementsByTagName("DoktorId")[0].InnerText);
                    // Reads back the value OfflineSellingWrite stored from DateTime.Now when it
                    // last saved the file.
                    offlineSatisObject.SonIslemTarihi = Convert.ToDateTime(satis.GetElementsByTagName("SonIslemTarihi")[0].InnerText);
                    offlineSatisObject.SatisTuru = Convert.ToInt32(satis.GetElementsByTagName("SatisTuru")[0].InnerText);
                    offlineSatisObject.IslemYapanIsim = satis.GetElementsByTagName("IslemYapanIsim")[0].InnerText;
                    XmlNode faturaKalemler = satis.SelectSingleNode("FaturaKalemler");
                    for (int i = 0; i < faturaKalemler.ChildNodes.Count; i++)
                    {
                        var faturaKalem = new Objects.DataBaseTypes.ralsarel_tbl_satis_fatura_kalem();
                        var qrKod = new System.Collections.Generic.List<Objects.DataBaseTypes.ralsarel_tbl_qr_kod>();

                        XmlNode faturaKalemItem = faturaKalemler.ChildNodes[i];
                        faturaKalem.urun_id = Convert.ToInt32(faturaKalemItem["UrunId"].InnerText);
                        faturaKalem.satir_iskontosu_oran = ConvertHelper.StrToDecimal(faturaKalemItem["Isk"].InnerText);
                        faturaKalem.gecerli_kdv_orani = ConvertHelper.StrToDecimal(faturaKalemItem["Kdv"].InnerText);
                        faturaKalem.verilen_adet = Convert.ToInt32(faturaKalemItem["Adet"].InnerText);
                        // Only one quantity is stored per line, so both verilen_adet and
                        // yazilan_adet receive the Adet value.
                        faturaKalem.yazilan_adet = Convert.ToInt32(faturaKalemItem["Adet"].InnerText);


                        XmlNode karekodListesi = faturaKalemItem.SelectSingleNode("KarekodListesi");
                        for (int z = 0; z < karekodListesi.ChildNodes.Count; z++)
                        {
                            var ralsarelKarekod = new Objects.DataBaseTypes.ralsarel_tbl_qr_kod();
                            XmlNode karekodItem = karekodListesi.ChildNodes[z];
                            ralsarelKarekod.seri_numarasi = karekodItem["SeriNo"].InnerText;
                            ralsarelKarekod.parti_numarasi = karekodItem["PartiNo"].InnerText;
                            ralsarelKarekod.global_ticaret_numarasi = karekodItem["Barkod"].InnerText;
                            ralsarelKarekod.miad = Convert.ToDateTime(karekodItem["Miad"].InnerText);
                            ralsarelKarekod.urun_id = Convert.ToInt32(karekodItem["UrunId"].InnerText);
                            qrKod.Add(ralsarelKarekod);
                        }

                        offlineSatisObject.FaturaKalemler.Add(faturaKalem);
                        // QR codes of all lines are flattened into one list per sale. This is the
                        // shape the writer expects, where they are matched back to lines by
                        // urun_id.
                        offlineSatisObject.QrKodList.AddRange(qrKod);
                    }


                    offlineSatisObjectList.Add(offlineSatisObject);
                }
                catch (Exception ex)
                {

                }
            }
            return offlineSatisObjectList;
        }

    }

}
