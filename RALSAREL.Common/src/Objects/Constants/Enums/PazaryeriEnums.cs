/*
 * Holds the marketplace order-state enums and reflection helpers that convert between a member,
 * the string code in its Name attribute and its Description text. GetName turns a member into its
 * code, GetDescription<T> turns a code back into display text, and the GetDescription extension
 * reads the text straight from a member. Only CapsuleOrderState carries Name and EnumMember
 * attributes. For the other two enums the code lookup finds nothing, and GetName falls back to the
 * member name.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.Attributes;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    /// <summary>
    /// Both lookups run reflection on each call and cache nothing.
    /// </summary>
    public static class PazaryeriEnums
    {
        /// <summary>
        /// Scans the public fields of T, which for an enum are its members plus the instance value
        /// field that has no NameAttribute. It returns the Description of the first member whose
        /// Name equals enumName under ordinal, case-sensitive ==, so
        /// GetDescription&lt;CapsuleOrderState&gt;("in_transit") returns "Kargo Yolda". It returns
        /// null when no Name matches, as for any code on FarmazonOrderState, or when the matched
        /// member has no Description.
        /// </summary>
        public static string GetDescription<T>(string enumName) where T : struct, Enum
        {
            FieldInfo[] fields = typeof(T).GetFields();
            foreach (var field in fields)
            {
                NameAttribute nameAttribute = field.GetCustomAttribute<NameAttribute>();
                // The first match wins, so a later member with the same Name is never reached.
                if (nameAttribute != null && nameAttribute.Name == enumName)
                {
                    System.ComponentModel.DescriptionAttribute descriptionAttribute = field.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                    return descriptionAttribute?.Description;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the generic overload, this reads the member directly and returns "" rather than
        /// null when no Description is present. The value must be a named member: for a number with
        /// no member, such as (NovadanOrderState)4, ToString gives "4", GetField finds no field and
        /// the call throws.
        /// </summary>
        public static string GetDescription(this Enum _enum)
        {
            var attributes = _enum.GetType().GetField(_enum.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            if(attributes.Length > 0)
                return (attributes[0] as System.ComponentModel.DescriptionAttribute).Description;
            else
                return "";
        }

        /// <summary>
        /// Returns the member's Name code, or its ToString text when there is no NameAttribute or
        /// no matching field. CapsuleOrderState.KargoYolda gives "in_transit",
        /// FarmazonOrderState.Kargoda gives "Kargoda", and (CapsuleOrderState)42 gives "42".
        /// </summary>
        public static string GetName<T>(T enumValue) where T : struct, Enum
        {
            FieldInfo field = enumValue.GetType().GetField(enumValue.ToString());
            NameAttribute attribute = field?.GetCustomAttribute<NameAttribute>();

            return attribute?.Name ?? enumValue.ToString(); 
        }

        /// <summary>
        /// Each member's EnumMember value and Name hold the same string. DataContract serialization
        /// writes the EnumMember value, while GetName and GetDescription&lt;T&gt; use Name, so both
        /// must be changed together to keep the two paths agreeing.
        /// </summary>
        public enum CapsuleOrderState
        {
            /// <summary>
            /// Tüm Siparişler 
            /// </summary>
            [Description("Tüm Siparişler")]
            [EnumMember(Value = "all")]
            [Name("all")]
            TumSiparisler = 0,

            /// <summary>
            /// Onay Bekliyor 
            /// </summary>
            [Description("Onay Bekliyor")]
            [EnumMember(Value = "pending")]
            [Name("pending")]
            OnayBekliyor = 1,

            /// <summary>
            /// Hazırlanıyor 
            /// </summary>
            [Description("Hazırlanıyor")]
            [EnumMember(Value = "preparing")]
            [Name("preparing")]
            Hazirlaniyor = 2,

            /// <summary>
            /// Kargoya Verildi 
            /// </summary>
            [Description("Kargoya Verildi")]
            [EnumMember(Value = "shipped")]
            [Name("shipped")]
            KargoyaVerildi = 3,

            /// <summary>
            /// Kargo Yolda 
            /// </summary>
            [Description("Kargo Yolda")]
            [EnumMember(Value = "in_transit")]
            [Name("in_transit")]
            KargoYolda = 4,

            /// <summary>
            /// Kargo Dağıtımda 
            /// </summary>
            [Description("Kargo Dağıtımda")]
            [EnumMember(Value = "out_for_delivery")]
            [Name("out_for_delivery")]
            KargoDagitimda = 5,

            /// <summary>
            /// Teslim Edildi 
            /// </summary>
            [Description("Teslim Edildi")]
            [EnumMember(Value = "delivered")]
            [Name("delivered")]
            TeslimEdildi = 6,

            /// <summary>
            /// İptal Edildi 
            /// </summary>
            [Description("İptal Edildi")]
            [EnumMember(Value = "cancelled")]
            [Name("cancelled")]
            IptalEdildi = 7,

            /// <summary>
            /// İade Edildi 
            /// </summary>
            [Description("İade Edildi")]
            [EnumMember(Value = "returned")]
            [Name("returned")]
            IadeEdildi = 8,

            /// <summary>
            /// Tamamlandı 
            /// </summary>
            [Description("Tamamlandı")]
            [EnumMember(Value = "completed")]
            [Name("completed")]
            Tamamlandi = 9,

            /// <summary>
            /// İade Durumunda 
            /// </summary>
            [Description("İade Durumunda")]
            [EnumMember(Value = "return_in_process")]
            [Name("return_in_process")]
            IadeDurumunda = 10,
        }

        /// <summary>
        /// Farmazon Paz Enumlerı
        /// </summary>
        public enum FarmazonOrderState
        {
            /// <summary>
            /// Tüm Siparişler 
            /// </summary>
            [Description("Tüm Siparişler")]
            TumSiparisler = 0,

            /// <summary>
            /// Satıcı Onayı Bekliyor 
            /// </summary>
            [Description("Satıcı Onayı Bekliyor")]
            SaticiOnayBekliyor = 1,

            /// <summary>
            /// Kargolanması Bekleniyor 
            /// </summary>
            [Description("Kargolanması Bekleniyor")]
            KargolanmasiBekliyor = 2,

            /// <summary>
            /// Kargoda 
            /// </summary>
            [Description("Kargoda")]
            Kargoda = 3,

            /// <summary>
            /// Tamamlandı 
            /// </summary>
            [Description("Tamamlandı")]
            Tamamlandi = 4,

            /// <summary>
            /// İptal Edildi 
            /// </summary>
            [Description("İptal Edildi")]
            IptalEdildi = 5,

            /// <summary>
            /// Alıcı Onayı Bekleniyor 
            /// </summary>
            [Description("Alıcı Onayı Bekleniyor")]
            AliciOnayBekliyor = 6
        }

        /// <summary>
        /// Novadan paz Enumları
        /// </summary>
        public enum NovadanOrderState
        {
            /// <summary>
            /// Onay Bekliyor 
            /// </summary>
            [Description("Onay Bekliyor")]
            ONAY_BEKLIYOR = 1,

            /// <summary>
            /// Hazırlanıyor 
            /// </summary>
            [Description("Hazırlanıyor")]
            HAZIRLANIYOR = 2,

            /// <summary>
            /// Kargoda 
            /// </summary>
            [Description("Kargoda")]
            KARGODA = 3,

            /// <summary>
            /// Alıcı Onayı Bekliyor 
            /// </summary>
            [Description("Alıcı Onayı Bekliyor")]
            ALICI_ONAYI_BEKLIYOR = 5,

            /// <summary>
            /// Tamamlandı 
            /// </summary>
            [Description("Tamamlandı")]
            TAMAMLANDI = 8,

            /// <summary>
            /// İptal
            /// </summary>
            [Description("İptal")]
            IPTAL = 9,

            /// <summary>
            /// İade Durumunda 
            /// </summary>
            [Description("İade Durumunda")]
            IADE = 11,

            /// <summary>
            /// Değişim Durumunda 
            /// </summary>
            [Description("Değişim Durumunda")]
            DEGISIM = 12,

            /// <summary>
            /// Sorunlu Sipariş 
            /// </summary>
            [Description("Sorunlu Sipariş")]
            SORUNLU_SIPARIS = 13
        }

    }

}
