-- What the users and settings area of part 003 reads (Authentication, Users, Logs, Settings,
-- Files, PrinterDocumentDesigner, SMS, Takvim, GorevListesi, Duyuru, NobetBilgi, IsiNem,
-- IlacKullanimZamani): the user log, the log views of purchases, sales, account movements and swaps,
-- the users' menus, the patients' SMS data, tasks and print designs. Columns follow the row types in
-- DataBaseTypes.

-- Seed rows: every user type has its permission row (an empty column grants everything, as
-- YetkilendirmeFonksiyonSelectByGroupIdTransaction reads it); the backup settings are one row.
insert into ralsarel_tbl_yetkilendirme_fonksiyon (user_type)
select t.id from ralsarel_tbl_kullanici_tipleri t
where not exists (select 1 from ralsarel_tbl_yetkilendirme_fonksiyon y where y.user_type = t.id);
insert into ralsarel_sys_backup_settings (settings_id, yedekleme_periyot) values (1, 0) on conflict do nothing;
select setval(pg_get_serial_sequence('ralsarel_sys_backup_settings', 'settings_id'),
              greatest((select max(settings_id) from ralsarel_sys_backup_settings), 1));

-- The user log with the user's name.
create or replace view ralsarel_view_user_log as
select l.id, coalesce(l.user_id, 0) as user_id, l.log_date, coalesce(l.operation_type, 0) as operation_type,
       coalesce(l.target_id, 0) as target_id, l.transaction_name::text as transaction_name, l.aciklama,
       u.kullanici_adi::text as kullanici_adi, l.log_time, l.obj_name, coalesce(l.obj_price, 0) as obj_price, l.other,
       l.pasif, l.computer_name
from ralsarel_tbl_user_log l
left join ralsarel_tbl_kullanicilar u on u.id = l.user_id;

-- What the audit log says of a purchase invoice: the account by the invoice's account type.
create or replace view ralsarel_view_alis_fatura_log as
select f.fatura_id, c.ad as carikisaadi, f.islem_tipi, f.fatura_tipi, f.fatura_no::text as fatura_no, f.irsaliye_no,
       f.efatura_aktarim, f.toplam_brut_fiyat
from ralsarel_tbl_fatura f
left join lateral (
    select case f.cari_tipi
               when 1 then (select bankaadi from ralsarel_tbl_cari_banka where id = f.cari_id)
               when 3 then (select eczaneadi from ralsarel_tbl_cari_eczane where id = f.cari_id)
               when 5 then (select fun_hasta_adi(adi, soyadi, unvani)
                            from ralsarel_tbl_cari_hasta where id = f.cari_id)
               when 6 then (select kurumadi::text from ralsarel_tbl_cari_kurum where id = f.cari_id)
               when 7 then (select cariadi from ralsarel_tbl_cari_other where id = f.cari_id)
               else (select depoadi::text from ralsarel_tbl_cari_depo where id = f.cari_id) end as ad) c on true;

-- An account movement: the account is looked up in the account tables in the order patient,
-- institution, warehouse, pharmacy, bank, other.
create or replace view ralsarel_view_cari_hareket_log as
select h.id, c.ad as carikisaadi, h.borc, h.alacak, h.islem_tipi, h.odeme_tipi, h.tutar, h.doviz_miktari, h.doviz_turu
from ralsarel_tbl_cari_hareket_v2 h
left join lateral (select x.ad from (
    select fun_hasta_adi(p.adi, p.soyadi, p.unvani)::text as ad, 1 as o
    from ralsarel_tbl_cari_hasta p where p.id = h.cari_id
    union all select kurumadi::text, 2 from ralsarel_tbl_cari_kurum where id = h.cari_id
    union all select depoadi::text, 3 from ralsarel_tbl_cari_depo where id = h.cari_id
    union all select eczaneadi, 4 from ralsarel_tbl_cari_eczane where id = h.cari_id
    union all select bankaadi, 5 from ralsarel_tbl_cari_banka where id = h.cari_id
    union all select cariadi, 6 from ralsarel_tbl_cari_other where id = h.cari_id) x order by x.o limit 1) c on true;

-- A sale: the patient (or the institution of a sale without a patient), how it was first collected
-- and the patient's share.
create or replace view ralsarel_view_satis_fatura_log as
select s.id,
       coalesce(fun_hasta_adi(p.adi, p.soyadi, p.unvani), k.kurumadi::text) as carikisaadi,
       s.islem_tipi,
       coalesce((select t.cari_hasap_odeme_turu from ralsarel_tbl_kasa_tahsilat t where t.satis_fatura_id = s.id
                 order by t.id limit 1), 0) as odeme_tipi,
       s.hasta_payi as tutar, s.medulali, s.toplam_brut_fiyat
from ralsarel_tbl_satis_fatura s
left join ralsarel_tbl_cari_hasta p on p.id = s.hasta_id
left join ralsarel_tbl_cari_kurum k on k.id = s.cari_id;

-- A swap invoice: the pharmacy, its products and their QR codes.
create or replace view ralsarel_view_takas_log as
select t.id, e.eczaneadi as carikisaadi,
       (select string_agg(coalesce(m.urun_adi, '') || ' x ' || fk.adet, ', ' order by fk.id)
        from ralsarel_tbl_takas_fatura_kalem fk left join ralsarel_tbl_mustahzar_temel m on m.urun_id = fk.urun_id
        where fk.takas_fatura_id = t.id) as takas_aciklama,
       t.takas_tipi, t.islem_sahibi,
       (select string_agg(concat_ws(' ', q.global_ticaret_numarasi, q.seri_numarasi, q.parti_numarasi), ', ' order by q.qr_code_id)
        from ralsarel_tbl_takas_fatura_kalem fk
        join ralsarel_tbl_takas_qr_code tq on tq.takas_fatura_kalem_id = fk.id
        join ralsarel_tbl_qr_kod q on q.qr_code_id = tq.qr_code_id
        where fk.takas_fatura_id = t.id) as karekodbilgi,
       t.id as fatura_id
from ralsarel_tbl_takas_fatura t
left join ralsarel_tbl_cari_eczane e on e.id = t.eczane_id;

-- A user's own menu and till menu: the chosen fields of ralsarel_tbl_custom_menu_fields in order.
create or replace view ralsarel_view_custom_menu_match as
select m.id as match_id, m.field_id, m.user_id, f.name, f.function_name, f.logo, m.field_order
from ralsarel_tbl_custom_menu_match m
join ralsarel_tbl_custom_menu_fields f on f.id = m.field_id;

create or replace view ralsarel_view_kasa_menu_match as
select m.id as match_id, m.field_id, m.user_id, f.name, f.function_name, f.logo, m.field_order
from ralsarel_tbl_kasa_menu_match m
join ralsarel_tbl_custom_menu_fields f on f.id = m.field_id;

-- A patient as the SMS screens read it: age, sex (1 woman, 2 man), balances, the first SMS group
-- and diagnosis group the patient is in.
create or replace view ralsarel_view_sms_hasta_bilgi as
select h.id as hasta_id, h.tckn::text as tckn, h.hasta_cari_grup_id, h.dogum_tarihi, h.cinsiyeti, h.borc_bakiye,
       h.emanet_bakiye, coalesce(nullif(h.gsm1, ''), h.gsm2) as gsm_no, h.adi::text as adi, h.soyadi::text as soyadi,
       case when h.dogum_tarihi is null then '' else extract(year from age(h.dogum_tarihi))::integer::text end as yas,
       case h.cinsiyeti when 1 then 'Kadın' when 2 then 'Erkek' else '' end as cinsiyet_text,
       coalesce(to_char(h.dogum_tarihi, 'DD.MM.YYYY'), '') as dogum_tarihi_text,
       coalesce((select min(b.sms_grup_id) from ralsarel_tbl_hasta_sms_grup_baglanti b where b.hasta_id = h.id), 0) as sms_grup,
       coalesce((select min(t.teshis_grup_id) from ralsarel_tbl_hasta_teshis_grup_eslestirme t where t.hasta_id = h.id), 0) as tani_grup
from ralsarel_tbl_cari_hasta h;

-- A task: the appointment, each item of its check list for each user it is given to, and the job
-- (ralsarel_tbl_takvim_appointment_jobs) that tells whether the user did it.
create or replace view ralsarel_view_appointment_kullanici_job_history as
select a.appointment_id, a.subject, a.body, a.start_date, a.end_date, a.is_all_day_event, a.recurrence_pattern,
       a.category, a.timer_maker, a.url, a.location, a.is_checked, a.cek_senet_uyarisi, a.islem_tipi, a.id,
       a.emanet_uyarisi, a.gorev_tipi, a.aktif_mi, a.ekleyen_id, c.check_list_id, c.gorev, k.appointment_kullanici_id,
       k.kullanici_id, k.kullanici_notu, j.baslangic_tarih, j.bitis_tarih, coalesce(j.yapildi_mi, false) as yapildi_mi,
       coalesce(j.jobs_history_id, 0) as jobs_history_id
from ralsarel_tbl_takvim_appointment a
join ralsarel_tbl_check_list c on c.appointment_id = a.appointment_id
join ralsarel_tbl_appointment_kullanici k on k.appointment_id = a.appointment_id
left join ralsarel_tbl_takvim_appointment_jobs j
       on j.check_list_id = c.check_list_id and j.appointment_kullanici_id = k.appointment_kullanici_id;

-- Print designs with the printer type and label mode of their template type.
create or replace view ralsarel_view_printdocument_designer_saves as
select s.id, s.source_code, s.template_type, s.name, s.isdefault, s.isselected,
       coalesce(t.printer_type, 0) as printer_type, coalesce(t.label_mode, 0) as label_mode
from ralsarel_tbl_printer_templates_saves s
left join lateral (select x.printer_type, x.label_mode from ralsarel_tbl_printer_templates_types x
                   where x.template_type = s.template_type order by x.id limit 1) t on true;

-- The fields a template type offers; a list field comes once for each of its column fields (l_*).
create or replace view ralsarel_view_printdocument_designer_fields as
select f.id, f.template_type, f.name, f.friendly_name, f.support_field_types as support_field_type,
       l.name as l_name, l.friendly_name as l_friendly_name, l.support_field_types as l_support_field_type,
       lf.column_order::text as l_column_order, lf.column_width::text as l_column_width
from ralsarel_tbl_printer_templates_fields f
left join ralsarel_tbl_printer_templates_listfield_fields lf on lf.listfield_id = f.id
left join ralsarel_tbl_printer_templates_fields l on l.id = lf.field_id;
