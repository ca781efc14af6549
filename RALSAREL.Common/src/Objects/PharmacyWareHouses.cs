/*
 * Gives each pharmacy supplier warehouse a dense integer from 0 to 150 and exposes the enum as a
 * data contract. Every member carries [EnumMember], which DataContractSerializer needs before it
 * will write or read that member. That serializer writes an enum member by its name rather than
 * its number, so renaming a member changes the serialized form. Renumbering one changes any stored
 * integer and any cast. The number comments above members are not member values; the value is what
 * a cast to int gives.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects
{
    /// <summary>
    /// Numbers are dense from 0 and differ from RALSARELWarehouseCodes for the same names, so a cast
    /// between the two gives the wrong warehouse. Some names differ too, such as DNAECZA and
    /// ERCANPAZARMALA.
    /// </summary>
    [DataContract]
    public enum PharmacyWareHouses
    {
        // id 18
        [EnumMember]
        TELDENIX = 0,
        // id 26
        [EnumMember]
        ALLIANCE = 1,
        // 61
        [EnumMember]
        BEK = 2,
        // 27
        [EnumMember]
        SELCUK = 3,
        // id : 23
        [EnumMember]
        DILEK = 4,
        // 28
        [EnumMember]
        AS = 5,
        // 29
        [EnumMember]
        ISKOOP = 6,
        // 30
        [EnumMember]
        GALENOS = 7,
        // 31
        [EnumMember]
        HASEKI = 8,
        // 32
        [EnumMember]
        AKAY = 9,
        // 33
        [EnumMember]
        ASYA = 10,
        // 34
        [EnumMember]
        BEDIRHANOGLU = 11,
        // 35
        [EnumMember]
        BIRLIK = 12,
        // 36
        [EnumMember]
        CEVELAN = 13,
        // 37
        [EnumMember]
        CINAR = 14,
        // 38
        [EnumMember]
        DAMLA = 15,
        // 39
        [EnumMember]
        DEMPA = 16,
        // 40
        [EnumMember]
        DUNDAR = 17,
        // 41
        [EnumMember]
        EKIP = 18,
        // 42
        [EnumMember]
        EMIN = 19,
        // 43
        [EnumMember]
        GRUPFARMA = 20,
        // 44
        [EnumMember]
        HERKUL = 21,
        // 45
        [EnumMember]
        KEREM = 22,
        // 46
        [EnumMember]
        LOKMAN = 23,
        // 47
        [EnumMember]
        ORJIN = 24,
        // 48
        [EnumMember]
        ORTAANADOLU = 25,
        // 49
        [EnumMember]
        SEDEF = 26,
        // 50
        [EnumMember]
        SERRA = 27,
        // 51
        [EnumMember]
        VELIC = 28,
        // 52
        [EnumMember]
        YUSUFPASA = 29,
        // 53
        [EnumMember]
        ANAKENT = 30,
        // 54
        [EnumMember]
        BAHAR = 31,
        // 55
        [EnumMember]
        ZIRVE = 32,
        // 56
        [EnumMember]
        NAZLI = 33,
        // 57
        [EnumMember]
        ALSAT = 34,
        // 58
        [EnumMember]
        YENIGALENOSANKARA = 35,
        // 59
        [EnumMember]
        YASET = 36,
        // 60
        [EnumMember]
        NEVZAT = 37,
        // 62
        [EnumMember]
        YEDITEPE = 38,
        // 63
        [EnumMember]
        GEK = 39,
        // 64
        [EnumMember]
        BOZTEPE = 40,
        // 65
        [EnumMember]
        IMAJ = 41,
        // 66
        [EnumMember]
        AFYON = 42,
        // 67
        [EnumMember]
        BASKENT = 43,
        // 68
        [EnumMember]
        RAD = 44,
        // 69
        [EnumMember]
        ANKAPHARMA = 45,
        // 70
        [EnumMember]
        ELIFITRIYAT = 46,
        // 71
        [EnumMember]
        DOGANLARITRIYAT = 47,
        // 72
        [EnumMember]
        AFYONSIFA = 48,
        // 73
        [EnumMember]
        PHARMEDICA = 49,
        // 74
        [EnumMember]
        DENGE = 50,
        // 75
        [EnumMember]
        EGAS = 51,
        // 76
        [EnumMember]
        OKSIJEN = 52,
        // 77
        [EnumMember]
        GEMPAAVRUPA = 53,
        // 78
        [EnumMember]
        GEMPAANADOLU = 54,
        // 79
        [EnumMember]
        ANADOLUECZA = 55,
        // 80
        [EnumMember]
        FUTEITRIYAT = 56,
        // 81
        [EnumMember]
        NAZARMED = 57,
        // 82
        [EnumMember]
        SAGLIK = 58,
        // 83
        [EnumMember]
        CAGATAYMEDICAL = 59,
        // 84
        [EnumMember]
        AVANTAJ = 60,
        // 85
        [EnumMember]
        SADECEECZANE = 61,
        // 86
        [EnumMember]
        DOGANARI = 62,
        // 87
        [EnumMember]
        SENOL = 63,
        // 88
        [EnumMember]
        DIRILIS = 64,
        // 89
        [EnumMember]
        DNAECZA = 65,
        // 90
        [EnumMember]
        TREND = 66,
        // 91
        [EnumMember]
        GEKIKTISADI = 67,
        // 92
        [EnumMember]
        SENTEZ = 68,
        // 93
        [EnumMember]
        YUKSELITRIYAT = 69,
        // 94
        [EnumMember]
        ANADOLUITRIYAT = 70,
        // 95
        [EnumMember]
        FARMAZON = 71,
        // 96
        [EnumMember]
        BERENMEDIKAL = 72,
        // 97
        [EnumMember]
        ERCANPAZARMALA = 73,
        // 98
        [EnumMember]
        MADENECZA = 74,
        // 99
        [EnumMember]
        FATIHECZA = 75,
        // 100
        [EnumMember]
        GEKUTS = 76,
        // 101
        [EnumMember]
        GOLGEITRIYAT = 77,
        // 102
        [EnumMember]
        DORAECZA = 78,
        // 103
        [EnumMember]
        YENIDOGAN = 79,
        // 104  
        [EnumMember]
        KIZILAY = 80,
        // 105
        [EnumMember]
        CAMECZA = 81,
        // 106
        [EnumMember]
        SANCAK = 82,
        // 107
        [EnumMember]
        ATBECZA = 83,
        // 108
        [EnumMember]
        CAPSUL = 84,
        // 109
        [EnumMember]
        ARYA = 85,
        // 110
        [EnumMember]
        IDEAL = 86,
        // 111
        [EnumMember]
        SANCAR = 87,
        //112
        [EnumMember]
        HELVACIOGLU = 88,
        //113
        [EnumMember]
        OPTISAGLIK = 89,
        //114
        [EnumMember]
        AKINCI = 90,
        //115
        [EnumMember]
        IREM = 91,
        //116
        [EnumMember]
        SIRIN = 92,
        //117
        [EnumMember]
        OTC = 93,
        //118
        [EnumMember]
        HAS = 94,
        //119
        [EnumMember]
        ARYAFARMA = 95,
        //120
        [EnumMember]
        CEPAITRIYAT = 96,
        //121
        [EnumMember]
        ORTAANADOLUITRIYAT = 97,
        //122
        [EnumMember]
        GERCEKKOZMETIK = 98,
        //123
        [EnumMember]
        GKSSAGLIK = 99,
        //124
        [EnumMember]
        YILDIZ = 100,
        //125
        [EnumMember]
        OZUNTEKS = 101,
        //126
        [EnumMember]
        AKVITA = 102,
        //127
        [EnumMember]
        CAGANITRIYAT = 103,
        //128
        [EnumMember]
        SIMGE = 104,
        //129
        [EnumMember]
        VIVENTUS = 105,
        //130
        [EnumMember]
        VEGA = 106,
        //131
        [EnumMember]
        ECZA1 = 107,
        //132
        [EnumMember]
        PHARMATIP = 108,
        //133
        [EnumMember]
        GUCPHARMAECZADEPOSU = 109,
        //134
        [EnumMember]
        YENIMERKEZITRIYAT = 110,
        //135
        [EnumMember]
        MARMARAADAITRIYAT = 111,
        //136
        [EnumMember]
        RKMEDIKALITRIYAT = 112,
        //137
        [EnumMember]
        OZELITITRIYAT = 113,
        //138
        [EnumMember]
        NGECZADEPOSU = 114,
        //139
        [EnumMember]
        TEKNIKMEDIKAL = 115,
        //140
        [EnumMember]
        NARITRIYAT = 116,
        //141
        [EnumMember]
        MIDASECZADEPOSU = 117,
        //142
        [EnumMember]
        NAOSKOZMETIK = 118,
        //143
        [EnumMember]
        VELAVITVITAMIN = 119,
        //144
        [EnumMember]
        KOKLUPHARMA = 120,
        //145
        [EnumMember]
        APLUS = 121,
        //146
        [EnumMember]
        DERMOGRUP = 122,
        //147
        [EnumMember]
        NETSAGLIK = 123,
        //148
        [EnumMember]
        KASA = 124,
        //149
        [EnumMember]
        FALEZ = 125,
        //150
        [EnumMember]
        SENA = 126,
        //151
        [EnumMember]
        OZEN = 127,
        //152
        [EnumMember]
        ROXALL = 128,
        //153
        [EnumMember]
        MF = 129,
        //154
        [EnumMember]
        MELIS = 130,
        //155
        [EnumMember]
        ECAS = 131,
        //156
        [EnumMember]
        CAPSULE = 132,
        //157
        [EnumMember]
        NOVADAN = 133,
        //158
        [EnumMember]
        PASIFIK = 134,
        //159
        [EnumMember]
        KOPRUBASI = 135,
        //160
        [EnumMember]
        YETKIM = 136,
        //161
        [EnumMember]
        OZGUREGEDERM = 137,
        //162
        [EnumMember]
        MERSIN = 138,
        // Suppliers the bill module selects by these names; appended after the numbered list.
        [EnumMember]
        EDAK = 139,
        /// <summary>
        /// The appended members run from EDAK at 139 to MOCKEYS at 150 with no gap, continuing the
        /// dense run. Code that sizes an array or loops over values by number can use 151 entries
        /// and reach every member only while that holds.
        /// </summary>
        [EnumMember]
        EGE = 140,
        /// <summary>
        /// RALSARELWarehouseCodes has no member named EDAK, EGE, GAZIANTEP, SIMSEK, ELIF, DOGANLAR,
        /// SENTEZECZ, PAZARYERI, GEKUTSEFATURA, ECZANEPARTICIPATIONS or MOCKEYS. Converting one of
        /// these by name with Enum.Parse or Enum.TryParse therefore fails or returns false.
        /// </summary>
        [EnumMember]
        GAZIANTEP = 141,
        [EnumMember]
        SIMSEK = 142,
        /// <summary>
        /// ELIF (143) and ELIFITRIYAT (46) are separate members with different values, so a name
        /// comparison must be exact, and a prefix or contains test would treat them as one.
        /// </summary>
        [EnumMember]
        ELIF = 143,
        /// <summary>
        /// DOGANLAR (144) is a different member from DOGANLARITRIYAT (47); as with ELIF, only an
        /// exact name picks the intended one.
        /// </summary>
        [EnumMember]
        DOGANLAR = 144,
        /// <summary>
        /// SENTEZECZ (145) is separate from SENTEZ (68). SENTEZ also exists in
        /// RALSARELWarehouseCodes with the value 91, so a name lookup from there reaches 68 here,
        /// never 145.
        /// </summary>
        [EnumMember]
        SENTEZECZ = 145,
        [EnumMember]
        PAZARYERI = 146,
        /// <summary>
        /// ERCANPAZARLAMA (147) shares its name with RALSARELWarehouseCodes.ERCANPAZARLAMA (96), so
        /// a conversion by name from there lands on 147. The member here with the same number
        /// comment as that entry (97) is ERCANPAZARMALA at 73, so a name mapping and a
        /// comment-based mapping give different results.
        /// </summary>
        [EnumMember]
        ERCANPAZARLAMA = 147,
        /// <summary>
        /// GEKUTSEFATURA (148) is a different value from GEKUTS (76), so a check against GEKUTS
        /// does not match it; code that should treat both alike has to test each.
        /// </summary>
        [EnumMember]
        GEKUTSEFATURA = 148,
        [EnumMember]
        ECZANEPARTICIPATIONS = 149,
        /// <summary>
        /// MOCKEYS is the last member and has no trailing comma. A new member goes after it, with a
        /// comma added here, and takes 151 to keep the run dense; existing values stay as they are
        /// because stored integers and casts rely on them.
        /// </summary>
        [EnumMember]
        MOCKEYS = 150
    }
}
