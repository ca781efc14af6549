/*
 * A data contract response holding ralsarel_view_medula_kontrol rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DbType = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaKontrolReceteBilgiSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Starts the list empty so code adding rows needs no null check. DataContractSerializer
        /// does not run this constructor.
        /// </summary>
        public MedulaKontrolReceteBilgiSelectResponse()
        {
            MedulaKontrolReceteList = new List<DbType.ralsarel_view_medula_kontrol>();
        }

        [DataMember]
        public List<DbType.ralsarel_view_medula_kontrol> MedulaKontrolReceteList { get; set; }
    }
}
