/*
 * Data contract wrapper around a list of ralsarel_view_dozaj_takip rows; unlike its neighbours it
 * derives from no base message class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
	[DataContract]
  public  class IlaciBitenHastalarReportObject
    {
        [DataMember]
        public List<ralsarel_view_dozaj_takip> Result { get; set; }
    }
}
