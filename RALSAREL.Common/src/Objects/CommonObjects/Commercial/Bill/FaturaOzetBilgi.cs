/*
 * Data contract with six decimal invoice totals plus the ToplamText string. Every property carries
 * DataMember, so all seven are written when the object is serialized.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Commercial.Bill
{
    //
    // HYS-2615
    //

    [DataContract]
    public class FaturaOzetBilgi
    {
        [DataMember] public decimal Depo { get; set; }

        [DataMember] public decimal ToplamNet { get; set; }

        [DataMember] public decimal ToplamIsk { get; set; }

        [DataMember] public decimal ToplamPsf { get; set; }

        [DataMember] public decimal ToplamKdv { get; set; }

        [DataMember] public decimal ToplamBrut { get; set; }

        [DataMember] public string ToplamText { get; set; }
    }
}
