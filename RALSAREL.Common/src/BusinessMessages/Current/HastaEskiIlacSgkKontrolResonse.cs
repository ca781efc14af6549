/*
 * Response message returning a list of TypeMedulaEskiIlac rows, with no data-contract attributes.
 * Each row pairs y_ prefixed fields (a recete number, an urun name and the selected urun id) with
 * m_ prefixed fields for a hasta id, a recete number, an ilac name and id, and a recete date.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaEskiIlacSgkKontrolResonse : BaseBusinessResponse
    {
        public List<TypeMedulaEskiIlac> IlacList { get; set; }
    }

    public class TypeMedulaEskiIlac
    {
        public string y_recete_no { get; set; }

        public string y_urun_adi { get; set; }

        public int selected_urun_id { get; set; }

        public int m_hasta_id { get; set; }

        public string m_recete_no { get; set; }

        public string m_ilac_adi { get; set; }

        public int m_ilac_id { get; set; }

        public DateTime m_recete_tarihi { get; set; }
    }
}
