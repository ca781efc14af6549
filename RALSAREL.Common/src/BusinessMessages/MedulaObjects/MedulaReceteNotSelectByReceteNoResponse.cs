/*
 * Carries one ralsarel_tbl_medula_recete_notu record back as a business response. ReceteNotu only
 * reads and writes its backing field, and the data contract serializer includes it as a member.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteNotSelectByReceteNoResponse : BaseBusinessResponse
    {
        #region ReceteNotu

        private ralsarel_tbl_medula_recete_notu _receteNotu;

        [DataMember]
        public ralsarel_tbl_medula_recete_notu ReceteNotu
        {
            get { return _receteNotu; }
            set { _receteNotu = value; }
        }

        #endregion
    }
}
