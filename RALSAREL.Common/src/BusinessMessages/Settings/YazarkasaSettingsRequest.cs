/*
 * Request carrying a single int, YazarkasaTip, which defaults to 0 if unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class YazarkasaSettingsRequest : BaseBusinessRequest
    {
        [DataMember]
        public int YazarkasaTip { get; set; }
    }
}
