using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetPerakendeGrupResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<PerakendeGrupInfoList> PerakendeGrupList { get; set; }
    }
    
    /// <summary>
    /// The class is marked both [Serializable] and [DataContract]. The data contract takes
    /// precedence for DataContractSerializer, so only members marked [DataMember], such as
    /// AltGruplar, are written by it.
    /// </summary>
    [Serializable, DataContract]
    public class PerakendeGrupInfoList
    {
        [DataMember]
        public List<PerakendeGrupInfoList> AltGruplar { get; set; }
        /// <summary>
        /// This builds a copy whose child list is independent of the source, so changing the copy's
        /// tree does not touch the original.
        /// </summary>
        public PerakendeGrupInfoList Clone()
        {
            // MemberwiseClone is shallow, so after this line back still shares the AltGruplar list
            // with the source.
            PerakendeGrupInfoList back = (PerakendeGrupInfoList)MemberwiseClone();
            // When the source has no child list, the shared null from the shallow copy is kept as
            // it is.
            if (AltGruplar != null)
                back.AltGruplar = AltGruplar.Select(altGrup => altGrup == null ? null : altGrup.Clone()).ToList();
            return back;
        }
    }

}
