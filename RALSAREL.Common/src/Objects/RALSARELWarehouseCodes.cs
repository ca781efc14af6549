using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects
{
    // Not : Sql Server deki tablodaki id gelecek
    [DataContract]
    public enum RALSARELWarehouseCodes
    {
        // id 18
        [EnumMember]
        TELDENIX = 21,
        // id 23
        [EnumMember]
        DILEK = 23,
        // id 26
        [EnumMember]
        ALLIANCE = 24,
        // 27
        [EnumMember]
        SELCUK = 25,
        // 28
        [EnumMember]
        AS = 26,
        // 29
        [EnumMember]
        ISKOOP = 27,
        // 30
        [EnumMember]
        GALENOS = 28,
        // 31
        [EnumMember]
        HASEKI = 29,
        // 32
        [EnumMember]
        AKAY = 30,
        // 33
        [EnumMember]
        ASYA = 31,
        // 34
        [EnumMember]
        BEDIRHANOGLU = 32,
        // 35
        [EnumMember]
        BIRLIK = 33,
        // 36
        [EnumMember]
        CEVELAN = 34,
        // 37
        [EnumMember]
        CINAR = 35,
        // 38
        [EnumMember]
        DAMLA = 36,
        // 39
        [EnumMember]
        DEMPA = 37,
        // 40
        [EnumMember]
        DUNDAR = 38,
        // 41
        [EnumMember]
        EKIP = 39,
        // 42
        [EnumMember]
        EMIN = 40,
        // 43
        [EnumMember]
        GRUPFARMA = 41,
        // 44
        [EnumMember]
        HERKUL = 42,
        // 45
        [EnumMember]
        KEREM = 43,
        // 46
        [EnumMember]
        LOKMAN = 44,
        // 47
        [EnumMember]
        ORJIN = 45,
        // 48
        [EnumMember]
        ORTAANADOLU = 46,
        // 49
        [EnumMember]
        SEDEF = 47,
        // 50
        [EnumMember]
        SERRA = 48,
        // 51
        [EnumMember]
        VELIC = 49,
        // 52
        [EnumMember]
        YUSUFPASA = 50,
        // 53
        [EnumMember]
        ANAKENT = 51,
        // 54
        [EnumMember]
        BAHAR = 53,
        // 55
        [EnumMember]
        ZIRVE = 54,
        // 56
        [EnumMember]
        NAZLI = 55,
        // 57
        [EnumMember]
        ALSAT = 56,
        // 58
        [EnumMember]
        YENIGALENOSANKARA = 57,
        // 59
        [EnumMember]
        YASET = 58,
        // 60
        [EnumMember]
        NEVZAT = 59,
        // 61
        [EnumMember]
        BEK = 60,
        // 62
        [EnumMember]
        YEDITEPE = 61,
        // 63
        [EnumMember]
        GEK = 62,
        // 64
        [EnumMember]
        BOZTEPE = 63,
        // 65
        [EnumMember]
        IMAJ = 64,
        // 66
        [EnumMember]
        AFYON = 65,
        // 67
        [EnumMember]
        BASKENT = 66,
        // 68
        [EnumMember]
        RAD = 67,
        // 69
        [EnumMember]
        ANKAPHARMA = 68,
        // 70
        [EnumMember]
        ELIFITRIYAT = 69,
        // 71
        [EnumMember]
        DOGANLARITRIYAT = 70,
        // 72
        [EnumMember]
        AFYONSIFA = 71,
        // 73
        [EnumMember]
        PHARMEDICA = 72,
        // 74
        [EnumMember]
        DENGE = 73,
        // 75
        [EnumMember]
        EGAS = 74,
        // 76
        [EnumMember]
        OKSIJEN = 75,
        // 77
        [EnumMember]
        GEMPAAVRUPA = 76,
        // 78
        [EnumMember]
        GEMPAANADOLU = 77,
        // 79
        [EnumMember]
        ANADOLUECZA = 78,
        // 80
        [EnumMember]
        FUTEITRIYAT = 79,
        // 81
        [EnumMember]
        NAZARMED = 80,
        // 82
        [EnumMember]
        SAGLIK = 81,
        // 83
        [EnumMember]
        CAGATAYMEDICAL = 82,
        // 84
        [EnumMember]
        AVANTAJ = 83,
        // 85
        [EnumMember]
        SADECEECZANE = 84,
        // 86
        [EnumMember]
        DOGANARI = 85,
        // 87
        [EnumMember]
        SENOL = 86,
        // 88
        [EnumMember]
        DIRILIS = 87,
        // 89
        [EnumMember]
        DNA = 88,
        // 90
        [EnumMember]
        TREND = 89,
        // 91
        [EnumMember]
        GEKIKTISADI = 90,
        // 92
        [EnumMember]
        SENTEZ = 91,
        // 93
        [EnumMember]
        YUKSELITRIYAT = 92,
        // 94
        [EnumMember]
        ANADOLUITRIYAT = 93,
        // 95
        [EnumMember]
        FARMAZON = 94,
        // 96
        [EnumMember]
        BERENMEDIKAL = 95,
        // 97
        [EnumMember]
        ERCANPAZARLAMA = 96,
        // 98
        [EnumMember]
        MADENECZA = 97,
        // 99
        [EnumMember]
        FATIHECZA = 98,
        // 100
        [EnumMember]
        GEKUTS = 99,
        // 101
        [EnumMember]
        GOLGEITRIYAT = 100,
        // 102
        [EnumMember]
        DORAECZA = 101,
        // 103
        [EnumMember]
        YENIDOGAN = 102,
        // 104  
        [EnumMember]
        KIZILAY = 103,
        // 105
        [EnumMember]
        CAMECZA = 104,
        // 106
        [EnumMember]
        SANCAK = 105,
        // 107
        [EnumMember]
        ATBECZA = 106,
        // 108
        [EnumMember]
        CAPSUL = 107,
        // 109
        [EnumMember]
        ARYA = 108,
        // 110
        [EnumMember]
        IDEAL = 109,
        // 111
        [EnumMember]
        SANCAR = 110,
        //112
        [EnumMember]
        HELVACIOGLU = 111,
        //113
        [EnumMember]
        OPTISAGLIK= 112,
        //114
        [EnumMember]
        AKINCI = 113,
        //115
        [EnumMember]
        IREM = 114,
        //116
        [EnumMember]
        SIRIN = 115,
        //117
        [EnumMember]
        OTC = 116,
        //118
        [EnumMember]
        HAS = 117,
        //119
        [EnumMember]
        ARYAFARMA = 118,
        //120
        [EnumMember]
        CEPAITRIYAT = 119,
        //121
        [EnumMember]
        ORTAANADOLUITRIYAT = 120,
        //122
        [EnumMember]
        GERCEKKOZMETIK = 121,
        //123
        [EnumMember]
        GKSSAGLIK = 122,
        //124
        [EnumMember]
        YILDIZ = 123,
        //125
        [EnumMember]
        OZUNTEKS = 124,
        /// <summary>
        /// AKVITA has no number comment. CAGANITRIYAT through ECZA1 below are listed in an
        /// order that differs from their numbers.
        /// </summary>
        [EnumMember]
        AKVITA = 125,
        //127
        [EnumMember]
        CAGANITRIYAT = 127,
        //126
        [EnumMember]
        SIMGE = 126,
        //128
        [EnumMember]
        VIVENTUS = 128,
        //129
        [EnumMember]
        VEGA = 129,
        //130
        [EnumMember]
        ECZA1 = 130,
        //131
        [EnumMember]
        PHARMATIP = 131,
        //132
        [EnumMember]
        GUCPHARMAECZADEPOSU = 132,
        //133
        [EnumMember]
        YENIMERKEZITRIYAT = 133,
        //134
        [EnumMember]
        MARMARAADAITRIYAT = 134,
        //135
        [EnumMember]
        RKMEDIKALITRIYAT = 135,
        //136
        [EnumMember]
        OZELITITRIYAT = 136,
        //137
        [EnumMember]
        NGECZADEPOSU = 137,
        //138
        [EnumMember]
        TEKNIKMEDIKAL = 138,
        //139
        [EnumMember]
        NARITRIYAT = 139,
        //140
        [EnumMember]
        MIDASECZADEPOSU = 140,
        //141
        [EnumMember]
        NAOSKOZMETIK = 141,
        //142
        [EnumMember]
        VELAVITVITAMIN = 142,
        //143
        [EnumMember]
        KOKLUPHARMA = 143,
        //144
        [EnumMember]
        APLUS = 144,
        //145
        [EnumMember]
        DERMOGRUP = 145,
        //146
        [EnumMember]
        NETSAGLIK = 146,
        //147
        [EnumMember]
        KASA = 147,
        //148
        [EnumMember]
        FALEZ = 148,
        //149
        [EnumMember]
        SENA = 149,
        //150
        [EnumMember]
        OZEN = 150,
        //151
        [EnumMember]
        ROXALL = 151,
        //152
        [EnumMember]
        MF = 152,
        //153
        [EnumMember]
        MELIS = 153,
        //154
        [EnumMember]
        ECAS = 154,
        //155
        [EnumMember]
        CAPSULE = 155,
        //156
        [EnumMember]
        NOVADAN = 156,
        //157
        [EnumMember]
        PASIFIK = 157,
        //158
        [EnumMember]
        KOPRUBASI = 158,
        //159
        [EnumMember]
        YETKIM = 159,
        //160
        [EnumMember]
        OZGUREGEDERM = 160,
        //161
        [EnumMember]
        MERSIN = 161
    }
}
