/*
 * Describes one property of a card object: property and DB column names, a depended column and
 * display, its Type, display text and mask, CardType, a special flag and an IDictionary data
 * source. Every public property is a data member.
 */
using RALSAREL.Common.Objects.Commercial.Cards;
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Cards
{
    [DataContract]
    public class ObjectTypeDesc
    {
        /// <summary>
        /// Backing field for SerbestPiyasaUrunlerindeDegistir. The property reads and writes it
        /// with no extra logic, so it acts like an auto-property.
        /// </summary>
        bool _SerbestPiyasaUrunKontrol;

        [DataMember]
        public bool SpecialParameter { get; set; }

        [DataMember]
        public int CardType { get; set; }

        [DataMember]
        public string PropertyName { get; set; }
        [DataMember]
        public string DBColumnName { get; set; }
        [DataMember]
        public string DependedDBColumnName { get; set; }
        [DataMember]
        public string DependedPropertyDisplay { get; set; }

        [DataMember]
        public Type PropertyType { get; set; }

        [DataMember]
        public string PropertyDisplay { get; set; }

        [DataMember]
        public bool SerbestPiyasaUrunlerindeDegistir
        {
            get
            {
                return this._SerbestPiyasaUrunKontrol;
            }
            set
            {
                this._SerbestPiyasaUrunKontrol = value;
            }
        }
        [DataMember]
        public ObjectTypeDescMask PropertyDisplayMask { get; set; }

        [DataMember]
        public IDictionary DataSource { get; set; }
    }
}
