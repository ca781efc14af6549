/*
 * Defines a response carrying a recete_etkilesmeler_sonuc, and MedulaReceteEtkilesmeler, a set of
 * ten independent bool flags.
 */
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler
{
    [DataContract]
    public class ReceteEtkilesmelerRaporResponse : BaseBusinessResponse
    {        
        /// <summary>
        /// No DataMember here, so a DataContractSerializer leaves result out.
        /// </summary>
        public recete_etkilesmeler_sonuc result { get; set; }
    }

    /// <summary>
    /// Marked DataContract, yet none of its flags is a DataMember, so a DataContractSerializer
    /// writes none of them; each flag defaults to false.
    /// </summary>
    [DataContract]
    public class MedulaReceteEtkilesmeler
    {
        public bool etkilesimVar { get; set; }

        public bool endikasyonVar { get; set; }

        public bool dopingVar { get; set; }

        public bool kontrEndikasyonVar { get; set; }

        public bool onemliUyariVar { get; set; }

        public bool bobrekVar { get; set; }

        public bool diyalizVar { get; set; }

        public bool karacigerVar { get; set; }

        public bool emzirmeVar { get; set; }

        public bool gebelikVar { get; set; }
    }
}
