using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Dictionary
{
    /// <summary>
    /// TurkcellStaticDataItem isimli  Request class'ımız.
    /// </summary>
    public class TurkcellStaticDataItem
    {
        /// <summary>
        ///TurkcellStaticDataItem - Id isimli nesnemizin public get set özelliği...
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - Category isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - Label isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - TaxCode isimli nesnemizin public get set özelliği...
        /// </summary>
        public string TaxCode { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - Code isimli nesnemizin public get set özelliği...
        /// </summary>
        public int? Code { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - TaxType isimli nesnemizin public get set özelliği...
        /// </summary>
        public int? TaxType { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - Name isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - Val isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Val { get; set; }

        /// <summary>
        ///TurkcellStaticDataItem - EInvoiceStatusEnumValue isimli nesnemizin public get set özelliği...
        /// </summary>
        public int EInvoiceStatusEnumValue { get; set; }
    }
}
