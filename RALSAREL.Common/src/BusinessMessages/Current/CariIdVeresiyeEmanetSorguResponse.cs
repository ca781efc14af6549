/*
 * Response message returning a list of ralsarel_tbl_cari_hasta rows in EmanetVeresiyeSonucListe.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariIdVeresiyeEmanetSorguResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Starts the list empty so handlers can Add to it without a null check.
        /// DataContractSerializer skips constructors when it deserializes.
        /// </summary>
        public CariIdVeresiyeEmanetSorguResponse()
        {
            EmanetVeresiyeSonucListe = new List<ralsarel_tbl_cari_hasta>();
        }
        [DataMember]
        public List<ralsarel_tbl_cari_hasta> EmanetVeresiyeSonucListe
        {
            get;
            set;
        }
    }
}
