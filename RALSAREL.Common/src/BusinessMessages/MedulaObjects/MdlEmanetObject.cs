/*
 * Carries QrCode, Tarih, IlacAdi, Fiyat and Not, plus the optional FiyatNot and HastaId, as a data
 * contract; MedulaTCKNSorguResponse holds lists of it. The four constructors differ only in which
 * optional members they fill, and anything a constructor does not take keeps its default, so
 * FiyatNot is null and HastaId is 0. DataContractSerializer does not run constructors, so
 * deserialized instances get their values from the payload alone.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlEmanetObject
    {
        public MdlEmanetObject(string QrCode, DateTime Tarih, string IlacAdi, decimal Fiyat, string Not)
        {
            this.QrCode = QrCode;
            this.Tarih = Tarih;
            this.IlacAdi = IlacAdi;
            this.Fiyat = Fiyat;
            this.Not = Not;
        }
        /// <summary>
        /// Same as the five-argument form but also sets HastaId; FiyatNot stays null.
        /// </summary>
        public MdlEmanetObject(string QrCode, DateTime Tarih, string IlacAdi, decimal Fiyat, string Not, int HastaId)
        {
            this.QrCode = QrCode;
            this.Tarih = Tarih;
            this.IlacAdi = IlacAdi;
            this.Fiyat = Fiyat;
            this.Not = Not;
            this.HastaId = HastaId;
        }
        /// <summary>
        /// A string sixth argument binds here; an int sixth argument binds to the overload above.
        /// </summary>
        public MdlEmanetObject(string QrCode, DateTime Tarih, string IlacAdi, decimal Fiyat, string Not, string FiyatNot)
        {
            this.QrCode = QrCode;
            this.Tarih = Tarih;
            this.IlacAdi = IlacAdi;
            this.Fiyat = Fiyat;
            this.Not = Not;
            this.FiyatNot = FiyatNot;
        }
        public MdlEmanetObject(string QrCode, DateTime Tarih, string IlacAdi, decimal Fiyat, string Not, string FiyatNot, int HastaId)
        {
            this.QrCode = QrCode;
            this.Tarih = Tarih;
            this.IlacAdi = IlacAdi;
            this.Fiyat = Fiyat;
            this.Not = Not;
            this.FiyatNot = FiyatNot;
            this.HastaId = HastaId;
        }

        [DataMember]
        public string QrCode { get; set; }

        [DataMember]
        public DateTime Tarih { get; set; }

        [DataMember]
        public string IlacAdi { get; set; }

        [DataMember]
        public decimal Fiyat { get; set; }

        [DataMember]
        public string Not { get; set; }

        [DataMember]
        public string FiyatNot { get; set; }

        [DataMember]
        public int HastaId { get; set; }
    }
}
