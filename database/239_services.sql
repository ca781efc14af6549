-- The functions of part 003's outside-service areas: Provizyon/ (FarmaInbox notices,
-- Evnoro summary invoices, claims-service users, private insurance warnings), ERecete/ and
-- UpdateLogs/. Views and tables they read: 015_views_39_services.sql and 000_tables.sql.

-- FarmaInbox: the prescription a notice is made from, the notices and their drug lines.
create or replace function fun_farmainbox_recete_bilgi_select(_islem_no text)
returns setof ralsarel_view_farmainbox_bilgi as $$
    select * from ralsarel_view_farmainbox_bilgi where islem_no = _islem_no limit 1;
$$ language sql;

-- Every attempt is kept, a refused one too; the newest attempt for a prescription comes first.
create or replace function fun_farmainbox_bildirim_insert(_recete_numarasi text, _satis_fatura_id integer, _bildirim_basarili boolean,
    _bildirim_tarihi timestamp, _bildirim_tutar numeric, _bildirim_id integer, _bildirim_tipi integer, _recete_bilgisi text)
returns table (id integer) as $$
    insert into ralsarel_tbl_farmainbox_bildirim (recete_numarasi, satis_fatura_id, bildirim_basarili, bildirim_tarihi,
        bildirim_tutar, bildirim_id, bildirim_tipi, recete_bilgisi)
    values (_recete_numarasi, _satis_fatura_id, _bildirim_basarili, _bildirim_tarihi, _bildirim_tutar, _bildirim_id,
        _bildirim_tipi, _recete_bilgisi)
    returning id;
$$ language sql;

create or replace function fun_farmainbox_bildirim_kalem_insert(_farmainbox_bildirim_id integer, _urun_id integer,
    _urun_adet integer, _urun_barkod text, _bildirim_tutar numeric)
returns void as $$
    insert into ralsarel_tbl_farmainbox_bildirim_kalem (farmainbox_bildirim_id, urun_id, urun_adet, urun_barkod, bildirim_tutar)
    values (_farmainbox_bildirim_id, _urun_id, _urun_adet, _urun_barkod, _bildirim_tutar);
$$ language sql;

-- The cancelled notice goes with its drug lines.
create or replace function fun_farmainbox_bildirim_delete(_recete_numarasi text)
returns void as $$
    delete from ralsarel_tbl_farmainbox_bildirim_kalem
    where farmainbox_bildirim_id in (select id from ralsarel_tbl_farmainbox_bildirim where recete_numarasi = _recete_numarasi);
    delete from ralsarel_tbl_farmainbox_bildirim where recete_numarasi = _recete_numarasi;
$$ language sql;

create or replace function fun_farmainbox_bildirim_select_by_recete_no(_islem_no text)
returns setof ralsarel_view_farmainbox_bildirim as $$
    select * from ralsarel_view_farmainbox_bildirim where islem_no = _islem_no order by bildirim_tarihi desc;
$$ language sql;

-- Notices made on the days from _start_date to _end_date, of one type when _bildirim_tipi is given.
create or replace function fun_farmainbox_bildirim_select_filtered(_start_date timestamp, _end_date timestamp, _bildirim_tipi integer)
returns setof ralsarel_view_farmainbox_bildirim as $$
    select * from ralsarel_view_farmainbox_bildirim
    where bildirim_tarihi::date between _start_date::date and _end_date::date
      and (_bildirim_tipi is null or bildirim_tipi = _bildirim_tipi)
    order by bildirim_tarihi;
$$ language sql;

-- The prescription page the distribution service gave for the newest notice.
create or replace function fun_farmainbox_bildirim_tevzi_recete_select_by_recete_no(_recete_no text)
returns table (recete_bilgisi text) as $$
    select b.recete_bilgisi from ralsarel_tbl_farmainbox_bildirim b
    where b.recete_numarasi = _recete_no order by b.id desc limit 1;
$$ language sql;

-- The notice that the service took (or had already) for a prescription; no row when it has none.
create or replace function fun_farmainbox_kontrol_et(_recete_numarasi text)
returns setof ralsarel_tbl_farmainbox_bildirim as $$
    select * from ralsarel_tbl_farmainbox_bildirim
    where recete_numarasi = _recete_numarasi and bildirim_basarili order by id desc limit 1;
$$ language sql;

-- Evnoro: the sale invoices of a summary invoice.
create or replace function fun_evnoro_icmal_faturalar_insert(_icmal_id integer, _fatura_id_list integer[])
returns setof ralsarel_tbl_evnoro_icmal_faturalar as $$
    insert into ralsarel_tbl_evnoro_icmal_faturalar (icmal_id, ralsarel_satis_fatura_id, created_date)
    select _icmal_id, f, now() from unnest(_fatura_id_list) f
    returning *;
$$ language sql;

create or replace function fun_evnoro_icmal_faturalar_delete(_icmal_id integer)
returns void as $$
    delete from ralsarel_tbl_evnoro_icmal_faturalar where icmal_id = _icmal_id;
$$ language sql;

create or replace function fun_evnoro_icmal_faturalar_selectall(_icmal_id integer)
returns setof ralsarel_tbl_evnoro_icmal_faturalar as $$
    select * from ralsarel_tbl_evnoro_icmal_faturalar where icmal_id = _icmal_id order by id;
$$ language sql;

-- Claims-service users by provision code: the lists are matched by position.
create or replace function fun_provizyon_kullanici_bilgileri_update(_provizyon_kodlar text[], _provizyon_kullanici_adlari text[], _provizyon_sifreleri text[])
returns setof ralsarel_tbl_provizyon_kullanici_bilgileri as $$
    insert into ralsarel_tbl_provizyon_kullanici_bilgileri (provizyon_kodu, kullanici_adi, sifre)
    select k, a, s from unnest(_provizyon_kodlar, _provizyon_kullanici_adlari, _provizyon_sifreleri) as u(k, a, s)
    where k is not null
    on conflict (provizyon_kodu) do update set kullanici_adi = excluded.kullanici_adi, sifre = excluded.sifre
    returning *;
$$ language sql;

create or replace function fun_provizyon_kullanici_bilgileri_select(_provizyon_kodu text)
returns setof ralsarel_tbl_provizyon_kullanici_bilgileri as $$
    select * from ralsarel_tbl_provizyon_kullanici_bilgileri where provizyon_kodu = _provizyon_kodu;
$$ language sql;

-- The sold prescriptions among the numbers asked for.
create or replace function fun_provizyon_fatura_check_list(_recete_no_list text[])
returns setof ralsarel_tbl_satis_recete as $$
    select * from ralsarel_tbl_satis_recete where islem_no = any(_recete_no_list);
$$ language sql;

-- ERecete: the e-prescriptions queried at the insurer, those deleted there, and the number prefixes.
create or replace function fun_sorgulanan_erecete_insert(_tc_no text, _erecete_no text, _takip_no text, _ad_soyad text,
    _erecete_tarihi timestamp, _islem_tarihi timestamp, _erecete_silindi boolean)
returns table (id integer) as $$
    insert into ralsarel_tbl_sorgulanan_erecete (tc_no, erecete_no, takip_no, ad_soyad, erecete_tarihi, islem_tarihi, erecete_silindi)
    values (_tc_no, _erecete_no, _takip_no, _ad_soyad, _erecete_tarihi, _islem_tarihi, _erecete_silindi)
    returning id;
$$ language sql;

create or replace function fun_sorgulanan_erecete_delete(_erecete_no text, _tc_no text)
returns table (id integer) as $$
    delete from ralsarel_tbl_sorgulanan_erecete s where s.erecete_no = _erecete_no and s.tc_no = _tc_no returning s.id;
$$ language sql;

create or replace function fun_sorgulanan_erecete_not_update(_id integer, _recete_notu text, _not_kullanici integer)
returns table (id integer) as $$
    update ralsarel_tbl_sorgulanan_erecete s set recete_notu = _recete_notu, not_kullanici = _not_kullanici
    where s.id = _id returning s.id;
$$ language sql;

-- The note's user is given by name (recete_not_kullanici).
create or replace function fun_sorgulanan_erecete_select(_erecete_silindi boolean)
returns table (id integer, tc_no text, erecete_no text, takip_no text, ad_soyad text, erecete_tarihi timestamp,
    islem_tarihi timestamp, erecete_silindi boolean, recete_notu text, recete_not_kullanici text) as $$
    select s.id, s.tc_no, s.erecete_no, s.takip_no, s.ad_soyad, s.erecete_tarihi, s.islem_tarihi, s.erecete_silindi,
           s.recete_notu, u.kullanici_adi::text
    from ralsarel_tbl_sorgulanan_erecete s
    left join ralsarel_tbl_kullanicilar u on u.id = s.not_kullanici
    where s.erecete_silindi = _erecete_silindi
    order by s.islem_tarihi desc, s.id desc;
$$ language sql;

create or replace function fun_silinen_erecete_insert(_islem_no text)
returns table (id integer) as $$
    insert into ralsarel_tbl_silinen_erecete (islem_no) values (_islem_no) returning id;
$$ language sql;

create or replace function fun_erecete_sorgu_prefix_select()
returns table (prefix text) as $$
    select p.prefix from ralsarel_tbl_erecete_sorgu_prefix p order by p.prefix;
$$ language sql;

-- UpdateLogs: the notes of each update; the newest version first.
create or replace function fun_updatelogs_selectlogsbyversion(_update_version text)
returns setof ralsarel_tbl_update_logs as $$
    select * from ralsarel_tbl_update_logs where update_version = _update_version order by id;
$$ language sql;

create or replace function fun_updatelogs_selectversions()
returns table (update_version text) as $$
    select l.update_version from ralsarel_tbl_update_logs l group by l.update_version order by max(l.id) desc;
$$ language sql;
