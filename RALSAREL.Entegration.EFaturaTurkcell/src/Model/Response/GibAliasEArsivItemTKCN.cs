using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using System;
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    // https://tkefatura.turkcell.com.tr/eInvoice/swagger/index.html#operations-Invoice-s_invoice_definition_alias_eArchive_items

    /// <summary>
    /// GibAliasEArsivItemTKCN isimli  Response class'ımız.
    /// </summary>
    public class GibAliasEArsivItemTKCN : TurkcellBaseResponse
    {
        /// <summary>
        /// GibAliasEArsivItemTKCN - Definition isimli nesnemizin public get set özelliği...
        /// </summary>
        public Definition Definition { get; set; }

        /// <summary>
        /// GibAliasEArsivItemTKCN - ReceiverboxAliases isimli nesnemizin public get set özelliği...
        /// </summary>
        public List<ReceiverboxAlias> ReceiverboxAliases { get; set; }

        /// <summary>
        /// GibAliasEArsivItemTKCN - SenderboxAliases isimli nesnemizin public get set özelliği...
        /// </summary>
        public List<object> SenderboxAliases { get; set; }
    }

    /// <summary>
    /// Definition isimli  Response class'ımız.
    /// </summary>
    public class Definition
    {
        /// <summary>
        /// Definition - Id isimli nesnemizin public get set özelliği...
        /// </summary>
        public int Id { get; set; }
            
        /// <summary>
        /// Definition - Identifier isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Definition - Title isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Definition - GibUserType isimli nesnemizin public get set özelliği...
        /// </summary>
        public int GibUserType { get; set; }

        /// <summary>
        /// Definition - CreatedDate isimli nesnemizin public get set özelliği...
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Definition - GibUserTypeEnum isimli nesnemizin public get set özelliği...
        /// </summary>
        public int GibUserTypeEnum { get; set; }
    }
}
