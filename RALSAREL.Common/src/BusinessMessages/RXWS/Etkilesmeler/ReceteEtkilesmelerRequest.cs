/*
 * Request contract holding a list of integer ids plus ten independent boolean flags, each
 * serialized under its own property name.
 */
namespace RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    [DataContract]
    public class ReceteEtkilesmelerRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Null when the sender leaves it out; entries keep the order and any duplicates they were
        /// sent with.
        /// </summary>
        [DataMember]
        public List<int> UrunList { get; set; }

        /// <summary>
        /// Each flag defaults to false, so a flag that is left out reads the same as one sent as
        /// false.
        /// </summary>
        [DataMember]
        public bool bobrek { get; set; }

        [DataMember]
        public bool diyaliz { get; set; }

        [DataMember]
        public bool emzirme { get; set; }

        [DataMember]
        public bool gebelik { get; set; }

        [DataMember]
        public bool karaciger { get; set; }

        [DataMember]
        public bool alkol { get; set; }

        [DataMember]
        public bool greyfurt { get; set; }

        [DataMember]
        public bool kafein { get; set; }

        [DataMember]
        public bool tutun { get; set; }

        [DataMember]
        public bool digerbesinler { get; set; }
    }
}
