/*
 * Holds a drug's name and barcode, set directly or from a NameValue list, plus a VerilenAdet text
 * that no constructor fills.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlIlacBilgi
    {
        public MdlIlacBilgi()
        {

        }
        /// <summary>
        /// Takes each name up to its first '|' and matches only the exact lowercase keys "barkod"
        /// and "adi". Other keys are skipped, and a repeated key overwrites the earlier value.
        /// </summary>
        public MdlIlacBilgi(List<NameValue> values)
        {
            for (int i = 0; i < values.Count; i++)
            {
                string key = values[i].Name.Split(new char[] { '|' })[0];
                string value = values[i].Value;
                if (key == "barkod")
                {
                    this.Barkod = value;
                }
                else if (key == "adi")
                {
                    this.IlacAdi = value;
                }
            }
        }
        public MdlIlacBilgi(string IlacAdi, string Barkod)
        {
            this.IlacAdi = IlacAdi;
            this.Barkod = Barkod;
        }

        [DataMember]
        public string IlacAdi { get; set; }
        [DataMember]
        public string Barkod { get; set; }
        [DataMember]
        public string VerilenAdet { get; set; }
    }
}
