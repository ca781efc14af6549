/*
 * Holds a customer's identity, tax and address fields for an e-invoice, with one factory that
 * fills a subset of them from positional arguments. The single free-text address goes into
 * StreetName. MersisNo, BuildingName, BuildingNumber, PostalZone and Region are always set to null
 * by the factory, and TicaretSicilNo, Room and WebSiteURI are never assigned, so they keep their
 * null default.
 */
using RALSAREL.Common.Objects.Logs;
using System.Reflection;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceCustomerInfo
    {
        /// <summary>
        /// One logger shared by all instances; its type comes from reflection on the class that
        /// declares this static initializer.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public string VknTckn { get; set; }
        public string MersisNo { get; set; }
        public string TicaretSicilNo { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string TaxAdministration { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string CitySubdivisionName { get; set; }
        public string Region { get; set; }
        public string StreetName { get; set; }
        public string PostalZone { get; set; }
        public string BuildingName { get; set; }
        public string BuildingNumber { get; set; }
        public string Room { get; set; }
        public string Telephone { get; set; }//optional
        public string Telefax { get; set; }  //optional 
        public string ElectronicMail { get; set; }//optional
        public string WebSiteURI { get; set; } //optional

        /// <summary>
        /// Only vknTckn, title, taxAdministration, country, citySubdivisionName and city are
        /// positional. The contact, address and name parameters default to null. Every value is
        /// copied as given with no validation, so an empty or null string passes through unchanged.
        /// </summary>
        public static EInvoiceCustomerInfo CreateCustomerInfo(string vknTckn, string title, string taxAdministration, string country, string citySubdivisionName, string city, string telephone = null, string telefax = null, string electronicMail = null, string address = null, string name = null, string surname = null)
        {
            log.Debug("[CreateCustomerInfo] - E-Fatura için müşteri bilgileri oluşturuldu.");
            return new EInvoiceCustomerInfo
            {
                VknTckn = vknTckn,
                Name = name,
                Surname = surname,
                MersisNo = null,
                BuildingName = null,
                BuildingNumber = null,
                PostalZone = null,
                StreetName = address,
                Title = title,
                TaxAdministration = taxAdministration,
                Country = country,
                Region = null,
                CitySubdivisionName = citySubdivisionName,
                City = city,
                Telephone = telephone,
                Telefax = telefax,
                ElectronicMail = electronicMail
            };
        }
    }
}
