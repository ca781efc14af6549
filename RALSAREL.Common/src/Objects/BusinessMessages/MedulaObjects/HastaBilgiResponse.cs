/*
 * Response holding one ralsarel_view_hasta_gecmis_satislar_ozet row, a summary of the patient's
 * past sales, for the requested patient.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    [DataContract()]
    public class HastaBilgiResponse : BaseBusinessResponse
    {
        [DataMember()]
        public ralsarel_view_hasta_gecmis_satislar_ozet HastaGecmisSatislarOzet { get; set; }
    }
}
