/*
 * Adds a nested ColumnNames class to each of nine partial row classes, holding one string constant
 * per column of that row type. Each constant's value equals its own identifier. It also matches
 * the property name, and the string passed to RaisePropertyChanged, in the xsd-generated half of
 * the same partial class. Callers can therefore name a column through a compile-time constant
 * instead of repeating a literal.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    public partial class ralsarel_tbl_genel_gider_fatura : DataBaseTypes {
        
        /// <summary>
        /// These are const fields, so any assembly that reads them copies the value in at compile
        /// time, and changing one here requires rebuilding those callers.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// The constants follow the same order as the backing fields in the generated half,
            /// which makes the two lists easy to compare side by side.
            /// </summary>
            public const string gg_fatura_id="gg_fatura_id";
            public const string cari_id="cari_id";
            public const string fatura_tarihi="fatura_tarihi";
            public const string toplam_tutar="toplam_tutar";
            public const string aciklama="aciklama";
            public const string fatura_no="fatura_no";
            public const string satis_fatura_id="satis_fatura_id";
        }
    }

    public partial class ralsarel_tbl_cari_eczane_ilgili : DataBaseTypes {
        
        public class ColumnNames
        {
            public const string id="id";
            public const string eczane_id="eczane_id";
            public const string ilgili_ad="ilgili_ad";
            public const string ilgili_soyad="ilgili_soyad";
            public const string ilgili_tel="ilgili_tel";
        }
    }

    public partial class ralsarel_tbl_mustahzar_urun_aciklama : DataBaseTypes {
        
        public class ColumnNames
        {
            public const string id="id";
            public const string urun_id="urun_id";
            public const string aciklama="aciklama";
            public const string aciklama_tipi="aciklama_tipi";
            public const string esdeger="esdeger";
        }
    }

    public partial class ralsarel_tbl_cari_data_update : DataBaseTypes {
        
        /// <summary>
        /// table_name is the name of a column in this row type; its value is whatever string the
        /// row stores, not a table this constant points at.
        /// </summary>
        public class ColumnNames
        {
            public const string id="id";
            public const string object_type="object_type";
            public const string table_name="table_name";
            public const string data_type="data_type";
            public const string operation_type="operation_type";
            public const string object_id="object_id";
            public const string update_date="update_date";
        }
    }

    public partial class pos_departmanlar : DataBaseTypes {
        
        /// <summary>
        /// This set has no id constant. It covers exactly the three properties of the generated
        /// pos_departmanlar half, and each string must match its property character for character.
        /// </summary>
        public class ColumnNames
        {
            public const string department_adi="department_adi";
            public const string kdv_oran="kdv_oran";
            public const string departman_no="departman_no";
        }
    }

    public partial class ralsarel_tbl_takas_qr_code : DataBaseTypes {
        
        public class ColumnNames
        {
            public const string id="id";
            public const string takas_fatura_kalem_id="takas_fatura_kalem_id";
            public const string urun_id="urun_id";
            public const string mutabakat_tipi="mutabakat_tipi";
            public const string qr_code_id="qr_code_id";
            public const string mutabakat_id="mutabakat_id";
            public const string mutabakat_fiyat_tipi="mutabakat_fiyat_tipi";
        }
    }

    public partial class ralsarel_tbl_urun_grup_keyword_match : DataBaseTypes {
        
        public class ColumnNames
        {
            public const string id="id";
            public const string urun_id="urun_id";
            public const string keyword_id="keyword_id";
        }
    }

    public partial class ralsarel_tbl_ws_duzensiz_isler_bildirim : DataBaseTypes {
        
        /// <summary>
        /// This row type has only two columns and no id key constant, matching the two properties
        /// of its generated half.
        /// </summary>
        public class ColumnNames
        {
            public const string duzensiz_is_id="duzensiz_is_id";
            public const string makine_adi="makine_adi";
        }
    }

    public partial class ralsarel_tbl_urun_fiyat : DataBaseTypes {
        
        /// <summary>
        /// This is the largest set: seventeen constants, one for each property of the generated
        /// ralsarel_tbl_urun_fiyat half, covering dates, decimals, a short, two bools and ints.
        /// </summary>
        public class ColumnNames
        {
            public const string id="id";
            public const string urun_id="urun_id";
            public const string guncelleme_tarih="guncelleme_tarih";
            public const string fiyat_tarih="fiyat_tarih";
            public const string eczane_fiyat="eczane_fiyat";
            public const string kamu_tarih="kamu_tarih";
            public const string kamu_fiyat="kamu_fiyat";
            public const string kk_iskontosu="kk_iskontosu";
            public const string imalat="imalat";
            public const string depocu_fiyat="depocu_fiyat";
            public const string geri_odeme="geri_odeme";
            public const string tarih="tarih";
            public const string pasif="pasif";
            public const string inde="inde";
            public const string varmi="varmi";
            public const string urun_fiyat_kaynagi="urun_fiyat_kaynagi";
            public const string kdv="kdv";
        }
    }
}
