-- Every table that a row type of RALSAREL.Common/src/Objects/DataBaseTypes declares: its columns in
-- the row type's order and types (int integer, short smallint, long bigint, decimal numeric(18, 4),
-- DateTime timestamp, bool boolean, string text, sbyte[] bytea), the id-like first column as its serial
-- key. Value-type columns are not null with a zero default, as the row types always carry a value.
-- Columns that the code reads beyond the row type follow at the end.

-- The account cards of every kind (bank, warehouse, pharmacy, hospital, patient, institution, doctor, other)
-- take their ids from one sequence: the code finds an account by its id alone (cari_id, ralsarel_view_cari).
-- Ids under 100 are the pharmacy warehouses that the code knows by their account id (EFaturaHelper).
create sequence if not exists ralsarel_seq_cari_id start 100;

create table if not exists beko_queue_list (
    id               serial primary key,
    operation        text,
    operation_data   text,
    operation_data_1 text,
    operation_data_2 text,
    operation_data_3 text,
    processed        boolean not null default false,
    result           integer not null default 0,
    response_data    text,
    response_data_1  text,
    response_data_2  text,
    response_data_3  text,
    hedef_cihaz      text,
    in_progress      boolean not null default false
);
create table if not exists ingenico_queue_list (
    id               serial primary key,
    operation        text,
    operation_data   text,
    operation_data_1 text,
    operation_data_2 text,
    operation_data_3 text,
    processed        boolean not null default false,
    result           integer not null default 0,
    response_data    text,
    response_data_1  text,
    response_data_2  text,
    response_data_3  text,
    hedef_cihaz      text
);
create table if not exists l_ralsarel_tbl_fis_bastirilacak (
    ekran_tipi        bigint not null default 0,
    fis_mesaj_tipi    bigint not null default 0,
    ekran_tipi_ismi   text,
    etiket_mesaj_tipi bigint not null default 0,
    checksum          bigint not null default 0,
    user_key          text
);
create table if not exists l_ralsarel_tbl_settings (
    "LabelPrinterName"          text,
    "ReceiptPrinterName"        text,
    "LabelPrinterFontApplied"   boolean not null default false,
    "ReceiptPrinterFontApplied" boolean not null default false,
    "PrinterName"               text,
    checksum                    bigint not null default 0,
    "ReceiptPrinterType"        bigint not null default 0,
    user_key                    text,
    "LabelPrinterType"          bigint not null default 0,
    "RxRuntimeDbDownloaded"     boolean not null default false,
    "DownloadCache"             text,
    "RxRuntimeDbCompletedOrder" integer not null default 0
);
create table if not exists l_ralsarel_tbl_yazarkasa_fis_bastirilacak (
    ekran_tipi        bigint not null default 0,
    fis_mesaj_tipi    bigint not null default 0,
    ekran_tipi_ismi   text,
    etiket_mesaj_tipi bigint not null default 0,
    checksum          bigint not null default 0,
    user_key          text
);
create table if not exists pos_departmanlar (
    department_adi text,
    kdv_oran       integer not null default 0,
    departman_no   integer not null default 0
);
create table if not exists pos_queue_list (
    id               serial primary key,
    operation_type   integer not null default 0,
    operation_data   text,
    completed        boolean not null default false,
    pos_name         text,
    nonsucceed_count integer not null default 0,
    status           integer not null default 0
);
create table if not exists pos_static_plu (
    plu           integer not null default 0,
    urun_id       integer not null default 0,
    urun_barkod   text,
    medula_tanim  text,
    urun_adi      text,
    eczane_fiyat  numeric(18, 4) not null default 0,
    department_no integer not null default 0,
    ek_barkod_1   text,
    ek_barkod_2   text,
    ilac_kdv_oran numeric(18, 4) not null default 0
);
create table if not exists ralsarel_rpt_envanter_takip (
    id                                  serial primary key,
    urun_id                             integer not null,
    islem_tipi                          integer not null,
    alis_kalem_id                       integer,
    satis_kalem_id                      integer,
    urun_miktar                         integer not null default 0,
    urun_birim_maliyet                  numeric(18, 4) not null default 0,
    urun_toplam_maliyet                 numeric(18, 4) not null default 0,
    islem_sonrasi_toplam_envanter_adet  integer not null default 0,
    islem_sonrasi_toplam_envanter_tutar numeric(18, 4) not null default 0,
    islem_tarihi                        timestamp not null default now(),
    satis_birim_tutar                   numeric(18, 4) not null default 0,
    satis_toplam_tutar                  numeric(18, 4) not null default 0,
    gecerli_kdv_oran                    numeric(18, 4) not null default 0,
    emanet_adet                         integer not null default 0,
    envanter_stok                       integer not null default 0,
    fiili_stok                          integer not null default 0
);
create table if not exists ralsarel_stt_il (
    id     text primary key,
    il_adi text
);
create table if not exists ralsarel_stt_kur (
    id        serial primary key,
    kur_tipi  integer not null default 0,
    kur_tarih timestamp,
    kur_tutar numeric(18, 4) not null default 0
);
create table if not exists ralsarel_sys_backup_settings (
    settings_id                         serial primary key,
    yedekleme_periyot                   integer not null default 0,
    yedekleme_baslangic                 numeric(18, 4) not null default 0,
    yedekleme_path_1                    text,
    yedekleme_path_2                    text,
    son_otomatik_yedekleme              timestamp,
    yedekleme_2_ag_uzeri                boolean not null default false,
    yedekleme_1_ag_uzeri                boolean not null default false,
    otomatik_yedekle_kullaniciyi_uyar   boolean not null default false,
    otomatik_yedekle_bilgisayar_isimler text
);
create table if not exists ralsarel_sys_logs (
    id              serial primary key,
    log_type        integer not null default 0,
    user_id         integer not null default 0,
    log_time        timestamp,
    operation_type  integer not null default 0,
    log_text        text,
    serialized_data text,
    data_type       text
);
create table if not exists ralsarel_sys_medula_settings (
    medula_kullanici_adi text,
    medula_sifre         text
);
create table if not exists ralsarel_sys_pasif_data (
    id           serial primary key,
    islem_tarihi timestamp,
    pasif_data   text
);
create table if not exists ralsarel_sys_server_info (
    id            serial primary key,
    db_server_key text,
    active        boolean not null default false,
    validate_time timestamp
);
create table if not exists ralsarel_sys_server_internet_speed_info (
    id               serial primary key,
    connection_type  text,
    connection_speed numeric(18, 4),
    create_date      timestamp
);
create table if not exists ralsarel_sys_server_system_info (
    id                      serial primary key,
    os                      text,
    ram                     text,
    connection_type         text,
    system_connection_speed numeric(18, 4),
    disk_size               numeric(18, 4),
    last_update_date        timestamp,
    processor_name          text,
    os_caption              text
);
create table if not exists ralsarel_sys_service_settings (
    mobil_kullanici_adi  text,
    mobil_baglanti_sifre text
);
create table if not exists ralsarel_sys_service_users (
    id        serial primary key,
    user_id   text,
    is_active boolean not null default false
);
create table if not exists ralsarel_sys_settings_keyvalue (
    key   varchar(200) primary key,
    value text
);
create table if not exists ralsarel_sys_yazarkasa_settings (
    yazarkasa_turu    numeric(18, 4) not null default 0,
    yazarkasa_ayarlar text,
    fis_otomatik_bas  boolean not null default false,
    son_fis_numarasi  integer not null default 0
);
create table if not exists ralsarel_tbl_appointment_kullanici (
    appointment_kullanici_id serial primary key,
    appointment_id           text,
    kullanici_id             integer not null default 0,
    kullanici_notu           text
);
create table if not exists ralsarel_tbl_cari_banka (
    id           integer primary key default nextval('ralsarel_seq_cari_id'),
    bankaadi     text,
    tel          text,
    fax          text,
    eposta       text,
    ilgilikisi   text,
    adres        text,
    muhasebekodu text,
    pos_banka_no integer not null default 0,
    search_text  text
);
create table if not exists ralsarel_tbl_cari_banka_komisyon (
    id       serial primary key,
    banka_id integer not null default 0,
    ay       integer not null default 0,
    komisyon numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_cari_data_update (
    id             serial primary key,
    object_type    integer not null default 0,
    table_name     text,
    data_type      integer not null default 0,
    operation_type integer not null default 0,
    object_id      integer not null default 0,
    update_date    timestamp
);
create table if not exists ralsarel_tbl_cari_depo (
    id                   integer primary key default nextval('ralsarel_seq_cari_id'),
    depoadi              varchar(250) not null default '',
    adres                text,
    tel1                 text,
    tel2                 text,
    fax                  text,
    eposta               text,
    web                  text,
    efaturalistedegoster boolean not null default false,
    xml                  text,
    muhasebekodu         text,
    glnno                text,
    vergidaireadi        text,
    vergino              text,
    malfazlasindankdval  boolean not null default false,
    deposorumluadi       text,
    deposorumlutel       text,
    muhasebeyetkiliadi   text,
    muhasebeyetkilitel   text,
    sevkiyatyetkiliadi   text,
    sevkiyatyetkilitel   text,
    kullaniciadi         text,
    sifre                text,
    il                   text,
    depodangelenislensin boolean not null default false,
    eczanekodu           text,
    depo_notu            text,
    cari_listede_goster  boolean not null default false,
    search_text          text,
    ticariunvan          text,
    ilce                 text,
    firmayetkiliad       text,
    firmayetkilisoyad    text,
    uts_kurum_kodu       text
);
create table if not exists ralsarel_tbl_cari_doktor (
    id                       integer primary key default nextval('ralsarel_seq_cari_id'),
    adi                      text,
    doktor_diploma_tescil_no text,
    doktor_tipi              text,
    doktor_diploma_no        text,
    adres                    text,
    tel                      text,
    fax                      text,
    eposta                   text,
    hastaneadi               text,
    brans                    text,
    yandal                   text,
    gsm                      text,
    sertifika                text,
    sagliktesiskodu          text,
    soyadi                   text,
    search_text              text
);
create table if not exists ralsarel_tbl_cari_eczane (
    id               integer primary key default nextval('ralsarel_seq_cari_id'),
    eczaneadi        text,
    eczanekodu       text,
    iletisim         boolean not null default false,
    adres            text,
    glnno            text,
    tel1             text,
    tel2             text,
    fax              text,
    eposta           text,
    web              text,
    eczaciadi        text,
    sorumluadi       text,
    vergidairesiadi  text,
    vergino          text,
    il               text,
    takas_not        text,
    search_text      text,
    takas_fiyat_tipi integer not null default 0,
    uts_kurum_kodu   text
);
create table if not exists ralsarel_tbl_cari_eczane_hesap (
    id       serial primary key,
    eczaneid integer not null default 0,
    bankaadi text,
    subeno   text,
    hesapno  text,
    iban     text
);
create table if not exists ralsarel_tbl_cari_eczane_ilgili (
    id           serial primary key,
    eczane_id    integer not null default 0,
    ilgili_ad    text,
    ilgili_soyad text,
    ilgili_tel   text
);
create table if not exists ralsarel_tbl_cari_hareket (
    id                   serial primary key,
    cari_id              integer not null default 0,
    tarih                timestamp,
    islem_tipi           integer not null default 0,
    islem_id             integer not null default 0,
    vade_tarihi          timestamp,
    borc                 numeric(18, 4) not null default 0,
    alacak               numeric(18, 4) not null default 0,
    aciklama             text,
    odeme_tipi           integer not null default 0,
    nakit_alinan         numeric(18, 4) not null default 0,
    kredi_karti_alinan   numeric(18, 4) not null default 0,
    takas_durum          integer not null default 0,
    fatura_tarihi        timestamp,
    vergi_dairesi        text,
    vergi_no             text,
    adres                text,
    faturali_satis       boolean not null default false,
    fatura_baslik        text,
    alis_fatura_id       integer not null default 0,
    satis_fatura_id      integer not null default 0,
    doviz_kuru           text,
    doviz_miktari        numeric(18, 4) not null default 0,
    cek_vade             timestamp,
    cek_tutar            numeric(18, 4) not null default 0,
    cek_banka_id         integer not null default 0,
    senet_cari_id        integer not null default 0,
    senet_vade_tarihi    timestamp,
    senet_tutar          numeric(18, 4) not null default 0,
    vadeli_tutar         numeric(18, 4) not null default 0,
    fatura_no            text,
    kredi_karti_banka_id integer not null default 0,
    guncel_kur           numeric(18, 4) not null default 0,
    indirim_miktar       numeric(18, 4) not null default 0,
    banka_pos_id         integer not null default 0,
    kredi_karti_id       integer not null default 0,
    kasaya_dahil         integer not null default 0,
    kapatildi            boolean not null default false,
    user_id              integer not null default 0
);
create table if not exists ralsarel_tbl_cari_hareket_deleted (
    id                   integer not null default 0,
    cari_id              integer not null default 0,
    tarih                timestamp,
    islem_tipi           integer not null default 0,
    islem_id             integer not null default 0,
    vade_tarihi          timestamp,
    borc                 numeric(18, 4) not null default 0,
    alacak               numeric(18, 4) not null default 0,
    aciklama             text,
    odeme_tipi           integer not null default 0,
    nakit_alinan         numeric(18, 4) not null default 0,
    kredi_karti_alinan   numeric(18, 4) not null default 0,
    takas_durum          integer not null default 0,
    fatura_tarihi        timestamp,
    vergi_dairesi        text,
    vergi_no             text,
    adres                text,
    faturali_satis       boolean not null default false,
    fatura_baslik        text,
    alis_fatura_id       integer not null default 0,
    satis_fatura_id      integer not null default 0,
    doviz_kuru           text,
    doviz_miktari        numeric(18, 4) not null default 0,
    cek_vade             timestamp,
    cek_tutar            numeric(18, 4) not null default 0,
    cek_banka_id         integer not null default 0,
    senet_cari_id        integer not null default 0,
    senet_vade_tarihi    timestamp,
    senet_tutar          numeric(18, 4) not null default 0,
    vadeli_tutar         numeric(18, 4) not null default 0,
    fatura_no            text,
    kredi_karti_banka_id integer not null default 0,
    guncel_kur           numeric(18, 4) not null default 0,
    indirim_miktar       numeric(18, 4) not null default 0,
    banka_pos_id         integer not null default 0,
    kredi_karti_id       integer not null default 0,
    kasaya_dahil         integer not null default 0,
    kapatildi            boolean not null default false,
    user_id              integer not null default 0,
    op_date              timestamp
);
create table if not exists ralsarel_tbl_cari_hareket_deleted_v2 (
    id                   integer not null default 0,
    cari_id              integer not null default 0,
    tarih                timestamp,
    islem_tarihi         timestamp,
    islem_tipi           integer not null default 0,
    islem_id             integer not null default 0,
    vade_tarihi          timestamp,
    borc                 numeric(18, 4) not null default 0,
    alacak               numeric(18, 4) not null default 0,
    aciklama             text,
    odeme_tipi           integer not null default 0,
    tutar                numeric(18, 4) not null default 0,
    doviz_turu           text,
    doviz_miktari        numeric(18, 4) not null default 0,
    puan_miktari         numeric(18, 4) not null default 0,
    cek_banka_id         integer not null default 0,
    kredi_karti_banka_id integer not null default 0,
    banka_pos_id         integer not null default 0,
    kredi_karti_id       integer not null default 0,
    kasaya_dahil         integer not null default 0,
    kapatildi            boolean not null default false,
    user_id              integer not null default 0,
    op_date              timestamp
);
create table if not exists ralsarel_tbl_cari_hareket_tmp (
    id                   serial primary key,
    cari_id              integer not null default 0,
    tarih                timestamp,
    islem_tipi           integer not null default 0,
    islem_id             integer not null default 0,
    vade_tarihi          timestamp,
    borc                 numeric(18, 4) not null default 0,
    alacak               numeric(18, 4) not null default 0,
    aciklama             text,
    odeme_tipi           integer not null default 0,
    nakit_alinan         numeric(18, 4) not null default 0,
    kredi_karti_alinan   numeric(18, 4) not null default 0,
    takas_durum          integer not null default 0,
    fatura_tarihi        timestamp,
    vergi_dairesi        text,
    vergi_no             text,
    adres                text,
    faturali_satis       boolean not null default false,
    fatura_baslik        text,
    alis_fatura_id       integer not null default 0,
    satis_fatura_id      integer not null default 0,
    doviz_kuru           text,
    doviz_miktari        numeric(18, 4) not null default 0,
    cek_vade             timestamp,
    cek_tutar            numeric(18, 4) not null default 0,
    cek_banka_id         integer not null default 0,
    senet_cari_id        integer not null default 0,
    senet_vade_tarihi    timestamp,
    senet_tutar          numeric(18, 4) not null default 0,
    vadeli_tutar         numeric(18, 4) not null default 0,
    fatura_no            text,
    kredi_karti_banka_id integer not null default 0,
    guncel_kur           numeric(18, 4) not null default 0,
    indirim_miktar       numeric(18, 4) not null default 0,
    banka_pos_id         integer not null default 0,
    kredi_karti_id       integer not null default 0,
    kasaya_dahil         integer not null default 0,
    kapatildi            boolean not null default false,
    user_id              integer not null default 0,
    op_date              timestamp
);
create table if not exists ralsarel_tbl_cari_hareket_tmp_v2 (
    id                   serial primary key,
    cari_id              integer not null default 0,
    tarih                timestamp,
    islem_tarihi         timestamp,
    islem_tipi           integer not null default 0,
    islem_id             integer not null default 0,
    vade_tarihi          timestamp,
    borc                 numeric(18, 4) not null default 0,
    alacak               numeric(18, 4) not null default 0,
    aciklama             text,
    odeme_tipi           integer not null default 0,
    tutar                numeric(18, 4) not null default 0,
    doviz_turu           text,
    doviz_miktari        numeric(18, 4) not null default 0,
    puan_miktari         numeric(18, 4) not null default 0,
    cek_banka_id         integer not null default 0,
    kredi_karti_banka_id integer not null default 0,
    banka_pos_id         integer not null default 0,
    kredi_karti_id       integer not null default 0,
    kasaya_dahil         integer not null default 0,
    kapatildi            boolean not null default false,
    user_id              integer not null default 0,
    op_date              timestamp
);
create table if not exists ralsarel_tbl_cari_hareket_v2 (
    id                   serial primary key,
    cari_id              integer not null default 0,
    tarih                timestamp,
    islem_tarihi         timestamp,
    islem_tipi           integer not null default 0,
    islem_id             integer not null default 0,
    vade_tarihi          timestamp,
    borc                 numeric(18, 4) not null default 0,
    alacak               numeric(18, 4) not null default 0,
    aciklama             text,
    odeme_tipi           integer not null default 0,
    tutar                numeric(18, 4) not null default 0,
    doviz_turu           text,
    doviz_miktari        numeric(18, 4) not null default 0,
    puan_miktari         numeric(18, 4) not null default 0,
    cek_banka_id         integer not null default 0,
    kredi_karti_banka_id integer not null default 0,
    banka_pos_id         integer not null default 0,
    kredi_karti_id       integer not null default 0,
    kasaya_dahil         integer not null default 0,
    kapatildi            boolean not null default false,
    user_id              integer not null default 0
);
create table if not exists ralsarel_tbl_cari_hasta (
    id                     integer primary key default nextval('ralsarel_seq_cari_id'),
    tckn                   varchar(11),
    unvani                 varchar(250),
    hasta_cari_grup_id     integer not null default 0,
    kurum1                 integer not null default 0,
    kurum2                 integer not null default 0,
    kurum3                 integer not null default 0,
    kurum1_iskonto_grup    integer not null default 0,
    kurum2_iskonto_grup    integer not null default 0,
    dogum_yeri             text,
    dogum_tarihi           timestamp,
    cinsiyeti              integer not null default 0,
    vergi_dairesi          text,
    tel1                   text,
    tel2                   text,
    gsm1                   text,
    gsm2                   text,
    faks                   text,
    email                  text,
    adres1                 text,
    adres2                 text,
    sehir                  text,
    ilce                   text,
    semt                   text,
    web                    text,
    notlar                 text,
    is_adi                 text,
    is_gorevi              text,
    is_adres               text,
    is_sehir               text,
    is_semt                text,
    is_ilce                text,
    is_tel                 text,
    is_faks                text,
    is_mail                text,
    is_web                 text,
    ozel_kod_1             text,
    ozel_kod_2             text,
    yakini_isim            text,
    yakini_tel             text,
    ozel_indirim_orani     numeric(18, 4) not null default 0,
    satis_fiyat_secim      integer not null default 0,
    veresiye               numeric(18, 4) not null default 0,
    veresiye_verme         boolean not null default false,
    emanet_verme           boolean not null default false,
    fb_alkol               integer not null default 0,
    fb_sigara              boolean not null default false,
    fb_cocuk_sayisi        integer not null default 0,
    fb_bilgi_alma          boolean not null default false,
    adi                    varchar(100),
    kurum3_iskonto_grup    integer not null default 0,
    soyadi                 varchar(100),
    kurum_1_sicil_no       text,
    kurum_2_sicil_no       text,
    kurum_3_sicil_no       text,
    ozel_takip             boolean not null default false,
    pasif                  boolean not null default false,
    emanet_bakiye          numeric(18, 4) not null default 0,
    alacak_bakiye          numeric(18, 4) not null default 0,
    borc_bakiye            numeric(18, 4) not null default 0,
    ilac_dozaj_takip_iptal boolean not null default false,
    sms_onay               boolean not null default false,
    rapor_takip_iptal      boolean not null default false,
    search_text            text,
    emanet                 numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_cari_hasta_veresiye_satis (
    satis_fatura_id integer not null default 0,
    hasta_id        integer not null default 0,
    islem_tarihi    timestamp,
    vade_tarihi     timestamp,
    kalan_borc      numeric(18, 4) not null default 0,
    toplam_borc     numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_cari_hastane (
    id                integer primary key default nextval('ralsarel_seq_cari_id'),
    hastaneno         text,
    hastaneadi        text,
    basamak           integer not null default 0,
    ozelhastane       boolean not null default false,
    adres1            text,
    tel1              text,
    tel2              text,
    vergi_dairesi_adi text,
    vergi_no          text,
    il                text,
    muhasebekodu      text,
    ilgilikisi        text,
    ilgilitel         text,
    search_text       text
);
create table if not exists ralsarel_tbl_cari_hastane_yedek (
    id                serial primary key,
    hastaneno         text,
    hastaneadi        text,
    basamak           integer not null default 0,
    ozelhastane       boolean not null default false,
    adres1            text,
    tel1              text,
    tel2              text,
    vergi_dairesi_adi text,
    vergi_no          text,
    il                text,
    muhasebekodu      text,
    ilgilikisi        text,
    ilgilitel         text
);
create table if not exists ralsarel_tbl_cari_kurum (
    id                               integer primary key default nextval('ralsarel_seq_cari_id'),
    kurumkodu                        varchar(50),
    kurumadi                         varchar(250) not null default '',
    vergidairesi                     text,
    vergino                          text,
    adres                            text,
    glnno                            text,
    tel1                             text,
    tel2                             text,
    fax                              text,
    eposta                           text,
    web                              text,
    kurum_turu                       integer not null default 0,
    ulke                             text,
    ozelkod1                         text,
    ozelindirimorani                 numeric(18, 4) not null default 0,
    muhasebekodu                     text,
    eczanebedeliuygula               boolean not null default false,
    ilgili                           text,
    ozelkurum                        boolean not null default false,
    recetegecerliliksuresi           integer not null default 0,
    kurum_odeme_tipi                 integer not null default 0,
    ana_kurum                        boolean not null default false,
    ilac_katilim_payi_elden_tahsilat boolean not null default false,
    fiyat_farki_kuruma_isle          boolean not null default false,
    fiyat_farkina_ek_iskonto_uygula  boolean not null default false,
    search_text                      text,
    il_kodu                          integer not null default 0,
    ilce_adi                         text,
    uts_kurum_kodu                   text,
    yetkili_ad                       text,
    yetkili_soyad                    text,
    kamu_kurumu                      integer not null default 0,
    efatura_iban_id                  integer not null default 0
);
create table if not exists ralsarel_tbl_cari_notlar (
    id           serial primary key,
    cari_not     text,
    kayit_tarihi timestamp,
    cari_id      integer not null default 0,
    kullanici_id integer not null default 0,
    uyari_not    boolean not null default false
);
create table if not exists ralsarel_tbl_cari_other (
    id                integer primary key default nextval('ralsarel_seq_cari_id'),
    cariadi           text,
    tel               text,
    fax               text,
    eposta            text,
    yetkilikisi       text,
    vergino           text,
    carikodu          text,
    vergi_dairesi_adi text,
    adres             text,
    search_text       text
);
create table if not exists ralsarel_tbl_cari_sube (
    id             serial primary key,
    cari_id        integer not null default 0,
    uts_kurum_kodu text,
    sube_unvan     text,
    aktif          boolean not null default false
);
create table if not exists ralsarel_tbl_cari_tip (
    id        smallserial primary key,
    cari_tipi text
);
create table if not exists ralsarel_tbl_cek_senet_durum (
    id              serial primary key,
    cari_hareket_id integer not null default 0,
    durum           integer not null default 0,
    islem_tarihi    timestamp
);
create table if not exists ralsarel_tbl_check_list (
    check_list_id  serial primary key,
    gorev          text,
    appointment_id text
);
create table if not exists ralsarel_tbl_custom_menu_fields (
    id            serial primary key,
    name          text,
    function_name text,
    logo          text
);
create table if not exists ralsarel_tbl_custom_menu_match (
    id          serial primary key,
    user_id     integer not null default 0,
    field_id    integer not null default 0,
    field_order integer not null default 0
);
create table if not exists ralsarel_tbl_custom_menu_settings (
    id         serial primary key,
    user_id    integer not null default 0,
    is_active  boolean not null default false,
    is_default boolean not null default false
);
create table if not exists ralsarel_tbl_deneme (
    den integer not null default 0
);
create table if not exists ralsarel_tbl_dosya (
    id          serial primary key,
    file_name   text,
    path        text,
    islem_tipi  integer not null default 0,
    target_id   integer not null default 0,
    create_date timestamp,
    file_data   text
);
create table if not exists ralsarel_tbl_duyuru (
    id serial primary key
);
create table if not exists ralsarel_tbl_eczacipos_queue_list (
    id                     serial primary key,
    satis_fatura_id        integer not null default 0,
    paraustu               numeric(18, 4) not null default 0,
    invoiceid_post         bigint not null default 0,
    date_post              timestamp,
    pospaymentid_post      bigint not null default 0,
    currentidentifier_post text,
    currentfirstname_post  text,
    currentlastname_post   text,
    totalamount_post       numeric(18, 4) not null default 0,
    totalamount            numeric(18, 4) not null default 0,
    currentidentifier      text,
    currentfirstname       text,
    currentlastname        text,
    currentcity            text,
    currentdistrict        text,
    currentemail           text,
    currenttitle           text,
    currenttaxofficecode   text,
    recsource              text,
    cashamount             numeric(18, 4),
    creditcardfirstamount  numeric(18, 4),
    creditcardsecondamount numeric(18, 4),
    openaccountamount      numeric(18, 4),
    explanation            text,
    status                 text,
    finished               boolean not null default false,
    updatedate             timestamp,
    terminalserialnumber   text,
    documentno             text,
    islemaciklama          text,
    locked                 boolean not null default false,
    efttransferamount      numeric(18, 4) not null default 0,
    cari_id                integer not null default 0
);
create table if not exists ralsarel_tbl_eczane_iban (
    id            serial primary key,
    iban_etiketi  text,
    iban_numarasi text
);
create table if not exists ralsarel_tbl_efatura_entegration (
    id                   serial primary key,
    relation_code        text,
    fatura_no            text,
    fatura_xml           text,
    islem_tarihi         timestamp,
    response_code        text,
    response_explanation text,
    response_cause       text,
    fatura_durum         integer not null default 0,
    fatura_turu          integer not null default 0
);
create table if not exists ralsarel_tbl_efatura_eslestirme (
    cari_id               integer not null default 0,
    e_fatura_sistemi_kodu text,
    e_fatura_sistem_id    integer not null default 0,
    aktarim_tipi          integer not null default 0,
    xml_aktarim_aktif     boolean not null default false
);
create table if not exists ralsarel_tbl_efatura_urun_es (
    id             smallserial primary key,
    ozel_kod       text,
    efatura_sistem integer not null default 0,
    urun_id        integer not null default 0
);
create table if not exists ralsarel_tbl_ek_barkod (
    urun_id     integer not null default 0,
    urun_barkod text,
    aktif       boolean not null default false,
    id          serial primary key,
    rx_kod_id   integer not null default 0
);
create table if not exists ralsarel_tbl_emanet (
    id                serial primary key,
    hasta_id          integer,
    urun_id           integer not null,
    emanet_tarihi     timestamp not null default now(),
    vade_tarihi       timestamp,
    gecerli_psf_tutar numeric(18, 4) not null default 0,
    emanet_notu       text,
    kapandi           boolean not null default false,
    qr_code_id        integer not null default 0,
    emanet_fiyat_notu text,
    toplu_aktarim     boolean not null default false
);
create table if not exists ralsarel_tbl_emanet_satis (
    id             serial primary key,
    emanet_id      integer not null default 0,
    satis_kalem_id integer not null default 0
);
create table if not exists ralsarel_tbl_eski_ilaclar (
    id                   serial primary key,
    hasta_id             integer not null default 0,
    recete_no            text,
    ilac_adi             text,
    ilac_id              integer not null default 0,
    recete_tarihi        timestamp,
    ilac_alim_tarihi     timestamp,
    verilebilecegi_tarih timestamp,
    adet                 integer not null default 0,
    ilac_kullanimi       text,
    rapor_teshisi        text,
    urun_barkod          text,
    uyari_kodu           text
);
create table if not exists ralsarel_tbl_evnoro_icmal_faturalar (
    id                       serial primary key,
    icmal_id                 integer not null default 0,
    ralsarel_satis_fatura_id integer not null default 0,
    created_date             timestamp
);
create table if not exists ralsarel_tbl_farmainbox_bildirim (
    id                serial primary key,
    recete_numarasi   text,
    satis_fatura_id   integer not null default 0,
    bildirim_basarili boolean not null default false,
    bildirim_tarihi   timestamp,
    bildirim_tutar    numeric(18, 4) not null default 0,
    bildirim_id       integer not null default 0,
    bildirim_tipi     integer not null default 0,
    recete_bilgisi    text
);
create table if not exists ralsarel_tbl_fatura (
    fatura_id                   serial primary key,
    islem_tipi                  smallint not null default 0,
    fatura_tipi                 smallint not null default 0,
    irsaliye_tarih              timestamp,
    fatura_tarih                timestamp not null default now(),
    cari_tipi                   smallint not null default 0,
    cari_id                     integer,
    irsaliye_no                 text,
    fatura_no                   varchar(50),
    aciklama                    text,
    toplam_net_fiyat            numeric(18, 4) not null default 0,
    toplam_brut_fiyat           numeric(18, 4) not null default 0,
    depocu_fiyati               numeric(18, 4) not null default 0,
    kki_artisi_var              boolean not null default false,
    kki_dususu_var              boolean not null default false,
    fiyat_artisi_var            boolean not null default false,
    fiyat_dususu_var            boolean not null default false,
    kirmizi_recete_var          boolean not null default false,
    yesil_recete_var            boolean not null default false,
    iskonto_oncesi_tutar        numeric(18, 4) not null default 0,
    toplam_fiyata_iskonto_oran  numeric(18, 4) not null default 0,
    toplam_fiyata_iskonto_tutar numeric(18, 4) not null default 0,
    satici_gln                  text,
    urun_tipi                   integer not null default 0,
    efatura_aktarim             boolean not null default false,
    alim_bildirimi_yapilmis     boolean not null default false
);
create table if not exists ralsarel_tbl_fatura_kalem (
    fatura_kalem_id                 serial primary key,
    fatura_id                       integer not null,
    urun_id                         integer not null,
    mal_adet                        integer not null default 0,
    mal_fazlasi_adet                integer not null default 0,
    fiyat_tarihi                    timestamp,
    kk_iskontosu_orani              numeric(18, 4) not null default 0,
    mf_iskontosu_orani              numeric(18, 4) not null default 0,
    aidiet_iskontosu_orani          numeric(18, 4) not null default 0,
    ticari_iskonto_orani            numeric(18, 4) not null default 0,
    ozel_iskonto_orani              numeric(18, 4) not null default 0,
    kampanya_iskontosu_orani        numeric(18, 4) not null default 0,
    kk_iskontosu_tutar              numeric(18, 4) not null default 0,
    mf_iskontosu_tutar              numeric(18, 4) not null default 0,
    aidiet_iskonto_tutar            numeric(18, 4) not null default 0,
    ticari_iskonto_tutar            numeric(18, 4) not null default 0,
    ozel_iskonto_tutar              numeric(18, 4) not null default 0,
    kampanya_iskontosu_tutar        numeric(18, 4) not null default 0,
    toplam_iskonto_tutar            numeric(18, 4) not null default 0,
    toplam_iskonto_oran             numeric(18, 4) not null default 0,
    depocu_fiyati                   numeric(18, 4) not null default 0,
    birim_net_fiyat                 numeric(18, 4) not null default 0,
    birim_brut_fiyat                numeric(18, 4) not null default 0,
    kdv_oran                        numeric(18, 4) not null default 0,
    kdv_tutar                       numeric(18, 4) not null default 0,
    vade_tarihi                     timestamp,
    kki_farki_var                   boolean not null default false,
    fiyat_farki                     smallint not null default 0,
    recete_durumu                   smallint not null default 0,
    kki_farki                       smallint not null default 0,
    urun_efatura_kodu               text,
    fatura_genel_iskonto_tutar_payi numeric(18, 4) not null default 0,
    fatura_genel_iskonto_oran       numeric(18, 4) not null default 0,
    satir_iskontosu                 numeric(18, 4) not null default 0,
    satir_tutari                    numeric(18, 4) not null default 0,
    toplam_psf_tutar                numeric(18, 4) not null default 0,
    toplam_net_tutar                numeric(18, 4) not null default 0,
    iade_kalem                      boolean not null default false,
    edak_bildirim_durumu            boolean not null default false,
    edak_hata_durumu                text,
    siparis_id                      integer not null default 0,
    kupon_var                       boolean not null default false
);
create table if not exists ralsarel_tbl_fatura_kalem_silinenler (
    fatura_kalem_id                 integer not null default 0,
    fatura_id                       integer not null default 0,
    urun_id                         integer not null default 0,
    mal_adet                        smallint not null default 0,
    mal_fazlasi_adet                smallint not null default 0,
    fiyat_tarihi                    timestamp,
    kk_iskontosu_orani              numeric(18, 4) not null default 0,
    mf_iskontosu_orani              numeric(18, 4) not null default 0,
    aidiet_iskontosu_orani          numeric(18, 4) not null default 0,
    ticari_iskonto_orani            numeric(18, 4) not null default 0,
    ozel_iskonto_orani              numeric(18, 4) not null default 0,
    kampanya_iskontosu_orani        numeric(18, 4) not null default 0,
    kk_iskontosu_tutar              numeric(18, 4) not null default 0,
    mf_iskontosu_tutar              numeric(18, 4) not null default 0,
    aidiet_iskonto_tutar            numeric(18, 4) not null default 0,
    ticari_iskonto_tutar            numeric(18, 4) not null default 0,
    ozel_iskonto_tutar              numeric(18, 4) not null default 0,
    kampanya_iskontosu_tutar        numeric(18, 4) not null default 0,
    toplam_iskonto_tutar            numeric(18, 4) not null default 0,
    toplam_iskonto_oran             numeric(18, 4) not null default 0,
    depocu_fiyati                   numeric(18, 4) not null default 0,
    birim_net_fiyat                 numeric(18, 4) not null default 0,
    birim_brut_fiyat                numeric(18, 4) not null default 0,
    kdv_oran                        numeric(18, 4) not null default 0,
    kdv_tutar                       numeric(18, 4) not null default 0,
    vade_tarihi                     timestamp,
    kki_farki_var                   boolean not null default false,
    fiyat_farki                     smallint not null default 0,
    recete_durumu                   smallint not null default 0,
    kki_farki                       smallint not null default 0,
    urun_efatura_kodu               text,
    fatura_genel_iskonto_tutar_payi numeric(18, 4) not null default 0,
    fatura_genel_iskonto_oran       numeric(18, 4) not null default 0,
    satir_iskontosu                 numeric(18, 4) not null default 0,
    satir_tutari                    numeric(18, 4) not null default 0,
    toplam_psf_tutar                numeric(18, 4) not null default 0,
    toplam_net_tutar                numeric(18, 4) not null default 0,
    iade_kalem                      boolean not null default false,
    edak_bildirim_durumu            boolean not null default false,
    edak_hata_durumu                text,
    siparis_id                      integer not null default 0
);
create table if not exists ralsarel_tbl_fatura_silinenler (
    fatura_id                   integer not null default 0,
    islem_tipi                  smallint not null default 0,
    fatura_tipi                 smallint not null default 0,
    irsaliye_tarih              timestamp,
    fatura_tarih                timestamp,
    cari_tipi                   smallint not null default 0,
    cari_id                     integer not null default 0,
    irsaliye_no                 text,
    fatura_no                   text,
    aciklama                    text,
    toplam_net_fiyat            numeric(18, 4) not null default 0,
    toplam_brut_fiyat           numeric(18, 4) not null default 0,
    depocu_fiyati               numeric(18, 4) not null default 0,
    kki_artisi_var              boolean not null default false,
    kki_dususu_var              boolean not null default false,
    fiyat_artisi_var            boolean not null default false,
    fiyat_dususu_var            boolean not null default false,
    kirmizi_recete_var          boolean not null default false,
    yesil_recete_var            boolean not null default false,
    iskonto_oncesi_tutar        numeric(18, 4) not null default 0,
    toplam_fiyata_iskonto_oran  numeric(18, 4) not null default 0,
    toplam_fiyata_iskonto_tutar numeric(18, 4) not null default 0,
    satici_gln                  text,
    urun_tipi                   integer not null default 0,
    efatura_aktarim             boolean not null default false,
    alim_bildirimi_yapilmis     boolean not null default false
);
create table if not exists ralsarel_tbl_filtre (
    id              smallserial primary key,
    filtre_tipi     smallint not null default 0,
    filtre_ismi     text,
    is_editable     boolean not null default false,
    filtre_xml      text,
    filtre_aciklama text
);
create table if not exists ralsarel_tbl_firma (
    kod       integer not null default 0,
    madde     text,
    edak_kod  integer not null default 0,
    adres     text,
    ilgili    text,
    tel       text,
    eposta    text,
    firma_not text
);
create table if not exists ralsarel_tbl_gecmis_sayim_alt_sayim (
    id               serial primary key,
    sayim_id         integer not null default 0,
    alt_sayim_isim   text,
    depo_sayimi      boolean not null default false,
    son_kayit_tarihi timestamp,
    kullanici_id     integer not null default 0,
    kullanici_adi    text
);
create table if not exists ralsarel_tbl_gecmis_sayim_ana_sayim (
    id              serial primary key,
    sayim_tarih     timestamp,
    sayim_kullanici integer not null default 0,
    sayim_isim      text,
    sayim_tipi      integer not null default 0
);
create table if not exists ralsarel_tbl_gecmis_sayim_karekod_bilgi (
    id                      serial primary key,
    urun_id                 integer not null default 0,
    sayim_bilgi_id          integer not null default 0,
    qr_kod_id               integer not null default 0,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    bulundugu_yer           integer not null default 0,
    giris_kullanici         integer not null default 0,
    durum                   integer not null default 0,
    manuel_karekod          boolean not null default false
);
create table if not exists ralsarel_tbl_gecmis_sayim_urun_bilgi (
    id               serial primary key,
    urun_id          integer not null default 0,
    alt_sayim_id     integer not null default 0,
    urun_barkod      text,
    stok_adet        integer not null default 0,
    son_kullanici_id integer not null default 0,
    raf_yeri         text,
    karekodlu_sayim  boolean not null default false,
    sistem_stok_adet integer not null default 0
);
create table if not exists ralsarel_tbl_genel_gider_fatura (
    gg_fatura_id    serial primary key,
    cari_id         integer not null default 0,
    fatura_tarihi   timestamp,
    toplam_tutar    numeric(18, 4) not null default 0,
    aciklama        text,
    fatura_no       text,
    satis_fatura_id integer not null default 0
);
create table if not exists ralsarel_tbl_genel_gider_fatura_kalemler (
    gg_fatura_kalem_id serial primary key,
    gg_fatura_id       integer not null default 0,
    urun_adi           text,
    icsel_miktar       text,
    miktar             integer not null default 0,
    tutar              numeric(18, 4) not null default 0,
    gg_kalem_id        integer not null default 0,
    kdv                numeric(18, 4) not null default 0,
    toplam_tutar       numeric(18, 4) not null default 0,
    net_toplam_tutar   numeric(18, 4) not null default 0,
    net_tutar          numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_genel_gider_kalemler (
    id            serial primary key,
    kalem_adi     text,
    muhasebe_kodu text
);
create table if not exists ralsarel_tbl_gln_info (
    id              bigserial primary key,
    paydas_isim     text,
    paydas_tip      integer not null default 0,
    paydas_sehir    text,
    paydas_tel      text,
    paydas_adres    text,
    paydas_aktif_mi boolean not null default false,
    paydas_gln      text,
    paydas_email    text,
    paydas_yetkili  text
);
create table if not exists ralsarel_tbl_hasta_cari_grup (
    id                    serial primary key,
    grup_ismi             text,
    satis_fiyati          integer not null default 0,
    indirim_orani         numeric(18, 4) not null default 0,
    grup_notu             text,
    emanetleri_dahil_etme boolean not null default false
);
create table if not exists ralsarel_tbl_hasta_rapor (
    id                 serial primary key,
    hasta_id           integer not null default 0,
    rapor_no           text,
    rapor_takip_no     text,
    rapor_tarihi       timestamp,
    rapor_bitis_tarihi timestamp
);
create table if not exists ralsarel_tbl_hasta_rapor_aciklama (
    id       serial primary key,
    rapor_id integer not null default 0,
    aciklama text
);
create table if not exists ralsarel_tbl_hasta_rapor_doktor (
    id         serial primary key,
    rapor_id   integer not null default 0,
    diploma_no text,
    tescil_no  text,
    brans      text,
    ad         text,
    soyad      text
);
create table if not exists ralsarel_tbl_hasta_rapor_etken_madde (
    id              serial primary key,
    rapor_id        integer not null default 0,
    etken_madde_adi text,
    sgk_kodu        text,
    tedavi_sema     text
);
create table if not exists ralsarel_tbl_hasta_rapor_tani (
    id                  serial primary key,
    rapor_id            integer not null default 0,
    tani                text,
    tani_detay_kod      text,
    tani_detay_aciklama text,
    baslangic_tarihi    timestamp,
    bitis_tarihi        timestamp
);
create table if not exists ralsarel_tbl_hasta_raporlar (
    id                 serial primary key,
    hasta_id           integer not null default 0,
    tani               text,
    rapor_no           text,
    rapor_tarihi       timestamp,
    rapor_bitis_tarihi timestamp
);
create table if not exists ralsarel_tbl_hasta_resim (
    resim_id    serial primary key,
    hasta_id    integer not null default 0,
    resim_dosya text,
    resim_adi   text
);
create table if not exists ralsarel_tbl_hasta_sms_gonderilen (
    id                  serial primary key,
    hasta_id            integer not null default 0,
    sms_tarihi          timestamp,
    sms_turu            integer not null default 0,
    islem_no            integer not null default 0,
    sms_text            text,
    tel                 text,
    rapor_no            text,
    islem_turu          integer not null default 0,
    isaretleyen_user_id integer not null default 0
);
create table if not exists ralsarel_tbl_hasta_sms_grup (
    id           serial primary key,
    sms_grup_adi text,
    kayit_tarihi timestamp,
    kullanici_id integer not null default 0
);
create table if not exists ralsarel_tbl_hasta_sms_grup_baglanti (
    id          serial primary key,
    hasta_id    integer not null default 0,
    sms_grup_id integer not null default 0
);
create table if not exists ralsarel_tbl_hasta_takip (
    id              serial primary key,
    hasta_id        integer not null default 0,
    tarih           timestamp,
    ktansiyon       text,
    btansiyon       text,
    aseker          text,
    tseker          text,
    totalkolesterol text,
    ldlkolesterol   text,
    hdlkolesterol   text,
    trikolesterol   text,
    nabiz           text
);
create table if not exists ralsarel_tbl_hasta_teshis_grup (
    id        serial primary key,
    grup_ismi text,
    grup_kodu text
);
create table if not exists ralsarel_tbl_hasta_teshis_grup_eslestirme (
    teshis_grup_id integer not null default 0,
    hasta_id       integer not null default 0,
    eklenme_tarihi timestamp,
    id             serial primary key
);
create table if not exists ralsarel_tbl_hazir_sms (
    id     serial primary key,
    baslik text,
    icerik text,
    tipi   integer not null default 0
);
create table if not exists ralsarel_tbl_hesaplar (
    id          serial primary key,
    bankaid     integer not null default 0,
    iban        text,
    hesapno     text,
    sube        text,
    posvarmi    boolean not null default false,
    kacgunsonra integer not null default 0,
    komisyon    numeric(18, 4) not null default 0,
    hesap_adi   text
);
create table if not exists ralsarel_tbl_icd10_hasta_eslestirme (
    id       serial primary key,
    hasta_id integer not null default 0,
    icd10_id integer not null default 0
);
create table if not exists ralsarel_tbl_icsel_barkod (
    urun_id                integer not null default 0,
    icsel_urun_id          integer not null default 0,
    adet                   integer not null default 0,
    birim_maliyet          numeric(18, 4) not null default 0,
    birim_net_fiyat        numeric(18, 4) not null default 0,
    kdv_oran               numeric(18, 4) not null default 0,
    kdv_tutar              numeric(18, 4) not null default 0,
    fatura_otomatik_yansit boolean not null default false
);
create table if not exists ralsarel_tbl_il (
    id    smallserial primary key,
    iladi text
);
create table if not exists ralsarel_tbl_ilac_kullanim_zamani (
    id                 serial primary key,
    kullanim_zamani    text,
    guncellenebilir_mi boolean not null default false
);
create table if not exists ralsarel_tbl_indirim_grup (
    id           serial primary key,
    indirim_adi  text,
    indirim_oran numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_its_bildirim (
    id                      serial primary key,
    qr_code_id              integer not null default 0,
    bildirim_tarih          timestamp,
    bildirim_tr_no          text,
    status_code             text,
    succeed                 boolean not null default false,
    bildirim_tipi           integer not null default 0,
    ignore                  boolean not null default false,
    oto_bildirim_id         integer not null default 0,
    islem_gln               text,
    recete_no               text,
    satis_id                integer not null default 0,
    eczane_kodu             text,
    seri_numarasi           text,
    global_ticaret_numarasi text,
    parti_numarasi          text,
    urun_id                 integer not null default 0,
    manuel_bildirim         boolean not null default false,
    hasta_tckn              text
);
create table if not exists ralsarel_tbl_jobs_history (
    jobs_history_id serial primary key,
    check_list_id   integer not null default 0,
    tarih           timestamp,
    appointment_id  text,
    kullanici_id    integer not null default 0
);
create table if not exists ralsarel_tbl_kampanya (
    id                     serial primary key,
    adi                    text,
    kampanya_urun_kaynak   boolean not null default false,
    urun_grup_id           integer not null default 0,
    asgari_adet            integer not null default 0,
    iskonto_oran           numeric(18, 4) not null default 0,
    asgari_tutar           numeric(18, 4) not null default 0,
    iskonto_tutar          numeric(18, 4) not null default 0,
    toplam_adet            integer not null default 0,
    toplam_tutar           numeric(18, 4) not null default 0,
    baslangic_tarihi       timestamp,
    bitis_tarihi           timestamp,
    bitis_tarihi_varmi     boolean not null default false,
    mevcut_adet            integer not null default 0,
    mevcut_tutar           numeric(18, 4) not null default 0,
    kampanya_notu          text,
    kampanya_fiyatgor_notu text,
    kampanya_tip           integer not null default 0,
    puan_oran              integer not null default 0,
    puan_tutar             integer not null default 0
);
create table if not exists ralsarel_tbl_kampanya_havuz_urun (
    id                     serial primary key,
    kampanya_id            integer not null default 0,
    kampanya_havuz_urun_id integer not null default 0
);
create table if not exists ralsarel_tbl_kampanya_urun_grup (
    id      serial primary key,
    grupadi text
);
create table if not exists ralsarel_tbl_kampanya_urunleri (
    id                    serial primary key,
    kampanya_urun_grup_id integer not null default 0,
    urun_id               integer not null default 0
);
create table if not exists ralsarel_tbl_kan_urunu_teshis_kanama_yeri (
    id                 serial primary key,
    recete_id          integer not null default 0,
    hasta_adi          text,
    tckn               text,
    teshis_kanama_yeri text,
    recete_tarih       timestamp,
    protokol_no        text,
    recete_turu        text
);
create table if not exists ralsarel_tbl_kapanmis_satis_kalem (
    id                       serial primary key,
    urun_id                  integer not null default 0,
    urun_adet                integer not null default 0,
    psf_tutar                numeric(18, 4) not null default 0,
    kamu_fiyat               numeric(18, 4) not null default 0,
    fiyat_fark               numeric(18, 4) not null default 0,
    kapanmis_satis_fatura_id integer not null default 0
);
create table if not exists ralsarel_tbl_kapanmis_satislar (
    id              serial primary key,
    acilma_tarihi   timestamp,
    kapanma_tarihi  timestamp,
    aktif_kullanici integer not null default 0,
    hasta_id        integer not null default 0,
    satis_tipi      integer not null default 0
);
create table if not exists ralsarel_tbl_kasa_belirle (
    id                   serial primary key,
    kasa_belirleme_tarih timestamp,
    tutar                numeric(18, 4) not null default 0,
    user_id              integer not null default 0,
    kasa_user_id         integer not null default 0
);
create table if not exists ralsarel_tbl_kasa_hareket (
    id                  serial primary key,
    islem_tarihi        timestamp,
    kasa_giris          numeric(18, 4) not null default 0,
    kasa_cikis          numeric(18, 4) not null default 0,
    user_id             integer not null default 0,
    kasa_belirle_islemi boolean not null default false,
    hareketlere_isle    boolean not null default false,
    kasa_belirle_id     integer not null default 0,
    kasa_user_id        integer not null default 0
);
create table if not exists ralsarel_tbl_kasa_menu_match (
    id          serial primary key,
    field_id    integer not null default 0,
    user_id     integer not null default 0,
    field_order integer not null default 0
);
create table if not exists ralsarel_tbl_kasa_tahsilat (
    id                    serial primary key,
    satis_fatura_id       integer not null default 0,
    islem_tarihi          timestamp not null default now(),
    aktif                 boolean not null default true,
    kapanma_tarihi        timestamp,
    user_id               integer,
    cari_hasap_odeme_turu integer not null default 1,
    cari_hesap_tutar      numeric(18, 4) not null default 0,
    cari_hesap_islem_tipi integer not null default 0,
    cari_hesap_cari_id    integer not null default 0,
    cari_hesap_id         integer not null default 0,
    cari_hasap_mi         boolean not null default false,
    olusturma_zamani      timestamp,
    satis_silme_onayimi   boolean not null default false,
    satis_iade_mi         boolean not null default false,
    satis_iade_id         integer not null default 0,
    genel_gider_id        integer not null default 0,
    kasaya_dahil          integer not null default 0,
    status                integer not null default 0
);
create table if not exists ralsarel_tbl_kesilen_fatura (
    id            serial primary key,
    fatura_no     text,
    fatura_tarihi timestamp,
    islem_tipi    integer not null default 0,
    islem_id      integer not null default 0,
    iptal_mi      boolean not null default false,
    fatura_baslik text,
    vergi_dairesi text,
    vergi_no      text,
    adres         text,
    hizmet_bedeli numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_kofre_bilgi (
    id           serial primary key,
    kofre_adi    text,
    toplam_adet  integer not null default 0,
    satilan_adet integer not null default 0,
    tutar        numeric(18, 4) not null default 0,
    barkod       text,
    kofre_not    text,
    kofre_tarih  timestamp
);
create table if not exists ralsarel_tbl_kofre_urun (
    kofre_id  integer not null default 0,
    urun_id   integer not null default 0,
    urun_adet integer not null default 0
);
create table if not exists ralsarel_tbl_kredi_kartlari (
    id           serial primary key,
    bankaid      integer not null default 0,
    kartadi      text,
    hesapkesimi  integer not null default 0,
    sonodeme     integer not null default 0,
    kart_limit   numeric(18, 4) not null default 0,
    uyari_limiti numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_kritik_stok (
    id                  serial primary key,
    urun_id             integer not null default 0,
    yil                 integer not null default 0,
    ocak_kritik_stok    integer not null default 0,
    subat_kritik_stok   integer not null default 0,
    mart_kritik_stok    integer not null default 0,
    nisan_kritik_stok   integer not null default 0,
    mayis_kritik_stok   integer not null default 0,
    haziran_kritik_stok integer not null default 0,
    temmuz_kritik_stok  integer not null default 0,
    agustos_kritik_stok integer not null default 0,
    eylul_kritik_stok   integer not null default 0,
    ekim_kritik_stok    integer not null default 0,
    kasim_kritik_stok   integer not null default 0,
    aralik_kritik_stok  integer not null default 0
);
create table if not exists ralsarel_tbl_kullanici_lisans_bilgi (
    id              serial primary key,
    udid            text,
    udid_key        text,
    runtime_version text,
    licence_key     text,
    licence_count   integer not null default 0,
    pc_name         varchar(200)
);
create table if not exists ralsarel_tbl_kullanici_tipleri (
    id         serial primary key,
    isim       varchar(100) not null,
    is_admin   boolean not null default false,
    can_delete boolean not null default true,
    is_deleted boolean not null default false
);
create table if not exists ralsarel_tbl_kullanicilar (
    id                smallserial primary key,
    kullanici_adi     varchar(100) not null,
    kullanici_sifre   varchar(200) not null default '',
    kullanici_tipi    integer not null default 0,
    kullanici_aktif   boolean not null default false,
    user_session_key  varchar(200) not null default '',
    last_active_date  timestamp not null default now(),
    is_deleted        boolean not null default false,
    adi               varchar(100),
    soyadi            varchar(100),
    telefon           varchar(50),
    gsm               varchar(50),
    adres             text,
    fotograf          text,
    last_machine_name varchar(200)
);
create table if not exists ralsarel_tbl_kur (
    kur_sembol text,
    kur_adi    text,
    tarih      timestamp,
    kur_deger  numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_kurum_fatura (
    id                  serial primary key,
    kurum_id            integer not null default 0,
    fatura_turu         text,
    islem_tarihi        timestamp,
    toplam_brut_fiyat   numeric(18, 4) not null default 0,
    fatura_no           text,
    dokum_no            text,
    fatura_tipi         integer not null default 0,
    fatura_baslik       text,
    vergi_dairesi       text,
    vergi_no            text,
    toplam_kurum_tutari numeric(18, 4) not null default 0,
    kapatildi_mi        boolean not null default false,
    hizmet_bedeli       numeric(18, 4) not null default 0,
    net_odenecek_tutar  numeric(18, 4) not null default 0,
    fatura_tarihi       timestamp
);
create table if not exists ralsarel_tbl_kurum_indirim_eslestirme (
    id                     serial primary key,
    kurum_id               integer not null default 0,
    indirim_grup_id        integer not null default 0,
    aktif                  boolean not null default false,
    raporlu_kurumsal       numeric(18, 4) not null default 0,
    raporlu_hkp            numeric(18, 4) not null default 0,
    normal_kurumsal        numeric(18, 4) not null default 0,
    normal_hkp             numeric(18, 4) not null default 0,
    ilac_beraberi_kurumsal numeric(18, 4) not null default 0,
    ilac_beraberi_hkp      numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_majistral_bilgi (
    id                   serial primary key,
    barkod               text,
    adi                  text,
    kullanim             text,
    tutar                numeric(18, 4) not null default 0,
    rapor                text,
    preparat_turu        text,
    bolunmus_tozlar      text,
    bolunmus_tozlar_adet integer not null default 0,
    ambalaj_turu         text,
    ambalaj_boyut        text,
    ambalaj_adet         integer not null default 0,
    steril               boolean not null default false,
    nobet                boolean not null default false,
    doz1                 integer not null default 0,
    doz2                 integer not null default 0,
    periyot              integer not null default 0,
    periyot_birimi       text,
    satis_kalem_id       integer not null default 0
);
create table if not exists ralsarel_tbl_majistral_hammadde (
    id                 serial primary key,
    majistral_bilgi_id integer not null default 0,
    hammadde_adi       text,
    miktari            double precision not null default 0,
    birim              text
);
create table if not exists ralsarel_tbl_medula_aktarilamayan_recete (
    id                    serial primary key,
    user_id               integer not null default 0,
    recete_no             text,
    tekrar_sayisi         integer not null default 0,
    ignored               boolean not null default false,
    aktarim_deneme_tarihi timestamp
);
create table if not exists ralsarel_tbl_medula_erecete_bilgi (
    id           serial primary key,
    erecete_no   text,
    erecete_html text
);
create table if not exists ralsarel_tbl_medula_ilaclar (
    ambalaj_no integer not null default 0,
    barkod     text,
    ilac_adi   text
);
create table if not exists ralsarel_tbl_medula_karekod_bilgi (
    id                      serial primary key,
    urun_id                 integer not null default 0,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    recete_numarasi         text
);
create table if not exists ralsarel_tbl_medula_qr (
    id                      serial primary key,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    recete_no               text,
    qr_not                  text
);
create table if not exists ralsarel_tbl_medula_rapor_notu (
    id             serial primary key,
    recete_no      text,
    rapor_no       text,
    rapor_notu     text,
    rapor_not_tipi integer not null default 0,
    created_date   timestamp,
    modified_date  timestamp,
    created_user   integer not null default 0,
    updated_user   integer not null default 0
);
create table if not exists ralsarel_tbl_medula_recete_bilgi (
    id           serial primary key,
    recete_no    text,
    urun_id      integer not null default 0,
    yazilan_adet integer not null default 0
);
create table if not exists ralsarel_tbl_medula_recete_notu (
    id               serial primary key,
    recete_id        integer not null default 0,
    recete_no        text,
    atanan_kullanici text,
    recete_notu      text,
    kontrol_edildi   boolean not null default false,
    islem_tarihi     timestamp
);
create table if not exists ralsarel_tbl_medula_recete_onay (
    id                serial primary key,
    recete_id         integer not null default 0,
    recete_no         text,
    kullanici_id      integer not null default 0,
    islem_tarihi      timestamp,
    onay_iptal_tarihi timestamp
);
create table if not exists ralsarel_tbl_medula_recete_uyari (
    id         serial primary key,
    satis_id   integer not null default 0,
    uyari_kodu text,
    recete_no  text,
    urun_id    integer not null default 0,
    teshis     text
);
create table if not exists ralsarel_tbl_medula_recete_uyari_kodu (
    id                    serial primary key,
    satis_id              integer not null default 0,
    uyari_kodu            text,
    satis_fatura_kalem_id integer not null default 0
);
create table if not exists ralsarel_tbl_medula_silinen_recete (
    id                  integer not null default 0,
    user_id             integer not null default 0,
    islem_no            text,
    ignored             boolean not null default false,
    silme_deneme_tarihi timestamp
);
create table if not exists ralsarel_tbl_medula_uyari_kodu_tanim (
    id               serial primary key,
    uyari_kodu       text,
    uyari_kodu_tanim text
);
create table if not exists ralsarel_tbl_muayene (
    id             serial primary key,
    satis_id       integer not null default 0,
    katilim_ucreti numeric(18, 4) not null default 0,
    recete_no      text,
    tahsil_edildi  text,
    takip_no       text,
    takip_tarihi   timestamp,
    tesis_adi      text,
    tesis_bolum    text
);
create table if not exists ralsarel_tbl_mustahzar_crypt (
    urun_id      integer not null default 0,
    urun_barkod  bytea,
    kamu_kodu    bytea,
    urun_adi     bytea,
    aciklama     bytea,
    medula_tanim bytea,
    sgketkinkod  bytea
);
create table if not exists ralsarel_tbl_mustahzar_esgrup (
    urun_id integer not null default 0,
    tarih   timestamp,
    esgrup  text,
    id      serial primary key,
    refgrup text
);
create table if not exists ralsarel_tbl_mustahzar_fiyat_belirleme_yapilacak (
    urun_id     integer not null default 0,
    islem_tarih timestamp
);
create table if not exists ralsarel_tbl_mustahzar_fmg (
    olcu  integer not null default 0,
    duzey text
);
create table if not exists ralsarel_tbl_mustahzar_para_birim (
    id         serial primary key,
    urun_id    integer not null default 0,
    tarih      timestamp,
    para_birim integer not null default 0
);
create table if not exists ralsarel_tbl_mustahzar_refgrup (
    id      serial primary key,
    esgrup  text,
    tarih   timestamp,
    refgrup text,
    aktif   boolean not null default false
);
create table if not exists ralsarel_tbl_mustahzar_temel (
    urun_id                            serial primary key,
    urun_barkod                        varchar(50),
    kamu_kodu                          text,
    urun_adi                           varchar(250) not null default '',
    recete_tipi                        text,
    uretici_firma                      text,
    raf_yeri                           text,
    ilac_kdv_oran                      numeric(18, 4) not null default 0,
    depocu_fiyat                       numeric(18, 4) not null default 0,
    eczane_fiyat                       numeric(18, 4) not null default 0,
    eczane_kar_orani                   numeric(18, 4) not null default 0,
    fiyat_tarih                        timestamp,
    stok_miktari                       integer not null default 0,
    kritik_stok_miktari                integer not null default 0,
    guncelleme_tarihi                  timestamp,
    kk_iskontosu                       numeric(18, 4) not null default 0,
    icsel_miktar                       integer not null default 0,
    takibi_zorunlu                     integer not null default 0,
    ilac_tipi                          integer not null default 0,
    eczane_kar_tutar                   numeric(18, 4) not null default 0,
    kamu_fiyat                         numeric(18, 4) not null default 0,
    karliliga_tabi_birim_maliyet       numeric(18, 4) not null default 0,
    karekod_bildirimi_zorunlu          boolean not null default false,
    aktarimda_birim_miktari_sor        boolean not null default false,
    kullanici_fiyat_1                  numeric(18, 4) not null default 0,
    kullanici_fiyat_1_son_tarih        timestamp,
    kullanici_fiyat_2                  numeric(18, 4) not null default 0,
    kullanici_fiyat_2_son_tarih        timestamp,
    optimum_stok                       integer not null default 0,
    kritik_stok_gun                    integer not null default 0,
    optimum_stok_gun                   integer not null default 0,
    mf_birim_maliyet_hesaba_dahil_etme boolean not null default false,
    firma_id                           integer not null default 0,
    miad_takip_et                      boolean not null default false,
    satis_listesi_aktif                boolean not null default false,
    uparams                            text,
    birimoran                          numeric(18, 4) not null default 0,
    olcu                               integer not null default 0,
    atc                                text,
    jenerik                            integer not null default 0,
    ruhsat_veren                       integer not null default 0,
    olcu_ad                            text,
    kutu                               text,
    resim_no                           integer not null default 0,
    kullanim                           integer not null default 0,
    ozel                               integer not null default 0,
    proskubkt                          integer not null default 0,
    rxesdeger                          integer not null default 0,
    gebelik                            text,
    aciklama                           text,
    kaynak                             integer not null default 0,
    ozel_urun_kodu                     text,
    oparams                            text,
    edak_kodu                          text,
    medula_tanim                       text,
    sgketkinkod                        text,
    birimadet                          numeric(18, 4) not null default 0,
    birimadetbirim                     text,
    hastanemiktar                      numeric(18, 4) not null default 0,
    hastanebirim                       text,
    ozel_fiyat                         numeric(18, 4) not null default 0,
    satis_filtreleme_tipi              integer not null default 0,
    urun_notunu_faturada_goster        boolean not null default false,
    plu_numarasi                       text,
    plu_maske                          text,
    urun_grup                          integer not null default 0,
    search_text                        text,
    recetesiz_satilamaz_aktif          boolean not null default false,
    fiyat_farki_al                     boolean not null default false,
    manuel_fiyat_farki                 numeric(18, 4) not null default 0,
    urun_fiyat_secimi                  integer not null default 0,
    emanet_verilemez                   boolean not null default false,
    uretimyeri                         text,
    kisitli_recete                     boolean not null default false,
    uts_urun                           boolean not null default false,
    eczane_farki                       numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_mustahzar_temel_deleted (
    urun_id        integer not null default 0,
    urun_barkod    text,
    urun_adi       text,
    silinme_tarihi timestamp
);
create table if not exists ralsarel_tbl_mustahzar_tokluk_durum (
    id           serial primary key,
    urun_id      integer not null default 0,
    tokluk_durum integer not null default 0
);
create table if not exists ralsarel_tbl_mustahzar_urun_aciklama (
    id            serial primary key,
    urun_id       integer not null default 0,
    aciklama      text,
    aciklama_tipi integer not null default 0,
    esdeger       text
);
create table if not exists ralsarel_tbl_mustahzar_uygulama_yol (
    id               serial primary key,
    madde            text,
    nci              text,
    aciklama         text,
    fda              text,
    saglik_bakanligi text,
    kolay_ad         text
);
create table if not exists ralsarel_tbl_mustahzar_uygulama_yol_eslestirme (
    olcu integer not null default 0,
    kod  integer not null default 0,
    id   serial primary key
);
create table if not exists ralsarel_tbl_nem_isi_takip (
    nesne_id   integer not null default 0,
    tarih      timestamp,
    nem_orani1 integer not null default 0,
    sicaklik1  numeric(18, 4) not null default 0,
    nem_orani2 integer not null default 0,
    sicaklik2  numeric(18, 4) not null default 0,
    nem_orani3 integer not null default 0,
    sicaklik3  numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_nem_isi_takip_nesne (
    id        serial primary key,
    nesne_adi text
);
create table if not exists ralsarel_tbl_nobet_bilgi (
    id              serial primary key,
    baslangic_saati timestamp,
    bitis_saati     timestamp,
    nobet_tarih     timestamp
);
create table if not exists ralsarel_tbl_okc (
    id                serial primary key,
    okc_name          text,
    connected_pc_name text,
    shared            boolean not null default false,
    active            boolean not null default false,
    okc_setting       text,
    okc_types_id      integer not null default 0,
    deleted           boolean not null default false
);
create table if not exists ralsarel_tbl_okc_operation (
    id        bigserial primary key,
    operation text,
    request   text,
    response  text,
    state     integer not null default 0,
    device_id integer not null default 0
);
create table if not exists ralsarel_tbl_okc_pc_order (
    id       serial primary key,
    okc_id   integer not null default 0,
    pc_name  text,
    order_no integer not null default 0
);
create table if not exists ralsarel_tbl_okc_queue (
    id            serial primary key,
    okc_id        integer not null default 0,
    pc_name       text,
    durum         integer not null default 0,
    receipt_data  text,
    created_date  timestamp,
    user_id       integer not null default 0,
    modified_date timestamp
);
create table if not exists ralsarel_tbl_okc_status (
    okc_id              integer not null default 0,
    status              integer not null default 0,
    last_update_time    timestamp,
    last_connected_time timestamp,
    queue_count         integer not null default 0
);
create table if not exists ralsarel_tbl_okc_types (
    id               serial primary key,
    device_mark      text,
    connection_type  integer not null default 0,
    connection_info  text,
    device_type      integer not null default 0,
    device_model     text,
    max_device_count integer not null default 0,
    device_active    boolean not null default false,
    service_type     integer not null default 0
);
create table if not exists ralsarel_tbl_personel_calisma_saati (
    id               serial primary key,
    gun              integer not null default 0,
    baslangic_saati  timestamp,
    bitis_saati      timestamp,
    guncelleme_tarih timestamp,
    aktif            boolean not null default false
);
create table if not exists ralsarel_tbl_personel_cari_hareket (
    id           serial primary key,
    user_id      integer not null default 0,
    islem_tarihi timestamp,
    islem_tipi   integer not null default 0,
    tutar        numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_prim_hedef (
    id  serial primary key,
    xml text
);
create table if not exists ralsarel_tbl_printer_templates_fields (
    id                  serial primary key,
    template_type       integer not null default 0,
    name                text,
    friendly_name       text,
    support_field_types text
);
create table if not exists ralsarel_tbl_printer_templates_listfield_fields (
    id           serial primary key,
    field_id     integer not null default 0,
    listfield_id integer not null default 0,
    column_order integer not null default 0,
    column_width double precision not null default 0
);
create table if not exists ralsarel_tbl_printer_templates_saves (
    id            serial primary key,
    source_code   text,
    template_type integer not null default 0,
    name          text,
    isdefault     boolean not null default false,
    isselected    boolean not null default false
);
create table if not exists ralsarel_tbl_printer_templates_types (
    id            serial primary key,
    printer_type  integer not null default 0,
    label_mode    integer not null default 0,
    template_type integer not null default 0
);
create table if not exists ralsarel_tbl_product_read_log (
    id           serial primary key,
    urun_id      integer not null default 0,
    urun_barkod  text,
    urun_karekod text,
    user_id      integer not null default 0,
    page_type    integer not null default 0,
    read_time    timestamp
);
create table if not exists ralsarel_tbl_qr_kod (
    qr_code_id              serial primary key,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    karekod_durum           integer not null default 0,
    alis_fatura_kalem_id    integer not null default 0,
    urun_id                 integer not null,
    alis_bildirimi          boolean not null default false,
    satis_fatura_kalem_id   integer not null default 0,
    satis_bildirimi         boolean not null default false,
    takas_id                integer not null default 0,
    takas_tipi              integer not null default 0,
    takas_bildirimi         boolean not null default false,
    emanet_id               integer not null default 0,
    stokta_mi               boolean not null default false,
    bulundugu_yer           integer not null default 1,
    son_islem_its_kod       integer not null default 0,
    aktif                   boolean not null default false,
    alim_iade_kalem_id      integer not null default 0,
    alim_iade_bildirimi     boolean not null default false,
    its_sonuc               text,
    manuel_karekod          boolean not null default false
);
create table if not exists ralsarel_tbl_qr_kod_its_hata (
    id              serial primary key,
    islem_tipi      integer not null default 0,
    islem_tarihi    timestamp,
    hata_kodu       text,
    hata_tipi       integer not null default 0,
    qr_kod_id       integer not null default 0,
    notification_id text
);
create table if not exists ralsarel_tbl_qr_kod_pasif (
    id                serial primary key,
    qr_kod_id         integer not null default 0,
    islem_tarihi      timestamp,
    urun_id           integer not null default 0,
    karekodlu_mu      boolean not null default false,
    yazdirildi        boolean not null default false,
    deaktivasyon_tipi integer not null default 0
);
create table if not exists ralsarel_tbl_qr_kod_silinenler (
    qr_code_id              integer not null default 0,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    status                  text,
    iade_bildirimi          boolean not null default false,
    satici_gln              text
);
create table if not exists ralsarel_tbl_recete_icd (
    id        serial primary key,
    recete_id integer not null default 0,
    tani      text,
    icd10     text
);
create table if not exists ralsarel_tbl_recete_teslim_alan_silinenler (
    id               integer not null default 0,
    recete_sahibi_id integer not null default 0,
    teslim_alan_id   integer not null default 0
);
create table if not exists ralsarel_tbl_satis_fatura (
    id                   serial primary key,
    islem_tipi           integer not null default 1,
    satis_tarih          timestamp not null default now(),
    cari_id              integer,
    aciklama             text,
    iskontosuz_tutar     numeric(18, 4) not null default 0,
    satis_oran_iskonto   numeric(18, 4) not null default 0,
    satis_tutar_iskonto  numeric(18, 4) not null default 0,
    kdv_tutar            numeric(18, 4) not null default 0,
    toplam_net_fiyat     numeric(18, 4) not null default 0,
    toplam_brut_fiyat    numeric(18, 4) not null default 0,
    hasta_payi           numeric(18, 4) not null default 0,
    kurum_payi           numeric(18, 4) not null default 0,
    satis_bildirim_durum integer not null default 0,
    receteli             boolean not null default false,
    hasta_id             integer,
    medulali             boolean not null default false,
    toplam_fark          numeric(18, 4) not null default 0,
    recete_turu          text,
    medula_recete_turu   text,
    disariya_satis       boolean not null default false,
    yazarkasa_no         text,
    kurum_fatura_id      integer not null default 0,
    toplu_satis_id       integer not null default 0,
    durum                integer not null default 0
);
create table if not exists ralsarel_tbl_satis_fatura_kalem (
    id                                      serial primary key,
    satis_fatura_id                         integer not null,
    urun_id                                 integer not null,
    yazilan_adet                            integer not null default 0,
    verilen_adet                            integer not null default 0,
    yazili_ilac                             integer not null default 0,
    ilac_baslangic_tarihi                   timestamp,
    ilac_bitis_tarihi                       timestamp,
    periyot_birim                           integer not null default 0,
    periyot_tip                             integer not null default 0,
    doz                                     integer not null default 0,
    verilebilecegi_tarih                    timestamp,
    raporlu                                 boolean not null default false,
    uyarilar                                text,
    doz_miktar                              numeric(18, 4) not null default 0,
    rapor_kodu                              text,
    majistral_icerik                        boolean not null default false,
    majistral_kalem_id                      integer not null default 0,
    urun_gecerli_psf_fiyat                  numeric(18, 4) not null default 0,
    urun_gecerli_kamu_fiyat                 numeric(18, 4) not null default 0,
    gecerli_kdv_orani                       numeric(18, 4) not null default 0,
    toplam_iskontosuz_tutar                 numeric(18, 4) not null default 0,
    satir_iskontosu_oran                    numeric(18, 4) not null default 0,
    satir_iskontosu_tutar                   numeric(18, 4) not null default 0,
    kampanya                                boolean not null default false,
    kofre                                   boolean not null default false,
    kampanya_id                             integer not null default 0,
    kofre_id                                integer not null default 0,
    kampanya_iskontosu_oran                 numeric(18, 4) not null default 0,
    kampanya_iskontosu_tutar                numeric(18, 4) not null default 0,
    kampanya_baremi                         integer not null default 0,
    kampanya_dagilimi                       numeric(18, 4) not null default 0,
    birim_fark                              numeric(18, 4) not null default 0,
    toplam_fark                             numeric(18, 4) not null default 0,
    kurum_payi_oran                         numeric(18, 4) not null default 0,
    hasta_payi_oran                         numeric(18, 4) not null default 0,
    kurum_payi_tutar                        numeric(18, 4) not null default 0,
    hasta_payi_tutar                        numeric(18, 4) not null default 0,
    receteli_satis_odeme_secimi             integer not null default 0,
    net_birim_tutar                         numeric(18, 4) not null default 0,
    brut_birim_tutar                        numeric(18, 4) not null default 0,
    genel_iskonto_sonrasi_toplam_brut_tutar numeric(18, 4) not null default 0,
    donemsel_birim_maliyet                  numeric(18, 4) not null default 0,
    kki_oran                                numeric(18, 4) not null default 0,
    kki_tutar                               numeric(18, 4) not null default 0,
    genel_iskonto_sonrasi_toplam_net_tutar  numeric(18, 4) not null default 0,
    secilmis_satis_fiyati                   numeric(18, 4) not null default 0,
    erapor_no                               text,
    erapor_tarihi                           timestamp,
    kampanya_uygulama_adet                  integer not null default 0,
    kampanya_uygulama_tutar                 numeric(18, 4) not null default 0,
    is_emanet                               boolean not null default false,
    emanet_adet                             integer not null default 0,
    kofre_iskontosu_tutar                   numeric(18, 4) not null default 0,
    kofre_iskontosu_oran                    numeric(18, 4) not null default 0,
    satir_iskontolu_brut_tutar              numeric(18, 4) not null default 0,
    satir_iskontolu_net_tutar               numeric(18, 4) not null default 0,
    kampanya_iskontolu_brut_tutar           numeric(18, 4) not null default 0,
    kampanya_iskontolu_net_tutar            numeric(18, 4) not null default 0,
    kofre_iskontolu_brut_tutar              numeric(18, 4) not null default 0,
    kofre_iskontolu_net_tutar               numeric(18, 4) not null default 0,
    urun_gecerli_depocu_fiyat               numeric(18, 4) not null default 0,
    kalem_tum_iskontolar_sonrasi_net_tutar  numeric(18, 4) not null default 0,
    kalem_tum_iskontolar_sonrasi_brut_tutar numeric(18, 4) not null default 0,
    rapor_no                                text,
    eczane_farki                            numeric(18, 4) not null default 0,
    emanet_id                               integer not null default 0
);
create table if not exists ralsarel_tbl_satis_fatura_kalem_silinenler (
    id                                      integer not null default 0,
    satis_fatura_id                         integer not null default 0,
    urun_id                                 integer not null default 0,
    yazilan_adet                            integer not null default 0,
    verilen_adet                            integer not null default 0,
    yazili_ilac                             integer not null default 0,
    ilac_baslangic_tarihi                   timestamp,
    ilac_bitis_tarihi                       timestamp,
    periyot_birim                           integer not null default 0,
    periyot_tip                             integer not null default 0,
    doz                                     integer not null default 0,
    verilebilecegi_tarih                    timestamp,
    raporlu                                 boolean not null default false,
    uyarilar                                text,
    doz_miktar                              numeric(18, 4) not null default 0,
    rapor_kodu                              text,
    majistral_icerik                        boolean not null default false,
    majistral_kalem_id                      integer not null default 0,
    urun_gecerli_psf_fiyat                  numeric(18, 4) not null default 0,
    urun_gecerli_kamu_fiyat                 numeric(18, 4) not null default 0,
    gecerli_kdv_orani                       numeric(18, 4) not null default 0,
    toplam_iskontosuz_tutar                 numeric(18, 4) not null default 0,
    satir_iskontosu_oran                    numeric(18, 4) not null default 0,
    satir_iskontosu_tutar                   numeric(18, 4) not null default 0,
    kampanya                                boolean not null default false,
    kofre                                   boolean not null default false,
    kampanya_id                             integer not null default 0,
    kofre_id                                integer not null default 0,
    kampanya_iskontosu_oran                 numeric(18, 4) not null default 0,
    kampanya_iskontosu_tutar                numeric(18, 4) not null default 0,
    kampanya_baremi                         integer not null default 0,
    kampanya_dagilimi                       numeric(18, 4) not null default 0,
    birim_fark                              numeric(18, 4) not null default 0,
    toplam_fark                             numeric(18, 4) not null default 0,
    kurum_payi_oran                         numeric(18, 4) not null default 0,
    hasta_payi_oran                         numeric(18, 4) not null default 0,
    kurum_payi_tutar                        numeric(18, 4) not null default 0,
    hasta_payi_tutar                        numeric(18, 4) not null default 0,
    receteli_satis_odeme_secimi             integer not null default 0,
    net_birim_tutar                         numeric(18, 4) not null default 0,
    brut_birim_tutar                        numeric(18, 4) not null default 0,
    genel_iskonto_sonrasi_toplam_brut_tutar numeric(18, 4) not null default 0,
    donemsel_birim_maliyet                  numeric(18, 4) not null default 0,
    kki_oran                                numeric(18, 4) not null default 0,
    kki_tutar                               numeric(18, 4) not null default 0,
    genel_iskonto_sonrasi_toplam_net_tutar  numeric(18, 4) not null default 0,
    secilmis_satis_fiyati                   numeric(18, 4) not null default 0,
    erapor_no                               text,
    erapor_tarihi                           timestamp,
    kampanya_uygulama_adet                  integer not null default 0,
    kampanya_uygulama_tutar                 numeric(18, 4) not null default 0,
    is_emanet                               boolean not null default false,
    emanet_adet                             integer not null default 0,
    kofre_iskontosu_tutar                   numeric(18, 4) not null default 0,
    kofre_iskontosu_oran                    numeric(18, 4) not null default 0,
    satir_iskontolu_brut_tutar              numeric(18, 4) not null default 0,
    satir_iskontolu_net_tutar               numeric(18, 4) not null default 0,
    kampanya_iskontolu_brut_tutar           numeric(18, 4) not null default 0,
    kampanya_iskontolu_net_tutar            numeric(18, 4) not null default 0,
    kofre_iskontolu_brut_tutar              numeric(18, 4) not null default 0,
    kofre_iskontolu_net_tutar               numeric(18, 4) not null default 0,
    urun_gecerli_depocu_fiyat               numeric(18, 4) not null default 0,
    kalem_tum_iskontolar_sonrasi_net_tutar  numeric(18, 4) not null default 0,
    kalem_tum_iskontolar_sonrasi_brut_tutar numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_satis_fatura_silinenler (
    id                   integer not null default 0,
    islem_tipi           integer not null default 0,
    satis_tarih          timestamp,
    cari_id              integer not null default 0,
    aciklama             text,
    iskontosuz_tutar     numeric(18, 4) not null default 0,
    satis_oran_iskonto   numeric(18, 4) not null default 0,
    satis_tutar_iskonto  numeric(18, 4) not null default 0,
    kdv_tutar            numeric(18, 4) not null default 0,
    toplam_net_fiyat     numeric(18, 4) not null default 0,
    toplam_brut_fiyat    numeric(18, 4) not null default 0,
    hasta_payi           numeric(18, 4) not null default 0,
    kurum_payi           numeric(18, 4) not null default 0,
    satis_bildirim_durum integer not null default 0,
    receteli             boolean not null default false,
    hasta_id             integer not null default 0,
    medulali             boolean not null default false,
    toplam_fark          numeric(18, 4) not null default 0,
    recete_turu          text,
    medula_recete_turu   text,
    silme_tarihi         timestamp,
    disariya_satis       boolean not null default false,
    yazarkasa_no         text,
    kurum_fatura_id      integer not null default 0,
    toplu_satis_id       integer not null default 0,
    durum                integer not null default 0,
    user_id              integer not null default 0
);
create table if not exists ralsarel_tbl_satis_iade_fatura (
    id                serial primary key,
    cari_id           integer not null default 0,
    satis_tarih       timestamp,
    toplam_brut_fiyat numeric(18, 4) not null default 0,
    toplam_net_tutar  numeric(18, 4) not null default 0,
    kdv_tutar         numeric(18, 4) not null default 0,
    yazarkasa_no      text,
    satis_fatura_id   integer not null default 0,
    user_id           integer not null default 0,
    durum             integer not null default 0
);
create table if not exists ralsarel_tbl_satis_iade_fatura_kalem (
    id                   serial primary key,
    urun_id              integer not null default 0,
    satis_iade_fatura_id integer not null default 0,
    adet                 integer not null default 0,
    birim_fiyat          numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_satis_iade_qr_kod (
    id                      serial primary key,
    qr_code_id              integer not null default 0,
    satis_iade_kalem_id     integer not null default 0,
    urun_id                 integer not null default 0,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    satis_fatura_id         integer not null default 0
);
create table if not exists ralsarel_tbl_satis_kullanici_bilgi (
    id                    serial primary key,
    satis_fatura_id       integer not null default 0,
    satis_fatura_kalem_id integer not null default 0,
    urun_id               integer not null default 0,
    urun_adet             integer not null default 0,
    kullanici_id          integer not null default 0
);
create table if not exists ralsarel_tbl_satis_kurye (
    id       serial primary key,
    satis_id integer not null default 0,
    baslik   text,
    icerik   text
);
create table if not exists ralsarel_tbl_satis_recete (
    id                        serial primary key,
    fatura_id                 integer not null,
    hasta_id                  integer not null default 0,
    kurum_id                  integer,
    hastane_id                integer not null default 0,
    doktor_id                 integer not null default 0,
    ilac_alim_tarihi          timestamp,
    recete_tarihi             timestamp,
    islem_tarihi              timestamp,
    protokol_no               text,
    erecete_no                varchar(50),
    recete_alt_turu           integer not null default 0,
    muayene_ucret             numeric(18, 4) not null default 0,
    hasta_katilim_payi        numeric(18, 4) not null default 0,
    provizyon_tipi            text,
    doktor_diploma_tescil_no  text,
    doktor_tipi               text,
    doktor_diploma_no         text,
    hasta_ad_soyad            text,
    recete_turu               text,
    raporlu                   boolean not null default false,
    majistral                 boolean not null default false,
    islem_no                  varchar(50),
    renkli_recete_seri_no     text,
    rec_kat_payi_elden        numeric(18, 4) not null default 0,
    rec_kat_payi_maastan      numeric(18, 4) not null default 0,
    mua_kat_payi_elden        numeric(18, 4) not null default 0,
    mua_kat_payi_maastan      numeric(18, 4) not null default 0,
    ecz_indirim_tutari        numeric(18, 4) not null default 0,
    il_katki_payi             numeric(18, 4) not null default 0,
    fiyat_farki               numeric(18, 4) not null default 0,
    kdv8                      numeric(18, 4) not null default 0,
    toplam_tutar              numeric(18, 4) not null default 0,
    kdv18                     numeric(18, 4) not null default 0,
    odenecek_tutar            numeric(18, 4) not null default 0,
    hasta_toplam_tutar        numeric(18, 4) not null default 0,
    hasta_turu                integer not null default 0,
    kapsam_tip                integer not null default 0,
    kurum_indirim_id          integer not null default 0,
    ilac_katilim_payi_elden   boolean not null default false,
    medula_fatura_tipi        text,
    faturalandirilma_tarihi   timestamp,
    faturalandirilmis         boolean not null default false,
    dokum_no                  text,
    kurum_fatura_no           text,
    fiyat_farki_kuruma_yansit boolean not null default false,
    manuel_recete             boolean not null default false,
    kurum_fatura_id           integer not null default 0,
    recete_defter_numarasi    integer not null default 0,
    kontrol_edildi            boolean not null default false,
    sonlandirilmis            boolean not null default false,
    toplu_aktarim             boolean not null default false,
    cezaevi_recete            boolean not null default false,
    uyari_kontrol             boolean not null default false,
    evnoro_raporulu_recete    boolean not null default false,
    sonlandirilma_durum       integer not null default 0
);
create table if not exists ralsarel_tbl_satis_recete_silinenler (
    id                        integer not null default 0,
    fatura_id                 integer not null default 0,
    hasta_id                  integer not null default 0,
    kurum_id                  integer not null default 0,
    hastane_id                integer not null default 0,
    doktor_id                 integer not null default 0,
    ilac_alim_tarihi          timestamp,
    recete_tarihi             timestamp,
    islem_tarihi              timestamp,
    protokol_no               text,
    erecete_no                text,
    recete_alt_turu           integer not null default 0,
    muayene_ucret             numeric(18, 4) not null default 0,
    hasta_katilim_payi        numeric(18, 4) not null default 0,
    provizyon_tipi            text,
    doktor_diploma_tescil_no  text,
    doktor_tipi               text,
    doktor_diploma_no         text,
    hasta_ad_soyad            text,
    recete_turu               text,
    raporlu                   boolean not null default false,
    majistral                 boolean not null default false,
    islem_no                  text,
    renkli_recete_seri_no     text,
    rec_kat_payi_elden        numeric(18, 4) not null default 0,
    rec_kat_payi_maastan      numeric(18, 4) not null default 0,
    mua_kat_payi_elden        numeric(18, 4) not null default 0,
    mua_kat_payi_maastan      numeric(18, 4) not null default 0,
    ecz_indirim_tutari        numeric(18, 4) not null default 0,
    il_katki_payi             numeric(18, 4) not null default 0,
    fiyat_farki               numeric(18, 4) not null default 0,
    kdv8                      numeric(18, 4) not null default 0,
    toplam_tutar              numeric(18, 4) not null default 0,
    kdv18                     numeric(18, 4) not null default 0,
    odenecek_tutar            numeric(18, 4) not null default 0,
    hasta_toplam_tutar        numeric(18, 4) not null default 0,
    hasta_turu                integer not null default 0,
    kapsam_tip                integer not null default 0,
    kurum_indirim_id          integer not null default 0,
    ilac_katilim_payi_elden   boolean not null default false,
    medula_fatura_tipi        text,
    faturalandirilma_tarihi   timestamp,
    faturalandirilmis         boolean not null default false,
    dokum_no                  text,
    kurum_fatura_no           text,
    fiyat_farki_kuruma_yansit boolean not null default false,
    manuel_recete             boolean not null default false,
    kurum_fatura_id           integer not null default 0,
    recete_defter_numarasi    integer not null default 0,
    kontrol_edildi            boolean not null default false,
    sonlandirilmis            boolean not null default false,
    toplu_aktarim             boolean not null default false,
    cezaevi_recete            boolean not null default false,
    uyari_kontrol             boolean not null default false,
    evnoro_raporulu_recete    boolean not null default false,
    sonlandirilma_durum       integer not null default 0
);
create table if not exists ralsarel_tbl_sayim_alt_sayim (
    id               serial primary key,
    sayim_id         integer not null default 0,
    alt_sayim_isim   text,
    depo_sayimi      boolean not null default false,
    son_kayit_tarihi timestamp,
    kullanici_id     integer not null default 0,
    kullanici_adi    text
);
create table if not exists ralsarel_tbl_sayim_ana_sayim (
    id              serial primary key,
    sayim_tarih     timestamp,
    sayim_kullanici integer not null default 0,
    sayim_isim      text,
    sayim_tipi      integer not null default 0
);
create table if not exists ralsarel_tbl_sayim_eslesmeyenler (
    id serial primary key
);
create table if not exists ralsarel_tbl_sayim_karekod_bilgi (
    id                      serial primary key,
    urun_id                 integer not null default 0,
    sayim_bilgi_id          integer not null default 0,
    qr_kod_id               integer not null default 0,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    bulundugu_yer           integer not null default 0,
    giris_kullanici         integer not null default 0,
    durum                   integer not null default 0,
    manuel_karekod          boolean not null default false
);
create table if not exists ralsarel_tbl_sayim_urun_bilgi (
    id               serial primary key,
    urun_id          integer not null default 0,
    alt_sayim_id     integer not null default 0,
    urun_barkod      text,
    stok_adet        integer not null default 0,
    son_kullanici_id integer not null default 0,
    raf_yeri         text,
    karekodlu_sayim  boolean not null default false,
    sistem_stok_adet integer
);
create table if not exists ralsarel_tbl_silinen_emanetler (
    id                   integer not null default 0,
    hasta_id             integer not null default 0,
    urun_id              integer not null default 0,
    emanet_tarihi        timestamp,
    islem_tarihi         timestamp,
    qr_code_id           integer not null default 0,
    gecerli_satis_fiyati numeric(18, 4) not null default 0,
    islem_tipi           integer not null default 0,
    emanet_id            integer not null default 0
);
create table if not exists ralsarel_tbl_silinen_qr_map (
    id         integer not null default 0,
    kalem_id   integer not null default 0,
    qr_code_id integer not null default 0
);
create table if not exists ralsarel_tbl_sinir_oranlar (
    tur       integer not null default 0,
    grup      text,
    tarih     timestamp,
    eo        numeric(18, 4) not null default 0,
    enkfiyat  numeric(18, 4) not null default 0,
    eczuygula integer not null default 0
);
create table if not exists ralsarel_tbl_sorgulanan_erecete (
    id              serial primary key,
    tc_no           text,
    erecete_no      text,
    ad_soyad        text,
    erecete_tarihi  timestamp,
    islem_tarihi    timestamp,
    erecete_silindi boolean not null default false,
    takip_no        text,
    recete_notu     text,
    not_kullanici   integer not null default 0
);
create table if not exists ralsarel_tbl_static_data_update (
    object_type    integer not null default 0,
    operation_type integer not null default 0,
    object_id      integer not null default 0,
    update_date    timestamp,
    id             serial primary key
);
create table if not exists ralsarel_tbl_stok_affi_log (
    id                      serial primary key,
    islem_tarihi            timestamp,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text,
    bildirim_tipi           integer not null default 0
);
create table if not exists ralsarel_tbl_sutun_bilgi (
    id           serial primary key,
    kullanici_id integer not null default 0,
    view_name    text
);
create table if not exists ralsarel_tbl_tahsilat_odeme (
    id            serial primary key,
    tip           integer not null default 0,
    durum         integer not null default 0,
    bilgi_fisi_mi boolean not null default false
);
create table if not exists ralsarel_tbl_tahsilat_odeme_detay (
    id                serial primary key,
    tahsilat_odeme_id integer not null default 0,
    islem_id          integer not null default 0
);
create table if not exists ralsarel_tbl_tahsilat_urun_detay (
    id                serial primary key,
    tahsilat_odeme_id integer not null default 0,
    kdv               numeric(18, 4) not null default 0,
    tutar             numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_takas (
    id             serial primary key,
    eczane_id      integer not null default 0,
    urun_id        integer not null default 0,
    takas_tipi     integer not null default 0,
    islem_tarihi   timestamp,
    adet           integer not null default 0,
    birim_tutar    numeric(18, 4) not null default 0,
    toplam_tutar   numeric(18, 4) not null default 0,
    mutabik        boolean not null default false,
    islem_sahibi   text,
    depocu_fiyat   numeric(18, 4) not null default 0,
    psf_tutar      numeric(18, 4) not null default 0,
    mutabakat_tipi integer not null default 0,
    qr_code_id     integer not null default 0,
    mutabakat_id   integer not null default 0
);
create table if not exists ralsarel_tbl_takas_fatura (
    id                      serial primary key,
    eczane_id               integer not null default 0,
    takas_tipi              integer not null default 0,
    islem_tarihi            timestamp,
    islem_sahibi            text,
    toplam_brut_takas_tutar numeric(18, 4) not null default 0,
    toplam_net_takas_tutar  numeric(18, 4) not null default 0,
    user_id                 integer not null default 0,
    takas_fatura_no         text,
    takas_aktarim_id        integer not null default 0
);
create table if not exists ralsarel_tbl_takas_fatura_kalem (
    id                 serial primary key,
    takas_fatura_id    integer not null default 0,
    urun_id            integer not null default 0,
    adet               integer not null default 0,
    birim_tutar        numeric(18, 4) not null default 0,
    toplam_tutar       numeric(18, 4) not null default 0,
    birim_depocu_fiyat numeric(18, 4) not null default 0,
    birim_psf_tutar    numeric(18, 4) not null default 0,
    mf_adet            integer not null default 0,
    birim_kamu_fiyat   numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_takas_fatura_kalem_silinen (
    id                 integer not null default 0,
    takas_fatura_id    integer not null default 0,
    urun_id            integer not null default 0,
    adet               integer not null default 0,
    birim_tutar        numeric(18, 4) not null default 0,
    toplam_tutar       numeric(18, 4) not null default 0,
    birim_depocu_fiyat numeric(18, 4) not null default 0,
    birim_psf_tutar    numeric(18, 4) not null default 0,
    mf_adet            integer not null default 0,
    birim_kamu_fiyat   numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_takas_fatura_silinen (
    id                      integer not null default 0,
    eczane_id               integer not null default 0,
    takas_tipi              integer not null default 0,
    islem_tarihi            timestamp,
    islem_sahibi            text,
    toplam_brut_takas_tutar numeric(18, 4) not null default 0,
    toplam_net_takas_tutar  numeric(18, 4) not null default 0,
    user_id                 integer not null default 0,
    takas_fatura_no         text,
    silinme_tarihi          timestamp,
    takas_aktarim_id        integer not null default 0
);
create table if not exists ralsarel_tbl_takas_mutabakat_kalem (
    id               serial primary key,
    mutabakat_id     integer not null default 0,
    takas_qr_code_id integer not null default 0,
    urun_id          integer not null default 0,
    takas_tipi       integer not null default 0,
    mutabakat_tarihi timestamp not null default now()
);
create table if not exists ralsarel_tbl_takas_qr_code (
    id                    serial primary key,
    takas_fatura_kalem_id integer not null default 0,
    urun_id               integer not null default 0,
    mutabakat_tipi        integer not null default 0,
    qr_code_id            integer not null default 0,
    mutabakat_id          integer not null default 0,
    mutabakat_fiyat_tipi  integer not null default 0
);
create table if not exists ralsarel_tbl_takas_qr_code_silinen (
    id                    integer not null default 0,
    takas_fatura_kalem_id integer not null default 0,
    urun_id               integer not null default 0,
    mutabakat_tipi        integer not null default 0,
    qr_code_id            integer not null default 0,
    mutabakat_id          integer not null default 0,
    mutabakat_fiyat_tipi  integer not null default 0
);
create table if not exists ralsarel_tbl_takvim_appointment (
    appointment_id     text,
    subject            text,
    body               text,
    start_date         timestamp,
    end_date           timestamp,
    is_all_day_event   boolean not null default false,
    recurrence_pattern text,
    category           text,
    timer_maker        text,
    url                text,
    location           text,
    is_checked         boolean not null default false,
    cek_senet_uyarisi  boolean not null default false,
    islem_tipi         integer not null default 0,
    id                 integer not null default 0,
    emanet_uyarisi     boolean not null default false,
    gorev_tipi         integer not null default 0,
    aktif_mi           boolean not null default false,
    ekleyen_id         integer not null default 0
);
create table if not exists ralsarel_tbl_takvim_appointment_jobs (
    jobs_history_id          integer not null default 0,
    check_list_id            integer not null default 0,
    baslangic_tarih          timestamp,
    bitis_tarih              timestamp,
    appointment_kullanici_id integer not null default 0,
    yapildi_mi               boolean not null default false
);
create table if not exists ralsarel_tbl_toplu_satis (
    id           serial primary key,
    islem_tarihi timestamp
);
create table if not exists ralsarel_tbl_tracker_query (
    id               serial primary key,
    query_name       text,
    query            text,
    when_to_response boolean not null default false,
    status           integer not null default 0,
    progress_time    timestamp,
    uuid             text
);
create table if not exists ralsarel_tbl_transaction_logs (
    id                         serial primary key,
    transaction_request_header text,
    transaction_ismi           text,
    transaction_zaman          timestamp,
    transaction_request        text,
    transaction_response       text
);
create table if not exists ralsarel_tbl_transaction_zaman (
    id               serial primary key,
    transaction_isim text,
    transaction_sayi integer not null default 0,
    transaction_sure integer not null default 0
);
create table if not exists ralsarel_tbl_ulke (
    id      smallserial primary key,
    ulkeadi text
);
create table if not exists ralsarel_tbl_update_logs (
    id               serial primary key,
    update_version   text,
    log_header       text,
    log_desctription text
);
create table if not exists ralsarel_tbl_urun_fiyat (
    id                 serial primary key,
    urun_id            integer not null default 0,
    guncelleme_tarih   timestamp,
    fiyat_tarih        timestamp,
    eczane_fiyat       numeric(18, 4) not null default 0,
    kamu_tarih         timestamp,
    kamu_fiyat         numeric(18, 4) not null default 0,
    kk_iskontosu       numeric(18, 4) not null default 0,
    imalat             numeric(18, 4) not null default 0,
    depocu_fiyat       numeric(18, 4) not null default 0,
    geri_odeme         smallint not null default 0,
    tarih              timestamp,
    pasif              boolean not null default false,
    inde               numeric(18, 4) not null default 0,
    varmi              boolean not null default false,
    urun_fiyat_kaynagi integer not null default 0,
    kdv                numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_urun_fiyat_uygulama (
    id                serial primary key,
    urun_id           integer not null default 0,
    fiyat_islem_tarih timestamp
);
create table if not exists ralsarel_tbl_urun_grup (
    id                  serial primary key,
    parentid            integer not null default 0,
    grupadi             text,
    kar_tutar           numeric(18, 4) not null default 0,
    kar_oran            numeric(18, 4) not null default 0,
    miad_takip          boolean not null default false,
    rx_kozmetik_grup_id integer not null default 0
);
create table if not exists ralsarel_tbl_urun_grup_atc (
    ad        text,
    kod       text,
    id        serial primary key,
    parent_id integer not null default 0
);
create table if not exists ralsarel_tbl_urun_grup_fmg (
    kod       integer not null default 0,
    duzey     text,
    ad        text,
    parent_id integer not null default 0
);
create table if not exists ralsarel_tbl_urun_grup_keyword (
    id    serial primary key,
    madde text
);
create table if not exists ralsarel_tbl_urun_grup_keyword_match (
    id         serial primary key,
    urun_id    integer not null default 0,
    keyword_id integer not null default 0
);
create table if not exists ralsarel_tbl_urun_grup_kullanici (
    id           serial primary key,
    urun_grup_id integer not null default 0,
    kullanici_id integer not null default 0
);
create table if not exists ralsarel_tbl_urun_grup_mustahzar_temel (
    id           serial primary key,
    urun_grup_id integer not null default 0,
    urun_id      integer not null default 0
);
create table if not exists ralsarel_tbl_urun_resim (
    resim_id    serial primary key,
    urun_id     integer not null default 0,
    resim_dosya text,
    resim_adi   text
);
create table if not exists ralsarel_tbl_urun_siparis (
    id                serial primary key,
    urun_id           integer not null references ralsarel_tbl_mustahzar_temel (urun_id),
    miktar            integer not null default 0,
    istek_tarihi      timestamp not null default now(),
    yok_listesi       boolean not null default false,
    okundu            boolean not null default false,
    siparis_depo_id   integer not null default 0,
    siparis_urun_adet integer not null default 0,
    siparis_tarih     timestamp,
    son_islem_tipi    integer not null default -1,
    aciklama          text,
    kapandi           boolean not null default false,
    mal_fazlasi       integer not null default 0,
    vade_tarihi       timestamp,
    depocu_fiyati     numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_urun_stok_isleme (
    id              serial primary key,
    isleme_tarih    timestamp,
    sayim_kullanici integer not null default 0,
    urun_id         integer not null default 0,
    stok_miktar     integer not null default 0,
    karekodlu       boolean not null default false
);
create table if not exists ralsarel_tbl_urun_stok_isleme_karekod (
    id                      serial primary key,
    stok_isleme_id          integer not null default 0,
    qr_kod_id               integer not null default 0,
    global_ticaret_numarasi text,
    miad                    timestamp,
    parti_numarasi          text,
    seri_numarasi           text
);
create table if not exists ralsarel_tbl_user_log (
    id               serial primary key,
    user_id          integer,
    log_date         timestamp not null default now(),
    operation_type   integer,
    target_id        integer,
    transaction_name varchar(200),
    aciklama         text,
    log_time         timestamp not null default now(),
    obj_name         text,
    obj_price        numeric(18, 4),
    other            text,
    pasif            boolean not null default false,
    computer_name    text
);
create table if not exists ralsarel_tbl_user_menu_function (
    id           serial primary key,
    tag          text,
    search_text  text,
    display_text text,
    kibris       boolean not null default false,
    aciklama     text
);
create table if not exists ralsarel_tbl_uts_bildirimler (
    id                    serial primary key,
    urun_id               integer not null default 0,
    urun_barkod           text,
    lot_no                text,
    seri_no               text,
    adet                  integer not null default 0,
    tckn                  text,
    kurum_no              text,
    belge_no              text,
    islem_tarihi          timestamp,
    bildirim_tipi         text,
    islem_tipi            integer not null default 0,
    islem_id              integer not null default 0,
    user_id               integer not null default 0,
    bildirim_id           text,
    eski_bildirim_id      text,
    bildirim_cevap_tipi   text,
    bildirim_cevap_mesaji text,
    son_kullanma_tarihi   timestamp
);
create table if not exists ralsarel_tbl_versiyon (
    id                smallserial primary key,
    versiyon_numarasi text,
    versiyon_tarih    timestamp
);
create table if not exists ralsarel_tbl_versiyon_bilgi (
    id          smallserial primary key,
    versiyon_id integer not null default 0,
    aciklama    text
);
create table if not exists ralsarel_tbl_ws_duzensiz_isler (
    id                   serial primary key,
    tip                  text,
    baslangic_tarih      timestamp,
    bitis_tarih          timestamp,
    parametre            text,
    ilgili_kullanici_id  integer not null default 0,
    ilgili_kullanici_adi text,
    durum                text,
    ws_flag              text
);
create table if not exists ralsarel_tbl_ws_duzensiz_isler_bildirim (
    duzensiz_is_id integer not null default 0,
    makine_adi     text
);
create table if not exists ralsarel_tbl_yetkilendirme_fonksiyon (
    id                                   serial primary key,
    kasa                                 text,
    emanet                               text,
    veritabani                           text,
    yetkilendirme                        text,
    yazilim_ayarlari                     text,
    yazici_dokuman_tasarimi              text,
    ana_sayim                            text,
    kofre                                text,
    kampanya                             text,
    musteri_gruplari                     text,
    urun_gruplari                        text,
    borc_alacak                          text,
    sms                                  text,
    stok_sayim_kapatma                   text,
    sayim_urun_girisi                    text,
    genel_gider_fatura                   text,
    urun_karti                           text,
    hasta_karti                          text,
    takas_mutabakat                      text,
    takas                                text,
    medula_toplu_aktarim                 text,
    alis                                 text,
    satis                                text,
    user_type                            integer not null default 0,
    cari_hareketler                      text,
    sepetim                              text,
    ozel_menu                            text,
    stok_duzenleme                       text,
    kasa_karlilik                        text,
    medula_recete                        text,
    satis_iade                           text,
    kasa_raporu                          text,
    provizyonlar                         text,
    personel_yonetimi                    text,
    cari_kartlar                         text,
    satis_listesi                        text,
    gecmis_tarihli_satis_islemi          text,
    raporlar                             text,
    veresiye                             text,
    satis_iskonto                        text,
    efatura_earsiv_islemleri             text,
    kullanici_hareketleri                text,
    birim_maliyet                        text,
    genel_eczane_raporu                  text,
    recete_listesi                       text,
    hasta_karti_disari_aktar             text,
    hasta_veresiye_ve_emanet_secenekleri text,
    geri_al                              text,
    medula_recete_liste_filtre           text,
    banka_kartlari                       text,
    its_manuel_islemler                  text,
    eczacipos_islemleri                  text
);
create table if not exists rx_tbl_must_mustetiket (
    id            serial primary key,
    urun_id       integer not null default 0,
    mustetiket_id integer not null default 0
);
create table if not exists rx_tbl_mustetiket (
    kod      integer not null default 0,
    madde    text,
    baglanti text,
    goster   boolean not null default false,
    html     text,
    aciklama text,
    tarih    timestamp,
    link     text
);
create table if not exists temp_tbl_tesisler (
    hastaneno  text,
    hastaneadi text,
    il         text
);

-- KullaniciEkleme: a user name is taken once among the users not deleted (the insert fails on a second one).
create unique index if not exists ux_kullanicilar_kullanici_adi on ralsarel_tbl_kullanicilar (kullanici_adi) where not is_deleted;

-- Named only in SQL text (part 007's UrunlerSelector): the Medula names under which a product is known.
create table if not exists ralsarel_tbl_medula_ilac (
    id              serial primary key,
    urun_id         integer not null,
    medula_ilac_adi text not null
);

-- Tables, columns and keys that no row type gives, written from what the code reads and writes there.

-- The promotion products of a campaign (fun_kampanya_insert_promotion, ralsarel_view_mustahzar_temel_promotion).
create table if not exists ralsarel_tbl_promosyon_urunleri (
    id          serial primary key,
    kampanya_id integer not null default 0,
    urun_id     integer not null default 0,
    adet        integer not null default 0,
    iskorn      numeric(18, 4) not null default 0
);

-- The count state that the bill and sale SQL of
-- CommandBuilderHelper declares (s_kontrol sayim_kontrol), the receipts of the cash registers
-- (fun_ralsarel_tbl_fis_insert) and the documents of the register models (OKCDeviceModelInfo).
do $$
begin
    if to_regtype('sayim_kontrol') is null then
        create type sayim_kontrol as (stok_duzenleme_yap boolean, sayim_duzenleme_yap boolean);
    end if;
end;
$$;

create table if not exists ralsarel_tbl_fis (
    id          serial primary key,
    fis_no      integer not null default 0,
    z_no        integer not null default 0,
    fis_tarihi  timestamp,
    fis_turu    integer not null default 0,
    okc_id      integer not null default 0,
    islem_id    integer not null default 0,
    islem_tipi  integer not null default 0
);

create table if not exists ralsarel_tbl_okc_device_model_document (
    id            serial primary key,
    device_mark   text,
    model         text,
    document_info text
);

-- The notes written on sales whose receipt is not printed yet (FisBasilmayanAciklamaInsert/Delete), one a
-- record and record type.
create table if not exists ralsarel_tbl_fis_basilmayan_aciklama (
    id           serial primary key,
    islem_id     integer not null,
    islem_turu   integer not null default 0,
    aciklama     text,
    islem_tarihi timestamp not null default localtimestamp
);
create unique index if not exists ralsarel_tbl_fis_basilmayan_aciklama_islem on ralsarel_tbl_fis_basilmayan_aciklama (islem_id, islem_turu);
-- The sales taken out of the list of receipts to print because their receipt was printed outside the
-- program (YazarKasaFisBasimCikarma; HariciFisBasilmadiOlarakIsaretle puts them back).
create table if not exists ralsarel_tbl_harici_fis_basilan (
    id              serial primary key,
    satis_fatura_id integer not null,
    islem_tarihi    timestamp not null default localtimestamp
);
create unique index if not exists ralsarel_tbl_harici_fis_basilan_satis on ralsarel_tbl_harici_fis_basilan (satis_fatura_id);

-- One permission row per user type (YetkilendirmeFonksiyon* read and write it by user_type); an appointment is
-- keyed by its appointment_id (a Guid text, the id the Takvim transactions give and delete by), while its id
-- column holds the id of the record a warning belongs to (a cheque, a bond or an item in trust), so id repeats.
create unique index if not exists ralsarel_tbl_yetkilendirme_fonksiyon_user_type_key on ralsarel_tbl_yetkilendirme_fonksiyon (user_type);
create unique index if not exists ralsarel_tbl_takvim_appointment_appointment_id_key on ralsarel_tbl_takvim_appointment (appointment_id);

-- The products that RXWS lists under the SUT special cases (InitSutOzelDurumlarTransaction).
create table if not exists ralsarel_tbl_sut_ozel_durum_urun (
    urun_id integer primary key
);

-- The drug lines the distribution service returns for a notice
-- (fun_farmainbox_bildirim_kalem_insert), the deleted e-prescriptions (fun_silinen_erecete_insert),
-- the e-prescription number prefixes (fun_erecete_sorgu_prefix_select) and the claims-service users
-- by provision code (fun_provizyon_kullanici_bilgileri_*).
create table if not exists ralsarel_tbl_farmainbox_bildirim_kalem (
    id                     serial primary key,
    farmainbox_bildirim_id integer not null default 0,
    urun_id                integer not null default 0,
    urun_adet              integer not null default 0,
    urun_barkod            text,
    bildirim_tutar         numeric(18, 4) not null default 0
);
create table if not exists ralsarel_tbl_silinen_erecete (
    id             serial primary key,
    islem_no       text,
    silinme_tarihi timestamp not null default now()
);
create table if not exists ralsarel_tbl_erecete_sorgu_prefix (
    id     serial primary key,
    prefix text
);
create table if not exists ralsarel_tbl_provizyon_kullanici_bilgileri (
    id             serial primary key,
    provizyon_kodu text not null unique,
    kullanici_adi  text,
    sifre          text
);

-- The invoices an e-invoice record (ralsarel_tbl_efatura_entegration) was made for: EInvoiceEntegrationInsert
-- gives the record, its kind (e_donusum_tipi) and the invoice ids; the e-transformation look-ups go back
-- from an invoice and its kind to the record.
create table if not exists ralsarel_tbl_edonusum_fatura (
    id             serial primary key,
    edonusum_id    integer not null,
    fatura_id      integer not null,
    e_donusum_tipi integer not null default 0
);
