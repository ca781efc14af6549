/*
 * Response bundling three members for one Sayim: the ralsarel_tbl_sayim_ana_sayim row, its
 * UrunBilgi list, and a SayilmayanUrunler list of ralsarel_view_mustahzar_static_data rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGetirObjectsResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Each of the three members stays null on the wire if the handler leaves it unset, so
        /// callers check each one separately.
        /// </summary>
        [DataMember]
        public ralsarel_tbl_sayim_ana_sayim AnaSayimBilgi { get; set; }

        [DataMember]
        public List<UrunBilgi> UrunBilgiler { get; set; }
        
        /// <summary>
        /// This property has [DataMember], so it is serialized by DataContractSerializer.
        /// </summary>
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> SayilmayanUrunler { get; set; }

    }
}
