/*
 * Wraps an invoice status enum value with its display text, a status code and a resolved
 * description, and groups statuses into success, processing, error and no-response. The
 * constructor takes StatusMessage from the enum's Description attribute and StatusDescription from
 * GibStatusCodes. It uses the caller's text only when the code has no table message. The extension
 * methods read the Description, BackgroundColor and ForeColor attributes from enum fields by
 * reflection, falling back to the enum name, transparent and black. IsFixedStatus and IsUpdatable
 * mark which statuses may still change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using RALSAREL.Entegration.EFaturaEntegrasyon.Constant;


namespace RALSAREL.Entegration.EFaturaEntegrasyon.Models
{
    public class EInvoiceStatus
    {

        public EInvoiceStatusEnum Status { get; }
        public string StatusMessage { get; }
        public string StatusDescription { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// Private, so instances come only through GenerateInvoiceStatus.
        /// </summary>
        private EInvoiceStatus(EInvoiceStatusEnum status, string statusCode, string statusDesc)
        {
            Status = status;
            StatusMessage = status.GetDescription();
            StatusCode = statusCode;
            // Blank codes, including the default empty argument, become NoResponseCode, so
            // StatusCode is never blank after construction and GetMessage never receives null.
            if (String.IsNullOrWhiteSpace(StatusCode))
            {
                StatusCode = GibStatusCodes.NoResponseCode;
            }
            StatusDescription = GibStatusCodes.GetMessage(StatusCode);
            // Example: code "1300" keeps its table text even if statusDesc is given. An empty code
            // becomes "-999", which maps to DefaultMessage, and a non-blank statusDesc then
            // replaces it. Unknown "42" with statusDesc "x" also ends as "x".
            if (StatusDescription.Equals(GibStatusCodes.DefaultMessage) && !string.IsNullOrWhiteSpace(statusDesc))
            {
                StatusDescription = statusDesc;
            }
        }

        public static EInvoiceStatus GenerateInvoiceStatus(EInvoiceStatusEnum status, string statusCode = "", string statusDesc = "") => new EInvoiceStatus(status, statusCode, statusDesc);

        /// <summary>
        /// The four Is* groups share no status. Others such as Taslak and GonderimIptali belong to
        /// none, so all four can be false together.
        /// </summary>
        public bool IsSuccess => this.Status.Equals(EInvoiceStatusEnum.Gonderildi) || this.Status.Equals(EInvoiceStatusEnum.Imzalandi) || this.Status.Equals(EInvoiceStatusEnum.Alindi);

        public bool IsProcessing => this.Status.Equals(EInvoiceStatusEnum.Isleniyor) || this.Status.Equals(EInvoiceStatusEnum.KabulIletiliyor) || this.Status.Equals(EInvoiceStatusEnum.RetIletiliyor) || this.Status.Equals(EInvoiceStatusEnum.SistemYanitiIletiliyor);

        public bool IsNoResponse => this.Status.Equals(EInvoiceStatusEnum.NoResponse);

        public bool IsError => this.Status.Equals(EInvoiceStatusEnum.GonderimHata) || this.Status.Equals(EInvoiceStatusEnum.Gonderilemedi);

        public bool IsFixedStatus => Status.IsFixedStatus();
    }

    public static class EInvoiceStatusExtensions
    {
        /// <summary>
        /// Works only for values equal to a declared member, since GetField looks up the member
        /// named by ToString(). Without a Description attribute the member name itself is returned.
        /// </summary>
        public static string GetDescription(this EInvoiceStatusEnum eInvoiceStatus) => ((DescriptionAttribute[])eInvoiceStatus.GetType().GetField(eInvoiceStatus.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)).Length == 0 ? eInvoiceStatus.ToString() : ((DescriptionAttribute[])eInvoiceStatus.GetType().GetField(eInvoiceStatus.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false))[0].Description;

        /// <summary>
        /// Without the attribute the result is Color.Transparent. The attribute array is fetched
        /// once for the length test and again to read the first entry.
        /// </summary>
        public static Color GetBackgroundColor(this EInvoiceStatusEnum eInvoiceStatus) => ((BackgroundColorAttribute[])eInvoiceStatus.GetType().GetField(eInvoiceStatus.ToString()).GetCustomAttributes(typeof(BackgroundColorAttribute), false)).Length == 0 ? Color.Transparent : ((BackgroundColorAttribute[])eInvoiceStatus.GetType().GetField(eInvoiceStatus.ToString()).GetCustomAttributes(typeof(BackgroundColorAttribute), false))[0].Color;

        public static Color GetForeColor(this EInvoiceStatusEnum eInvoiceStatus) => ((ForeColorAttribute[])eInvoiceStatus.GetType().GetField(eInvoiceStatus.ToString()).GetCustomAttributes(typeof(ForeColorAttribute), false)).Length == 0 ? Color.Black : ((ForeColorAttribute[])eInvoiceStatus.GetType().GetField(eInvoiceStatus.ToString()).GetCustomAttributes(typeof(ForeColorAttribute), false))[0].Color;

        /// <summary>
        /// Exactly four statuses are not fixed: GonderimHata, Gonderilemedi, GonderimIptali and
        /// Taslak. Every other value, NoResponse included, counts as fixed.
        /// </summary>
        public static bool IsFixedStatus(this EInvoiceStatusEnum status) => !status.Equals(EInvoiceStatusEnum.GonderimHata) && !status.Equals(EInvoiceStatusEnum.Gonderilemedi) && !status.Equals(EInvoiceStatusEnum.GonderimIptali) && !status.Equals(EInvoiceStatusEnum.Taslak);

        /// <summary>
        /// A subset of the non-fixed statuses. Gonderilemedi and Taslak are not fixed but are not
        /// updatable here either.
        /// </summary>
        public static bool IsUpdatable(this EInvoiceStatusEnum status) => status.Equals(EInvoiceStatusEnum.GonderimHata) || status.Equals(EInvoiceStatusEnum.GonderimIptali);

    }

    public class NameAttribute : Attribute
    {
        public string Name { get; }

        public NameAttribute(string name)
        {
            this.Name = name;
        }
    }

    public class BackgroundColorAttribute : Attribute
    {
        public Color Color { get; }
        /// <summary>
        /// Color.FromArgb with three components gives an opaque colour and throws ArgumentException
        /// for any component outside 0 to 255.
        /// </summary>
        public BackgroundColorAttribute(int red, int green, int blue)
        {
            this.Color = Color.FromArgb(red, green, blue);
        }

        public BackgroundColorAttribute(Color color)
        {
            this.Color = color;
        }
    }

    public class ForeColorAttribute : Attribute
    {
        public Color Color { get; }

        public ForeColorAttribute(int red, int green, int blue)
        {
            this.Color = Color.FromArgb(red, green, blue);
        }
    }
}
