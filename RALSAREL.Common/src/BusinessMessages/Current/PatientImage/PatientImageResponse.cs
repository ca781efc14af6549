/*
 * Data contract response returning an array of PatientImageObject items from the Commercial.Cards
 * namespace.
 */
using RALSAREL.Common.Objects.Commercial.Cards;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.PatientImage
{
    [DataContract]
    public class PatientImageResponse : BaseBusinessResponse
    {
        [DataMember]
        public PatientImageObject[] patientImage { get; set; }
    }
}
