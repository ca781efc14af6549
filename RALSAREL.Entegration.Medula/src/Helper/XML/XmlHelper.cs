using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using HtmlAgilityPack;
using RALSAREL.Common.Constants.MedulaConstants;
using RALSAREL.Entegration.Medula.Helper.Model;

namespace RALSAREL.Entegration.Medula.Helper.XML
{
    public static class XmlHelper
    {
        private static medula _catalogFile;

        /// <summary>
        /// The catalog file beside the program (MedulaUrls.mXmlPath), read once.
        /// </summary>
        private static medula CatalogFile
        {
            get
            {
                if (_catalogFile == null)
                {
                    var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MedulaUrls.mXmlPath);
                    using (var stream = File.OpenRead(path))
                    {
                        _catalogFile = (medula)new XmlSerializer(typeof(medula)).Deserialize(stream);
                    }
                }
                return _catalogFile;
            }
        }

        /// <summary>
        /// Every catalog, page, target, targetpack and targetcounter of the catalog file by name.
        /// </summary>
        public static Dictionary<string, object> GetMedulaObjects()
        {
            var objects = new Dictionary<string, object>();
            foreach (var item in CatalogFile.items ?? new object[0])
            {
                var name = (string)item.GetType().GetField("name").GetValue(item);
                objects[name] = item;
            }
            return objects;
        }

        public static faturaturleri getFaturaTurleri()
        {
            return CatalogFile.faturaturleri ?? new faturaturleri();
        }

        /// <summary>
        /// The page rewritten as well-formed XHTML, so that unclosed tags don't hide what follows.
        /// </summary>
        public static string getXml(string html)
        {
            var doc = new HtmlDocument { OptionOutputAsXml = true, OptionOutputOriginalCase = true };
            doc.LoadHtml(html ?? "");
            using (var writer = new StringWriter())
            {
                doc.Save(writer);
                return writer.ToString();
            }
        }
    }
}
