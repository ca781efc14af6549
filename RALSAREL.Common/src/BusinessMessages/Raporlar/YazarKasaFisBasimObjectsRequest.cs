/*
 * Defines two requests: one with a required date range and one with a list of satis_fatura_id
 * values. Neither class has a DataContract attribute, although their properties carry DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
        public class YazarKasaFisBasimObjectsRequest : BaseBusinessRequest
        {
                [DataMember]
                public DateTime _yazar_kasa_recete_tarih_baslangis { get; set; }

                [DataMember]
                public DateTime _yazar_kasa_recete_tarih_bitis { get; set; }
        }

	public class YazarKasaFisBasimCikarmaObjectsRequest : BaseBusinessRequest
	{
		[DataMember]
		public List<int> satis_fatura_id { get; set; }
	}

}
