/*
 * Carries a printable list of patient consent rows; each row can swap its blank fields for a
 * dotted placeholder before it is printed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class HastaSMSOnayPrintObject
    {
        [DataMember]
        public List<HastaSMSOnayPrintListItem> smsOnayList;
    }

    public class HastaSMSOnayPrintListItem
    {
        [DataMember]
        public string hastaAdi { get; set; }

        [DataMember]
        public string hastaTC { get; set; }

        [DataMember]
        public string hastaTel { get; set; }

        [DataMember]
        public string hastaEmail { get; set; }

        /// <summary>
        /// Checks the four fields independently and replaces any that is null, empty or whitespace
        /// with the row of dots, in place. For example, hastaTel "  " becomes the dots while a
        /// filled hastaAdi is kept. A second call changes nothing.
        /// </summary>
        public void AlanKontrol()
        {
            string veri = "....................................................";

            if (string.IsNullOrWhiteSpace(this.hastaAdi)) { this.hastaAdi = veri; }
            if (string.IsNullOrWhiteSpace(this.hastaTC)) { this.hastaTC = veri; }
            if (string.IsNullOrWhiteSpace(this.hastaTel)) { this.hastaTel = veri; }
            if (string.IsNullOrWhiteSpace(this.hastaEmail)) { this.hastaEmail = veri; }
        }
    }
}
