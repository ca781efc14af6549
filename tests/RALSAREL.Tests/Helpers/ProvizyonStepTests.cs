/*
 * Checks that ProvizyonStep's IcmalListe and HastaIlacBilgisi are different values, and that
 * DataContractSerializer writes HastaIlacBilgisi under its own name so the patient drug info step
 * is not read as the summary list.
 */
using RALSAREL.Common.Objects.Enums;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace RALSAREL.Tests.Helpers
{
    public class ProvizyonStepTests
    {
        [Fact]
        public void ThePatientDrugInfoStepIsNotTakenForTheSummaryList()
        {
            Assert.NotEqual(ProvizyonStep.IcmalListe, ProvizyonStep.HastaIlacBilgisi);
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(ProvizyonStep)).WriteObject(stream, ProvizyonStep.HastaIlacBilgisi);
                Assert.Contains(">HastaIlacBilgisi<", Encoding.UTF8.GetString(stream.ToArray()));
            }
        }
    }
}
