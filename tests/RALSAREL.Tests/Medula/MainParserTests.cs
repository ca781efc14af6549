/*
 * Parses a saved Medula prescription page through MainParser and checks the fields and drug count
 * it reads. A second test hooks a MemoryAppender into the shared log4net repository and expects
 * ParseHelper to log an error with an exception. The test restores the repository afterwards.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Entegration.Medula;
using RALSAREL.Entegration.Medula.Helper;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Medula.Helper.XML;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace RALSAREL.Tests.Medula
{
    /// <summary>
    /// xUnit runs tests in the same collection one at a time, and this class changes the global
    /// log4net repository.
    /// </summary>
    [Collection("log4net")]
    public class MainParserTests
    {
        [Fact]
        public void APrescriptionPageIsParsedIntoThePrescriptionAndItsDrugs()
        {
            string html = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "medula_recete.html"));
            var objects = XmlHelper.GetMedulaObjects();

            var parser = new MainParser(html, RalsarelEnum.LoadType.HTML);
            parser.StartInner(objects["rx_detail"] as catalog, true, false);
            var rx = parser.getRx();

            // Gives null when no entry of that name exists, because of the ?. operator.
            Func<string, string> value = name => rx.NvList.Find(nv => nv.Name == name)?.Value;
            Assert.Equal("2K7XY4P", value("ReceteNo"));
            Assert.Equal("10000000146", value("ReceteSahibiTC"));
            Assert.Equal("Normal", rx.ReceteTuru);
            Assert.Equal(2, rx.rp_ilacListesi.Count);
        }

        [Fact]
        public void AReportDetailThatCannotBeAttachedIsLogged()
        {
            // log4net drops events from a repository that is not marked configured. The flag is
            // saved here and set to true so the appender can capture events. The finally block
            // restores the flag and the appender list.
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            var configured = hierarchy.Configured;
            var logger = (Logger)hierarchy.GetLogger("ParseHelper");
            var memory = new MemoryAppender();
            logger.AddAppender(memory);
            hierarchy.Configured = true;
            try
            {
                // Report 123 is not in the patient's report list, so no row takes its detail.
                ParseHelper.ParseRaporDetay("<html><body><span id=\"f:r1\">123</span></body></html>", new rx { HastaRaporListesi = new List<MdlHastaRapor>() }, -99);
                Assert.Contains(memory.GetEvents(), e => e.Level == Level.Error && e.ExceptionObject != null);
            }
            finally
            {
                logger.RemoveAppender(memory);
                hierarchy.Configured = configured;
            }
        }
    }
}
