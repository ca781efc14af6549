/*
 * Request parameters for a takas transfer: pharmacy rows, an int takas type, a date range and one
 * product id. All are serialized under their underscored property names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TakasModul.TakasModul.Common.Objects;

namespace RALSAREL.Common.Objects.CommonObjects.Takas
{
    [DataContract]
    public class TakasAktarRequestObject
    {
        [DataMember]
        public List<TakasTableEczaneBilgi> _eczaneBilgi { get; set; }

        [DataMember]
        public int _takasTipi { get; set; }

        [DataMember]
        public DateTime _baslangicTarihi { get; set; }

        [DataMember]
        public DateTime _bitistarihi { get; set; }

        [DataMember]
        public int _urunid { get; set; }
    }
}
