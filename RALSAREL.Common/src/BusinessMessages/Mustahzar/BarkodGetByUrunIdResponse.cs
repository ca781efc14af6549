/*
 * Response message returning product barcodes as a string array; Barkodlar stays null unless the
 * sender fills it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class BarkodGetByUrunIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public string[] Barkodlar { get; set; }
    }
}
