/*
 * Identifies a receipt operation by its FisIslemTipi and one or more operation ids, and gives it
 * value equality through a text key built from both. ReceteInfo and InvoiceCustomerInfo alongside
 * it are plain data holders with no logic.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Yazarkasa
{



    public class FisIslemBilgi
    {
        
        public List<int> IslemId;
        public FisIslemTipi IslemTipi;

        /// <summary>
        /// Leaves IslemId null and IslemTipi at its default value. Both are public fields that
        /// callers can assign directly.
        /// </summary>
        public FisIslemBilgi()
        {
        }

        public FisIslemBilgi(List<int> islemIdList, FisIslemTipi islemTipi)
        {
            IslemId = islemIdList;
            IslemTipi = islemTipi;
        }

        public FisIslemBilgi(int islemId, FisIslemTipi islemTipi)
        {
            IslemId = new List<int> { islemId };
            IslemTipi = islemTipi;
        }

        /// <summary>
        /// Builds "type|ids" from the enum's number and the comma-joined ids, so type 1 with ids
        /// [12, 7] gives "1|12,7". Id order matters, and [7, 12] yields a different key.
        /// </summary>
        public string UniqueKey()
        {
            return ((int)IslemTipi).ToString() + "|" + string.Join<int>(",", IslemId?.ToArray());
        }

        /// <summary>
        /// Equals and GetHashCode both rest on UniqueKey. Changing IslemId or IslemTipi while the
        /// object sits in a hash set or dictionary leaves it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.UniqueKey().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            FisIslemBilgi toCompare = obj as FisIslemBilgi;
            return toCompare != null && this.GetHashCode() == toCompare.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("IslemTipi:{0}, IslemId:{1}", this.IslemTipi, this.IslemIdStr());
        }

        /// <summary>
        /// Returns the comma-joined ids typed as object, which ToString uses, giving for example
        /// "IslemTipi:Satis, IslemId:12,7".
        /// </summary>
        public object IslemIdStr()
        {
            return string.Join<int>(",", this.IslemId?.ToArray());
        }
    }

    public class ReceteInfo
    {
        public string ReceteNo { get; set; }
        public string eReceteNo { get; set; }
        public DateTime receteTarihi { get; set; }
    }


    public class InvoiceCustomerInfo
    {
        public int id { get; set; }
        public string VknTckn { get; set; }                
        public string MersisNo { get; set; }
        public string TicaretSicilNo { get; set; }        
        public string Title { get; set; }        
        public string Name { get; set; }        
        public string Surname { get; set; }        
        public string TaxAdministration { get; set; }        
        public string Country { get; set; }        
        public string  City { get; set; }
        public string CitySubdivisionName { get; set; }        
        public string  Region { get; set; }        
        public string StreetName { get; set; }        
        public string PostalZone { get; set; }        
        public string BuildingName { get; set; }        
        public string BuildingNumber { get; set; }
        public string Room { get; set; }
        public string Telephone { get; set; }
        public string Telefax { get; set; }
        public string ElectronicMail { get; set; }
        public string WebSiteURI { get; set; }
        public int tipi { get; set; }
    }

}
