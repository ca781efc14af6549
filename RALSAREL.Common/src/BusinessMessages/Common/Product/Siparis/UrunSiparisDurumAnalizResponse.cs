/*
 * Response returning a typ_sepet_urun_bilgi array in ResultList, a public field rather than a
 * property; DataMember still serializes fields.
 */
#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class UrunSiparisDurumAnalizResponse : BaseBusinessResponse
    {
        #region  Public Properties

        [DataMember]
        public typ_sepet_urun_bilgi[] ResultList;

        #endregion

    }
}
