/*
 * Holds one record of named values as plain properties, each wrapping a private field declared at
 * the end of the class, plus the esRefList auto-property. No member computes, validates or links
 * any value: every getter returns exactly what its setter stored. With no constructor, each number
 * starts at 0, each bool at false and each string and list at null. The using static import of
 * kamu_esdeger brings its nested types into scope, which is how RefEsGrup and RxEsdegerTabanFiyat
 * are named without qualification.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static RALSAREL.Common.Helpers.KamuFiyat.kamu_esdeger;

namespace RALSAREL.Common.StaticData.KamuFiyat
{
    /// <summary>
    /// Serializable opts the type into field-based runtime serialization, where the private field
    /// names below are what gets written, so renaming one of them stops older stored data from
    /// mapping onto it.
    /// </summary>
    [Serializable]
    public class kamuliste
    {
        /// <summary>
        /// Skipped by serializers that honor IgnoreDataMember; the class never creates this list,
        /// so it stays null until a caller assigns one.
        /// </summary>
        [IgnoreDataMember]
        public List<RefEsGrup> esRefList { get; set; }

        /// <summary>
        /// Declared first although its backing field sits near the end; like the others it stores
        /// any double unchanged, including negatives and NaN.
        /// </summary>
        public double esgrupSinirOran
        {
            get
            {
                return esgrupSinirOranField;
            }
            set
            {
                esgrupSinirOranField = value;
            }
        }

        /// <summary>
        /// olcu and ambalaj are int, so a fractional number must be converted by the caller before
        /// assignment, and an explicit cast truncates, for example 2.9 becomes 2.
        /// </summary>
        public int olcu
        {
            get
            {
                return olcuField;
            }
            set
            {
                olcuField = value;
            }
        }

        public int ambalaj
        {
            get
            {
                return ambalajField;
            }
            set
            {
                ambalajField = value;
            }
        }

        /// <summary>
        /// String properties such as uretici, madde, barkod and kamuno accept null and empty text
        /// alike; nothing here trims or normalizes them, so any comparison made on them sees the
        /// exact stored text.
        /// </summary>
        public string uretici
        {
            get
            {
                return ureticiField;
            }
            set
            {
                ureticiField = value;
            }
        }

        public string madde
        {
            get
            {
                return maddeField;
            }
            set
            {
                maddeField = value;
            }
        }

        public string barkod
        {
            get
            {
                return barkodField;
            }
            set
            {
                barkodField = value;
            }
        }

        public string kamuno
        {
            get
            {
                return kamunoField;
            }
            set
            {
                kamunoField = value;
            }
        }

        /// <summary>
        /// Bool flags like y30 default to false, so a record where a flag was never assigned cannot
        /// be told apart from one where it was set to false.
        /// </summary>
        public bool y30
        {
            get
            {
                return y30Field;
            }
            set
            {
                y30Field = value;
            }
        }

        /// <summary>
        /// The double properties carry binary rounding: adding 0.1 and 0.2 gives
        /// 0.30000000000000004, so sums of these values are better compared with a tolerance than
        /// with ==.
        /// </summary>
        public double fiyat
        {
            get
            {
                return fiyatField;
            }
            set
            {
                fiyatField = value;
            }
        }

        public double kamufiyat
        {
            get
            {
                return kamufiyatField;
            }
            set
            {
                kamufiyatField = value;
            }
        }

        public double indu
        {
            get
            {
                return induField;
            }
            set
            {
                induField = value;
            }
        }

        public double eczind
        {
            get
            {
                return eczindField;
            }
            set
            {
                eczindField = value;
            }
        }

        public double birimoran
        {
            get
            {
                return birimoranField;
            }
            set
            {
                birimoranField = value;
            }
        }

        public string durum
        {
            get
            {
                return durumField;
            }
            set
            {
                durumField = value;
            }
        }

        public bool enkicinkullan
        {
            get
            {
                return enkicinkullanField;
            }
            set
            {
                enkicinkullanField = value;
            }
        }

        public bool esgrupuygun
        {
            get
            {
                return esgrupuygunField;
            }
            set
            {
                esgrupuygunField = value;
            }
        }

        /// <summary>
        /// birimfiyat is stored, not derived: setting fiyat, birimoran or any other property leaves
        /// it unchanged, so each value has to be assigned on its own.
        /// </summary>
        public double birimfiyat
        {
            get
            {
                return birimfiyatField;
            }
            set
            {
                birimfiyatField = value;
            }
        }

        public double fiyatfark
        {
            get
            {
                return fiyatfarkField;
            }
            set
            {
                fiyatfarkField = value;
            }
        }

        public double azamiartiecz
        {
            get
            {
                return azamiartieczField;
            }
            set
            {
                azamiartieczField = value;
            }
        }

        public double azamifiyat
        {
            get
            {
                return azamifiyatField;
            }
            set
            {
                azamifiyatField = value;
            }
        }

        public bool pasif
        {
            get
            {
                return pasifField;
            }
            set
            {
                pasifField = value;
            }
        }

        public string tanim
        {
            get
            {
                return tanimField;
            }
            set
            {
                tanimField = value;
            }
        }

        public string mustahzar
        {
            get
            {
                return mustahzarField;
            }
            set
            {
                mustahzarField = value;
            }
        }

        public bool hesabagirer
        {
            get
            {
                return hesabagirerField;
            }
            set
            {
                hesabagirerField = value;
            }
        }

        public bool odenir
        {
            get
            {
                return odenirField;
            }
            set
            {
                odenirField = value;
            }
        }

        public bool enkucuk
        {
            get
            {
                return enkucukField;
            }
            set
            {
                enkucukField = value;
            }
        }

        public double kamuodenen
        {
            get
            {
                return kamuodenenField;
            }
            set
            {
                kamuodenenField = value;
            }
        }

        public string esgrup
        {
            get
            {
                return esgrupField;
            }
            set
            {
                esgrupField = value;
            }
        }

        /// <summary>
        /// Same get/set pattern written on one line; dovizkur stays 0 until assigned.
        /// </summary>
        public double dovizkur { get { return dovizkurField; } set { dovizkurField = value; } }

        /// <summary>
        /// Typed by the nested RxEsdegerTabanFiyat from kamu_esdeger; the record stores whatever is
        /// assigned without inspecting it.
        /// </summary>
        public RxEsdegerTabanFiyat tavanTabanObj { get { return tavanTabanObjField; } set { tavanTabanObjField = value; } }


        /// <summary>
        /// Backing fields for the properties above, listed in their own order; each one is read and
        /// written only by its single property.
        /// </summary>
        private int olcuField;

        private int ambalajField;

        private string ureticiField;

        private string maddeField;

        private string barkodField;

        private string kamunoField;

        private bool y30Field;

        private double fiyatField;

        private double kamufiyatField;

        private double induField;

        private double eczindField;

        private double birimoranField;

        private string durumField;

        private bool enkicinkullanField;

        private bool esgrupuygunField;

        private double birimfiyatField;

        private double fiyatfarkField;

        private double azamiartieczField;

        private double azamifiyatField;

        private bool pasifField;

        private string tanimField;

        private string mustahzarField;

        private bool hesabagirerField;

        private bool odenirField;

        private bool enkucukField;

        private double kamuodenenField;

        private string esgrupField;

        private double esgrupSinirOranField;

        private double dovizkurField;

        private RxEsdegerTabanFiyat tavanTabanObjField;
    }
}
