using RALSAREL.Entegration.Medula;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Medula.Helper.XML;
using System;
using System.IO;
using Xunit;

namespace RALSAREL.Tests.Medula
{
    public class MainParserTests
    {
        [Fact]
        public void APrescriptionPageIsParsedIntoThePrescriptionAndItsDrugs()
        {
            // The page is read from the Data folder copied next to the test assembly.
            string html = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "medula_recete.html"));
            var objects = XmlHelper.GetMedulaObjects();

            var parser = new MainParser(html, RalsarelEnum.LoadType.HTML);
            parser.StartInner(objects["rx_detail"] as catalog, true, false);
            var rx = parser.getRx();

            // A field that is missing gives null, so the assertion fails with a message instead of
            // throwing.
            Func<string, string> value = name => rx.NvList.Find(nv => nv.Name == name)?.Value;
            Assert.Equal("2K7XY4P", value("ReceteNo"));
            Assert.Equal("10000000146", value("ReceteSahibiTC"));
            Assert.Equal("Normal", rx.ReceteTuru);
            // The page holds two drug lines.
            Assert.Equal(2, rx.rp_ilacListesi.Count);
        }
    }
}
