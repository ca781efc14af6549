/*
 * Groups one ralsarel_tbl_sayim_alt_sayim row with a list of UrunSayimBilgiObject entries, both as
 * get/set wrappers over private fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Sayim
{
    [DataContract]
    public class AltSayimBilgi
    {
        private ralsarel_tbl_sayim_alt_sayim _AltSayim;
        private List<UrunSayimBilgiObject> _sayimList;


        [DataMember]
        public ralsarel_tbl_sayim_alt_sayim AltSayim
        {
            get { return _AltSayim; }
            set { _AltSayim = value; }
        }

        /// <summary>
        /// Has no [DataMember], so a DataContract serializer leaves this list out and writes only
        /// AltSayim.
        /// </summary>
        public List<UrunSayimBilgiObject> UrunSayimlar
        {
            get { return _sayimList; }
            set { _sayimList = value; }
        }
    }

}
