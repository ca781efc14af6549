/*
 * Shapes the invoice lists returned by TurkcellRestService. EFaturaItem holds the fields shared by
 * every invoice row, and three item types extend it for outgoing, incoming and e-archive rows.
 * Each of the three list wrappers adds a typed items list on top of GetEFaturaListMain.
 * GidenEFaturaGetList and TaslakEFaturaGetList both return the outgoing wrapper,
 * GelenEFaturaGetList returns the incoming one and eArsivGetList returns the e-archive one.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// These are the common row fields. The DateTime, numeric and bool properties are value types,
    /// so they read as their defaults (DateTime.MinValue, 0, false) when they are never assigned.
    /// </summary>
    public class EFaturaItem : TurkcellBaseResponse
    {
        public string id { get; set; }
        public string customerId { get; set; }
        public string envelopeId { get; set; }
        public string invoiceNumber { get; set; }
        public DateTime executionDate { get; set; }
        public int status { get; set; }
        public int type { get; set; }
        public int tipType { get; set; }
        public string targetTitle { get; set; }
        public string targetVknTckn { get; set; }
        public string targetAlias { get; set; }
        public bool isArchived { get; set; }
        public decimal totalAmount { get; set; }
        public decimal payableAmount { get; set; }
        public string currency { get; set; }
        public DateTime createdDate { get; set; }
        public string digestValue { get; set; }
        /// <summary>
        /// GetGidenEFaturaListItem and GetEArsivListItem each declare their own earsivInvoice,
        /// which hides this one. Code that holds such an item as an EFaturaItem reads this
        /// property, which is a separate value from the derived one.
        /// </summary>
        public EFaturaInvoice earsivInvoice { get; set; }

    }

    public class GetGidenEFaturaListMain : GetEFaturaListMain
    {
        public List<GetGidenEFaturaListItem> items { get; set; }
    }
    public class GetGelenEFaturaListMain : GetEFaturaListMain
    {
        public List<GetGelenEFaturaListItem> items { get; set; }

    }
    public class GetEarsivListMain : GetEFaturaListMain
    {
        public List<GetEArsivListItem> items { get; set; }
    }
    public class GetGidenEFaturaListItem : EFaturaItem
    {
        public decimal taxTotal { get; set; }
        public DateTime sentDate { get; set; }
        public string localReferenceId { get; set; }
        public string message { get; set; }
        public int appType { get; set; }
        public int createdBy { get; set; }
        public string createdByName { get; set; }
        public DateTime updatedDate { get; set; }
        public int updatedBy { get; set; }
        public string updatedByName { get; set; }
        public EFaturaInvoice earsivInvoice { get; set; }


    }
    public class GetEArsivListItem : EFaturaItem
    {
        public decimal taxTotal { get; set; }
        public DateTime sentDate { get; set; }
        public int appType { get; set; }
        public string prefix { get; set; }
        public int createdBy { get; set; }
        public string createdByName { get; set; }
        /// <summary>
        /// Hides EFaturaItem.createdDate in the same way, so the value seen depends on the static
        /// type used to read it.
        /// </summary>
        public DateTime createdDate { get; set; }
        public DateTime updatedDate { get; set; }
        public int updatedBy { get; set; }
        public int hobimStatus { get; set; }
        public EFaturaInvoice earsivInvoice { get; set; }
    }
    public class GetGelenEFaturaListItem : EFaturaItem
    {
        public bool isAgentNew { get; set; }
        public bool isNew { get; set; }
        public bool isRead { get; set; }
        public bool isVerified { get; set; }
        /// <summary>
        /// Incoming rows carry the envelope status as well as the row's own status.
        /// </summary>
        public EFaturaEnvelope envelope { get; set; }
    }

    public class EFaturaInvoice : TurkcellBaseResponse
    {
        public bool isInternetSale { get; set; }
        public int eMailStatus { get; set; }
        public bool sendEmail { get; set; }
        public int sendType { get; set; }

    }

    public class EFaturaEnvelope
    {
        public int status { get; set; }
    }

}
