/*
 * Grid row for a general QR code report: trade number, serial, batch, miad date and ITS result
 * text, all of them DataMembers.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Product
{
    //
    // HYS-2976
    //

    [DataContract]
    public class GenelKarekodRaporGridObject
    {
        [DataMember] public string global_ticaret_numarasi { get; set; }
        [DataMember] public string seri_numarasi { get; set; }
        [DataMember] public string parti_numarasi { get; set; }
        [DataMember] public DateTime miad { get; set; }
        [DataMember] public string its_sonuc { get; set; }
    }
}
