/*
 * Operation kinds for permission checks, exchanged through a data contract. The base operations
 * take 0 to 7 and the later named operations 8 to 28, each a distinct number. The block of
 * alternate spellings adds names only, no new values. tanimsiz (0) is the default.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    /// <summary>
    /// [Flags] makes Enum.HasFlag and bitwise tests look at bits rather than equality. For example,
    /// update (3) holds the bits of select (1) and add (2), so update.HasFlag(add) is true, and
    /// delete (4) lies inside gecmis_insert (5).
    /// </summary>
    [DataContract]
    [Flags]
    public enum AuthenticationOperationType
    {
        [EnumMember]
        tanimsiz = 0,
        [EnumMember]
        select = 1,
        [EnumMember]
        add = 2,
        [EnumMember]
        update = 3,
        [EnumMember]
        delete = 4,
        [EnumMember]
        gecmis_insert = 5,
        [EnumMember]
        gecmis_update = 6,
        [EnumMember]
        gecmis_delete = 7,
        /// <summary>
        /// Other spellings of the operations above share their values, so the permission check treats them alike;
        /// they carry no EnumMember, so the contract keeps the original names.
        /// </summary>
        None = tanimsiz,
        LIST = select,
        Listele = select,
        Add = add,
        Insert = add,
        INSERT = add,
        insert = add,
        Ekle = add,
        EKLE = add,
        Ekleme = add,
        EKLEME = add,
        KayitInsert = add,
        YENI = add,
        add_new = add,
        XOP_ADD = add,
        Update = update,
        UPDATE = update,
        Guncelle = update,
        Guncelleme = update,
        Güncelleme = update,
        Duzenle = update,
        DUZENLE = update,
        Duzenleme = update,
        XOP_EDIT = update,
        Delete = delete,
        DELETE = delete,
        Sil = delete,
        SIL = delete,
        Silme = delete,
        SILME = delete,
        SilmeIslemi = delete,
        KayitDelete = delete,
        /// <summary>
        /// From here on, each value again has EnumMember and a single name, running upward from 8
        /// without gaps to custom04 at 28.
        /// </summary>
        [EnumMember]
        DisplayRecord = 8,
        [EnumMember]
        Kaydet = 9,
        [EnumMember]
        InsertOrUpdate = 10,
        [EnumMember]
        Write = 11,
        [EnumMember]
        Sent = 12,
        [EnumMember]
        YetkiliGiris = 13,
        [EnumMember]
        AnasayfaErişim = 14,
        [EnumMember]
        StokIslemeKapat = 15,
        [EnumMember]
        SATIS_DUZENLEME = 16,
        [EnumMember]
        SATIS_SILME = 17,
        [EnumMember]
        SAYIM_GUNCELLEME = 18,
        /// <summary>
        /// Sayim_Guncelle (19) is a separate value from SAYIM_GUNCELLEME (18), not an alias.
        /// </summary>
        [EnumMember]
        Sayim_Guncelle = 19,
        [EnumMember]
        hasta_cari_grubu_duzenle = 20,
        [EnumMember]
        hasta_cari_grubu_sil = 21,
        [EnumMember]
        farma_firma_ilgili_duzenle = 22,
        [EnumMember]
        hasta_teshis_kodu_listesi_eslestirme = 23,
        [EnumMember]
        tableInsert = 24,
        [EnumMember]
        tableUpdate = 25,
        [EnumMember]
        tableDelete = 26,
        [EnumMember]
        tableInsertUpdate = 27,
        [EnumMember]
        custom04 = 28,
    }
}
