-- The functions of part 003's users and settings area: users, user types and permissions,
-- the user log and the other logs, settings, backup, server information, IBANs, menus, files, print
-- designs, patient SMS lists, calendar and tasks, announcements, duty days, temperature/humidity
-- records and drug usage times. Views and table changes: 015_views_34_users_settings.sql.

-- Users and user types ---------------------------------------------------------------------------

-- KullaniciTipleriInsertTransaction: a new user type named grup_adi takes the permissions of the user
-- type ana_grup_id; a name already in use gives no row (the transaction then fails).
create or replace function fun_kullanici_tipleri_insert(ana_grup_id integer, grup_adi text)
returns table (id integer)
language plpgsql
as $$
declare
    yeni_id integer;
begin
    if coalesce(trim(grup_adi), '') = '' or exists (select 1 from ralsarel_tbl_kullanici_tipleri t
                                                    where lower(t.isim) = lower(trim(grup_adi)) and not t.is_deleted) then
        return;
    end if;
    insert into ralsarel_tbl_kullanici_tipleri (isim, is_admin, can_delete)
    values (trim(grup_adi), false, true)
    returning ralsarel_tbl_kullanici_tipleri.id into yeni_id;
    insert into ralsarel_tbl_yetkilendirme_fonksiyon
    select (jsonb_populate_record(null::ralsarel_tbl_yetkilendirme_fonksiyon, to_jsonb(y)
            || jsonb_build_object('id', nextval('ralsarel_tbl_yetkilendirme_fonksiyon_id_seq'), 'user_type', yeni_id))).*
    from ralsarel_tbl_yetkilendirme_fonksiyon y where y.user_type = ana_grup_id;
    if not found then
        insert into ralsarel_tbl_yetkilendirme_fonksiyon (user_type) values (yeni_id);
    end if;
    return query select yeni_id;
end;
$$;

-- KullaniciTipleriSelectByIdTransaction and KullaniciTipleriDeleteTransaction send the id as text.
create or replace function fun_kullanici_tipleri_selectbyid(_id text)
returns setof ralsarel_tbl_kullanici_tipleri
language sql stable
as $$
    select * from ralsarel_tbl_kullanici_tipleri where id = _id::integer;
$$;

-- Only a type that can be deleted is deleted, and only marked so; its users keep their type id.
create or replace function fun_kullanici_tipleri_delete(_id text)
returns void
language sql
as $$
    update ralsarel_tbl_kullanici_tipleri set is_deleted = true where id = _id::integer and can_delete;
$$;

create or replace function fun_kullanici_tipleri_update(_id integer, _isim text, _is_admin boolean, _can_delete boolean, _is_deleted boolean)
returns void
language sql
as $$
    update ralsarel_tbl_kullanici_tipleri set isim = _isim, is_admin = coalesce(_is_admin, false),
        can_delete = coalesce(_can_delete, true), is_deleted = coalesce(_is_deleted, false)
    where id = _id;
$$;

-- YetkilendirmeFonksiyonSelectByGroupIdTransaction: the permission row of a user type; what it reads
-- is what BaseBusinessTransaction checks (UserAuthentication.PageFunctionList).
create or replace function fun_yetkilendirme_fonksiyon_selectbyusertype(_user_type integer)
returns setof ralsarel_tbl_yetkilendirme_fonksiyon
language sql stable
as $$
    select * from ralsarel_tbl_yetkilendirme_fonksiyon where user_type = _user_type;
$$;

-- YetkilendirmeFonksiyonInsertTransaction: the permission row of a user type, every column in the
-- row's order; a user type has one row, so a second row for it is refused (unique user_type).
create or replace function fun_yetkilendirme_fonksiyon_insert(
    _id integer, _kasa text, _emanet text, _veritabani text, _yetkilendirme text, _yazilim_ayarlari text,
    _yazici_dokuman_tasarimi text, _ana_sayim text, _kofre text, _kampanya text, _musteri_gruplari text,
    _urun_gruplari text, _borc_alacak text, _sms text, _stok_sayim_kapatma text, _sayim_urun_girisi text,
    _genel_gider_fatura text, _urun_karti text, _hasta_karti text, _takas_mutabakat text, _takas text,
    _medula_toplu_aktarim text, _alis text, _satis text, _user_type integer, _cari_hareketler text,
    _sepetim text, _ozel_menu text, _stok_duzenleme text, _kasa_karlilik text, _medula_recete text,
    _satis_iade text, _kasa_raporu text, _provizyonlar text, _personel_yonetimi text, _cari_kartlar text,
    _satis_listesi text, _gecmis_tarihli_satis_islemi text, _raporlar text, _veresiye text,
    _satis_iskonto text, _efatura_earsiv_islemleri text, _kullanici_hareketleri text, _birim_maliyet text,
    _genel_eczane_raporu text, _recete_listesi text, _hasta_karti_disari_aktar text,
    _hasta_veresiye_ve_emanet_secenekleri text, _geri_al text, _medula_recete_liste_filtre text,
    _banka_kartlari text, _its_manuel_islemler text, _eczacipos_islemleri text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_yetkilendirme_fonksiyon values (
        coalesce(nullif(_id, 0), nextval('ralsarel_tbl_yetkilendirme_fonksiyon_id_seq')), _kasa, _emanet,
        _veritabani, _yetkilendirme, _yazilim_ayarlari, _yazici_dokuman_tasarimi, _ana_sayim, _kofre,
        _kampanya, _musteri_gruplari, _urun_gruplari, _borc_alacak, _sms, _stok_sayim_kapatma,
        _sayim_urun_girisi, _genel_gider_fatura, _urun_karti, _hasta_karti, _takas_mutabakat, _takas,
        _medula_toplu_aktarim, _alis, _satis, _user_type, _cari_hareketler, _sepetim, _ozel_menu,
        _stok_duzenleme, _kasa_karlilik, _medula_recete, _satis_iade, _kasa_raporu, _provizyonlar,
        _personel_yonetimi, _cari_kartlar, _satis_listesi, _gecmis_tarihli_satis_islemi, _raporlar, _veresiye,
        _satis_iskonto, _efatura_earsiv_islemleri, _kullanici_hareketleri, _birim_maliyet,
        _genel_eczane_raporu, _recete_listesi, _hasta_karti_disari_aktar,
        _hasta_veresiye_ve_emanet_secenekleri, _geri_al, _medula_recete_liste_filtre, _banka_kartlari,
        _its_manuel_islemler, _eczacipos_islemleri)
    returning ralsarel_tbl_yetkilendirme_fonksiyon.id;
$$;

-- YetkilendirmeFonksiyonUpdateTransaction: each column holds "select|add|update|delete|add past|update
-- past|delete past" flags (1 allowed, 0 refused, 2 allowed and not editable).
create or replace function fun_yetkilendirme_fonksiyon_update(
    _id integer, _kasa text, _emanet text, _veritabani text, _yetkilendirme text, _yazilim_ayarlari text,
    _yazici_dokuman_tasarimi text, _ana_sayim text, _kofre text, _kampanya text, _musteri_gruplari text,
    _urun_gruplari text, _borc_alacak text, _sms text, _stok_sayim_kapatma text, _sayim_urun_girisi text,
    _genel_gider_fatura text, _urun_karti text, _hasta_karti text, _takas_mutabakat text, _takas text,
    _medula_toplu_aktarim text, _alis text, _satis text, _user_type integer, _cari_hareketler text,
    _sepetim text, _ozel_menu text, _stok_duzenleme text, _kasa_karlilik text, _medula_recete text,
    _satis_iade text, _kasa_raporu text, _provizyonlar text, _personel_yonetimi text, _cari_kartlar text,
    _satis_listesi text, _gecmis_tarihli_satis_islemi text, _raporlar text, _veresiye text,
    _satis_iskonto text, _efatura_earsiv_islemleri text, _kullanici_hareketleri text, _birim_maliyet text,
    _genel_eczane_raporu text, _recete_listesi text, _hasta_karti_disari_aktar text,
    _hasta_veresiye_ve_emanet_secenekleri text, _geri_al text, _medula_recete_liste_filtre text,
    _banka_kartlari text, _its_manuel_islemler text, _eczacipos_islemleri text)
returns void
language sql
as $$
    update ralsarel_tbl_yetkilendirme_fonksiyon set (
        kasa, emanet, veritabani, yetkilendirme, yazilim_ayarlari, yazici_dokuman_tasarimi, ana_sayim, kofre,
        kampanya, musteri_gruplari, urun_gruplari, borc_alacak, sms, stok_sayim_kapatma, sayim_urun_girisi,
        genel_gider_fatura, urun_karti, hasta_karti, takas_mutabakat, takas, medula_toplu_aktarim, alis,
        satis, user_type, cari_hareketler, sepetim, ozel_menu, stok_duzenleme, kasa_karlilik, medula_recete,
        satis_iade, kasa_raporu, provizyonlar, personel_yonetimi, cari_kartlar, satis_listesi,
        gecmis_tarihli_satis_islemi, raporlar, veresiye, satis_iskonto, efatura_earsiv_islemleri,
        kullanici_hareketleri, birim_maliyet, genel_eczane_raporu, recete_listesi, hasta_karti_disari_aktar,
        hasta_veresiye_ve_emanet_secenekleri, geri_al, medula_recete_liste_filtre, banka_kartlari,
        its_manuel_islemler, eczacipos_islemleri) = (
        _kasa, _emanet, _veritabani, _yetkilendirme, _yazilim_ayarlari, _yazici_dokuman_tasarimi, _ana_sayim,
        _kofre, _kampanya, _musteri_gruplari, _urun_gruplari, _borc_alacak, _sms, _stok_sayim_kapatma,
        _sayim_urun_girisi, _genel_gider_fatura, _urun_karti, _hasta_karti, _takas_mutabakat, _takas,
        _medula_toplu_aktarim, _alis, _satis, _user_type, _cari_hareketler, _sepetim, _ozel_menu,
        _stok_duzenleme, _kasa_karlilik, _medula_recete, _satis_iade, _kasa_raporu, _provizyonlar,
        _personel_yonetimi, _cari_kartlar, _satis_listesi, _gecmis_tarihli_satis_islemi, _raporlar, _veresiye,
        _satis_iskonto, _efatura_earsiv_islemleri, _kullanici_hareketleri, _birim_maliyet,
        _genel_eczane_raporu, _recete_listesi, _hasta_karti_disari_aktar,
        _hasta_veresiye_ve_emanet_secenekleri, _geri_al, _medula_recete_liste_filtre, _banka_kartlari,
        _its_manuel_islemler, _eczacipos_islemleri)
    where id = _id;
$$;


-- KullaniciBilgiGuncelleTransaction: the user edits their own details (the password only when one is
-- given); fun_kullanicilar_update with every column (001_core.sql) serves KullanicilarUpdateTransaction.
create or replace function fun_kullanicilar_update(_id integer, _kullanici_sifre text, _adi text, _soyadi text,
    _telefon text, _gsm text, _adres text)
returns void
language sql
as $$
    update ralsarel_tbl_kullanicilar set kullanici_sifre = coalesce(nullif(_kullanici_sifre, ''), kullanici_sifre),
        adi = _adi, soyadi = _soyadi, telefon = _telefon, gsm = _gsm, adres = _adres
    where id = _id;
$$;

create or replace function fun_kullanicilar_resim_update(_id integer, _resim text)
returns void
language sql
as $$
    update ralsarel_tbl_kullanicilar set fotograf = _resim where id = _id;
$$;

-- CheckUserActivityTransaction: 1 while the user's session is the one logged in (same name, password
-- and session key, not deleted), which also marks the user active on that machine; 0 when another
-- login took the user over or the user is gone.
create or replace function fun_kullanici_aktif_kontrol(_kullanici_adi text, _kullanici_sifre text, _user_session_key text, _machine_name text)
returns table (aktif integer)
language plpgsql
as $$
begin
    update ralsarel_tbl_kullanicilar set last_active_date = now(), kullanici_aktif = true,
        last_machine_name = coalesce(_machine_name, last_machine_name)
    where kullanici_adi = _kullanici_adi and kullanici_sifre = _kullanici_sifre
      and user_session_key = _user_session_key and not is_deleted;
    return query select case when found then 1 else 0 end;
end;
$$;

-- The computers the program runs on: those the users logged in from and the licensed ones.
create or replace function fun_bilgisayar_isimleri_selectall()
returns table (bilgisayar_adi text)
language sql stable
as $$
    select x.ad from (select last_machine_name::text as ad from ralsarel_tbl_kullanicilar
                      union select pc_name::text from ralsarel_tbl_kullanici_lisans_bilgi) x
    where coalesce(x.ad, '') <> '' order by x.ad;
$$;

-- KullaniciIlkLogTarihiGetirTransaction: the date of the user's first login; no row before any.
create or replace function fun_kullanici_giris_tarih_getir(_id integer)
returns table (return_value timestamp)
language sql stable
as $$
    select min(log_date) from ralsarel_tbl_user_log where user_id = _id and operation_type = 35
    having min(log_date) is not null;
$$;

-- The runtime version of each licensed computer (PcRuntime*Transaction).
create or replace function fun_kullanici_lisans_bilgi_selectall()
returns setof ralsarel_tbl_kullanici_lisans_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_kullanici_lisans_bilgi order by id;
$$;

create or replace function fun_kullanici_lisans_bilgi_update(_udid text, _udid_key text, _runtime_version text)
returns void
language plpgsql
as $$
begin
    update ralsarel_tbl_kullanici_lisans_bilgi set runtime_version = _runtime_version, udid_key = coalesce(_udid_key, udid_key)
    where udid = _udid;
    if not found then
        insert into ralsarel_tbl_kullanici_lisans_bilgi (udid, udid_key, runtime_version) values (_udid, _udid_key, _runtime_version);
    end if;
end;
$$;

-- PersonelCalismaSaatiInsertTransaction: the working hours of the days given (one row a day), the
-- lists go pairwise and replace what those days had.
create or replace function fun_personel_calisma_saati_list_insert(_gun integer[], _baslangic_saati timestamp[],
    _bitis_saati timestamp[], _guncelleme_tarih timestamp[], _aktif boolean[])
returns void
language sql
as $$
    delete from ralsarel_tbl_personel_calisma_saati where gun = any(_gun);
    insert into ralsarel_tbl_personel_calisma_saati (gun, baslangic_saati, bitis_saati, guncelleme_tarih, aktif)
    select g, b, e, coalesce(t, now()), coalesce(a, false)
    from unnest(_gun, _baslangic_saati, _bitis_saati, _guncelleme_tarih, _aktif) as x(g, b, e, t, a)
    where g is not null;
$$;

create or replace function fun_personel_calisma_saati_select()
returns setof ralsarel_tbl_personel_calisma_saati
language sql stable
as $$
    select * from ralsarel_tbl_personel_calisma_saati order by gun, id;
$$;

-- UrunGrupInsertKullaniciTransaction: the product groups a user works with, replaced as a whole.
create or replace function fun_urun_grup_kullanici_insert_list(_urun_grup_id integer[], _kullanici_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_kullanici where kullanici_id = _kullanici_id;
    insert into ralsarel_tbl_urun_grup_kullanici (urun_grup_id, kullanici_id)
    select distinct g, _kullanici_id from unnest(_urun_grup_id) as g where g is not null;
$$;

create or replace function fun_urun_grup_kullanici_select(_kullanici_id integer)
returns setof ralsarel_tbl_urun_grup_kullanici
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup_kullanici where kullanici_id = _kullanici_id order by id;
$$;

-- KullaniciGirisCikisBilgiGetirTransaction: for each day of the month of _log_tarihi the user's first
-- login (operation 35) and last logout (36) and the hours between; a day without a logout ends at
-- its login.
create or replace function rpt_fun_kullanici_giris_cikis_getir(_log_tarihi timestamp, _log_user integer)
returns table (tarih timestamp, giris_saat time, cikis_saat time, toplam_saat numeric)
language sql stable
as $$
    select d.gun::timestamp, d.giris::time, coalesce(d.cikis, d.giris)::time,
           round((extract(epoch from coalesce(d.cikis, d.giris) - d.giris) / 3600)::numeric, 2)
    from (select l.log_date::date as gun,
                 min(l.log_date) filter (where l.operation_type = 35) as giris,
                 max(l.log_date) filter (where l.operation_type = 36) as cikis
          from ralsarel_tbl_user_log l
          where l.user_id = _log_user and l.operation_type in (35, 36)
            and date_trunc('month', l.log_date) = date_trunc('month', _log_tarihi)
          group by l.log_date::date) d
    where d.giris is not null
    order by d.gun;
$$;

-- KullaniciCariDokumGetirTransaction: the user's staff account for the month of _log_tarihi: the
-- balance before the month (islem_tipi -1), then each movement with the running balance. Salary and
-- bonus earned (1, 5) and advances paid back (4) raise what the pharmacy owes the user; salary paid
-- (2) and advances taken (3) lower it.
create or replace function rpt_fun_kullanici_odeme_tablosu_getir(_log_tarihi timestamp, _log_user integer)
returns table (id integer, tarih timestamp, islem_aciklama text, islem_tutar numeric, bakiye numeric, islem_tipi integer)
language sql stable
as $$
    with h as (
        select p.id, p.islem_tarihi, p.islem_tipi, p.tutar,
               case when p.islem_tipi in (2, 3) then -p.tutar else p.tutar end as etki
        from ralsarel_tbl_personel_cari_hareket p where p.user_id = _log_user
    ), onceki as (
        select coalesce(sum(h.etki), 0) as b from h where h.islem_tarihi < date_trunc('month', _log_tarihi)
    )
    select 0, date_trunc('month', _log_tarihi)::timestamp, 'Önceki Dönem Bakiye'::text, o.b, o.b, -1 from onceki o
    union all
    select h.id, h.islem_tarihi,
           case h.islem_tipi when 1 then 'Maaş Hakedişi' when 2 then 'Maaş Ödemesi' when 3 then 'Avans Alınan'
                             when 4 then 'Avans İade' when 5 then 'Prim Hakedişi' else '' end,
           h.tutar, o.b + sum(h.etki) over (order by h.islem_tarihi, h.id), h.islem_tipi
    from h, onceki o
    where h.islem_tarihi >= date_trunc('month', _log_tarihi)
      and h.islem_tarihi < date_trunc('month', _log_tarihi) + interval '1 month'
    order by 2, 1;
$$;

-- Logs ---------------------------------------------------------------------------------------------

-- The audit log (BaseBusinessTransaction's post-operations and UserLogInsertTransaction); the new id
-- comes back.
create or replace function fun_user_log_insert(_user_id integer, _log_date timestamp, _operation_type integer,
    _target_id integer, _transaction_name text, _aciklama text, _log_time timestamp, _obj_name text,
    _obj_price numeric, _other text, _pasif boolean, _computer_name text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_user_log (user_id, log_date, operation_type, target_id, transaction_name, aciklama, log_time,
        obj_name, obj_price, other, pasif, computer_name)
    values (_user_id, coalesce(_log_date, now()), _operation_type, _target_id, _transaction_name, _aciklama,
        coalesce(_log_time, now()), _obj_name, coalesce(_obj_price, 0), _other, coalesce(_pasif, false), _computer_name)
    returning ralsarel_tbl_user_log.id;
$$;

-- UserLoginLogoutLogTransaction: login (35), logout (36) or another session event (38) of a user.
create or replace function fun_user_log_loginout_insert(_user_id integer, _operation_type integer, _aciklama_logout text, _computer_name text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_user_log (user_id, log_date, operation_type, target_id, transaction_name, aciklama, log_time,
        obj_name, computer_name)
    values (_user_id, now(), _operation_type, _user_id, 'UserLoginLogoutLogTransaction', _aciklama_logout, now(),
        (select kullanici_adi from ralsarel_tbl_kullanicilar where id = _user_id), _computer_name)
    returning ralsarel_tbl_user_log.id;
$$;

create or replace function fun_user_log_pasif_update(_pasif boolean, _log_id_list integer[])
returns void
language sql
as $$
    update ralsarel_tbl_user_log set pasif = coalesce(_pasif, false) where id = any(_log_id_list);
$$;

-- RalsarelUserLogUpdateTransaction: the row type carries no id, so the entry is the one of that user,
-- operation, target and transaction written at that log_date.
create or replace function fun_user_log_update(_user_id integer, _log_date timestamp, _operation_type integer,
    _target_id integer, _transaction_name text, _aciklama text, _log_time timestamp, _obj_name text,
    _obj_price numeric, _other text, _pasif boolean)
returns void
language sql
as $$
    update ralsarel_tbl_user_log set aciklama = _aciklama, log_time = coalesce(_log_time, log_time), obj_name = _obj_name,
        obj_price = coalesce(_obj_price, 0), other = _other, pasif = coalesce(_pasif, false)
    where user_id = _user_id and log_date = _log_date and operation_type = _operation_type
      and target_id = _target_id and transaction_name is not distinct from _transaction_name;
$$;

-- UserLogSelectFilteredTransaction: 0 (or no list of operations) leaves a filter out; newest first.
create or replace function fun_user_log_select_filtered(_user_id integer, _target_id integer, _operation_type integer[],
    _log_tarih_bas timestamp, _log_tarih_bitis timestamp)
returns setof ralsarel_view_user_log
language sql stable
as $$
    select * from ralsarel_view_user_log
    where (coalesce(_user_id, 0) = 0 or user_id = _user_id)
      and (coalesce(_target_id, 0) = 0 or target_id = _target_id)
      and (_operation_type is null or operation_type = any(_operation_type))
      and log_date between coalesce(_log_tarih_bas, '-infinity') and coalesce(_log_tarih_bitis, 'infinity')
    order by log_date desc, id desc;
$$;

-- What the audit log entries of other areas say of the record they touch.
create or replace function fun_alis_fatura_log_select_by_faturaidlist(_fatura_id_list integer[])
returns setof ralsarel_view_alis_fatura_log
language sql stable
as $$
    select * from ralsarel_view_alis_fatura_log where fatura_id = any(_fatura_id_list) order by fatura_id;
$$;

create or replace function fun_cari_hareket_log_selectbyid(_id integer)
returns setof ralsarel_view_cari_hareket_log
language sql stable
as $$
    select * from ralsarel_view_cari_hareket_log where id = _id;
$$;

create or replace function fun_satis_fatura_log_select_by_faturaid(_fatura_id integer)
returns setof ralsarel_view_satis_fatura_log
language sql stable
as $$
    select * from ralsarel_view_satis_fatura_log where id = _fatura_id;
$$;

create or replace function fun_takas_log_selectbyid(_id integer)
returns setof ralsarel_view_takas_log
language sql stable
as $$
    select * from ralsarel_view_takas_log where id = _id;
$$;

-- TransactionLogsInsertTransaction: a transaction's request and response, when transaction logging is on.
create or replace function fun_transaction_logs_insert(_transaction_request_header text, _transaction_ismi text,
    _transaction_request text, _transaction_response text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_transaction_logs (transaction_request_header, transaction_ismi, transaction_zaman,
        transaction_request, transaction_response)
    values (_transaction_request_header, _transaction_ismi, now(), _transaction_request, _transaction_response)
    returning ralsarel_tbl_transaction_logs.id;
$$;

-- TransactionTimesUpdateTransaction: the lists go pairwise; each transaction's count and time are
-- added to what it has.
create or replace function fun_update_transaction_times(_transaction_isim text[], _transaction_sayi integer[], _transaction_sure integer[])
returns void
language plpgsql
as $$
begin
    update ralsarel_tbl_transaction_zaman z set transaction_sayi = z.transaction_sayi + coalesce(x.sayi, 0),
        transaction_sure = z.transaction_sure + coalesce(x.sure, 0)
    from (select isim, sum(sayi)::integer as sayi, sum(sure)::integer as sure
          from unnest(_transaction_isim, _transaction_sayi, _transaction_sure) as u(isim, sayi, sure) group by isim) x
    where z.transaction_isim = x.isim;
    insert into ralsarel_tbl_transaction_zaman (transaction_isim, transaction_sayi, transaction_sure)
    select isim, coalesce(sum(sayi), 0), coalesce(sum(sure), 0)
    from unnest(_transaction_isim, _transaction_sayi, _transaction_sure) as u(isim, sayi, sure)
    where isim is not null and not exists (select 1 from ralsarel_tbl_transaction_zaman z where z.transaction_isim = u.isim)
    group by isim;
end;
$$;

-- Settings ---------------------------------------------------------------------------------------

-- The backup settings are one row (seeded in the views file).
create or replace function fun_sys_backup_settings_select()
returns setof ralsarel_sys_backup_settings
language sql stable
as $$
    select * from ralsarel_sys_backup_settings order by settings_id limit 1;
$$;

-- SaveBackupSettingsTransaction: the computer names that back up automatically are kept comma
-- separated.
create or replace function fun_sys_backup_settings_update(_backup_period integer, _backup_start numeric, _backup_path_1 text,
    _backup_path_2 text, _yedekleme_1_ag_uzeri boolean, _yedekleme_2_ag_uzeri boolean,
    _otomatik_yedekle_kullaniciyi_uyar boolean, _otomatik_yedekle_bilgisayar_isimler text[])
returns void
language plpgsql
as $$
begin
    insert into ralsarel_sys_backup_settings (settings_id) select 1
    where not exists (select 1 from ralsarel_sys_backup_settings);
    update ralsarel_sys_backup_settings set yedekleme_periyot = coalesce(_backup_period, 0),
        yedekleme_baslangic = coalesce(_backup_start, 0), yedekleme_path_1 = _backup_path_1, yedekleme_path_2 = _backup_path_2,
        yedekleme_1_ag_uzeri = coalesce(_yedekleme_1_ag_uzeri, false), yedekleme_2_ag_uzeri = coalesce(_yedekleme_2_ag_uzeri, false),
        otomatik_yedekle_kullaniciyi_uyar = coalesce(_otomatik_yedekle_kullaniciyi_uyar, false),
        otomatik_yedekle_bilgisayar_isimler = array_to_string(_otomatik_yedekle_bilgisayar_isimler, ',')
    where settings_id = (select min(settings_id) from ralsarel_sys_backup_settings);
end;
$$;

-- UpdateLastBackupDateTransaction: an automatic backup has just completed.
create or replace function fun_sys_backup_auto_completed()
returns void
language sql
as $$
    update ralsarel_sys_backup_settings set son_otomatik_yedekleme = now()
    where settings_id = (select min(settings_id) from ralsarel_sys_backup_settings);
$$;

create or replace function fun_sys_settings_medula_selectall()
returns setof ralsarel_sys_medula_settings
language sql stable
as $$
    select * from ralsarel_sys_medula_settings limit 1;
$$;

-- KvkkOnayUpdateTransaction: the pharmacy's consent to the data protection terms, a general setting.
create or replace function fun_eczane_kvkk_onay_update(_deger boolean)
returns void
language sql
as $$
    insert into ralsarel_sys_settings_keyvalue (key, value) values ('kvkk_onay', coalesce(_deger, false)::text)
    on conflict (key) do update set value = excluded.value;
$$;

-- The prescription register (reçete defteri): the current number is the highest one the
-- prescriptions carry, or the one before the number set to start from (setting recete_defter_sira_no).
create or replace function fun_sira_mevcut_getir()
returns table (mevcut integer)
language sql stable
as $$
    select greatest(coalesce((select max(recete_defter_numarasi) from ralsarel_tbl_satis_recete), 0),
                    coalesce((select nullif(value, '')::integer - 1 from ralsarel_sys_settings_keyvalue
                              where key = 'recete_defter_sira_no'), 0));
$$;

-- SetReceteDefterKayitNoTransaction: a number not above the current one is refused and the current
-- number comes back; otherwise the register goes on from _sira_no and 0 comes back.
create or replace function fun_sira_no_belirle(_sira_no integer)
returns table (mevcut integer)
language plpgsql
as $$
declare
    simdiki integer := (select f.mevcut from fun_sira_mevcut_getir() f);
begin
    if coalesce(_sira_no, 0) <= simdiki then
        return query select greatest(simdiki, 1);
        return;
    end if;
    insert into ralsarel_sys_settings_keyvalue (key, value) values ('recete_defter_sira_no', _sira_no::text)
    on conflict (key) do update set value = excluded.value;
    return query select 0;
end;
$$;

-- The server's system information is one row, replaced by each save.
create or replace function fun_server_system_info_insert_or_update(_id integer, _os text, _ram text, _connection_type text,
    _system_connection_speed numeric, _disk_size numeric, _last_update_date timestamp, _processor_name text, _os_caption text)
returns table (id integer)
language plpgsql
as $$
begin
    update ralsarel_sys_server_system_info s set os = _os, ram = _ram, connection_type = _connection_type,
        system_connection_speed = _system_connection_speed, disk_size = _disk_size,
        last_update_date = coalesce(_last_update_date, now()), processor_name = _processor_name, os_caption = _os_caption
    where s.id = (select min(x.id) from ralsarel_sys_server_system_info x);
    if not found then
        insert into ralsarel_sys_server_system_info (os, ram, connection_type, system_connection_speed, disk_size,
            last_update_date, processor_name, os_caption)
        values (_os, _ram, _connection_type, _system_connection_speed, _disk_size, coalesce(_last_update_date, now()),
            _processor_name, _os_caption);
    end if;
    return query select min(x.id) from ralsarel_sys_server_system_info x;
end;
$$;

create or replace function fun_server_internet_speed_info_insert(_id integer, _connection_type text, _connection_speed numeric, _create_date timestamp)
returns table (id integer)
language sql
as $$
    insert into ralsarel_sys_server_internet_speed_info (connection_type, connection_speed, create_date)
    values (_connection_type, _connection_speed, coalesce(_create_date, now()))
    returning ralsarel_sys_server_internet_speed_info.id;
$$;

-- The newest measurements first, at most _limit of them (0 for all).
create or replace function fun_server_internet_speed_info_selectall(_limit integer)
returns setof ralsarel_sys_server_internet_speed_info
language sql stable
as $$
    select * from ralsarel_sys_server_internet_speed_info order by create_date desc, id desc limit nullif(_limit, 0);
$$;

-- The grid column choices of a user are one row (view_name holds them all, serialized); a save
-- replaces it and gives it back.
create or replace function fun_sutun_bilgi_insert_update(_kullanici_id integer, _view_name text)
returns setof ralsarel_tbl_sutun_bilgi
language plpgsql
as $$
begin
    update ralsarel_tbl_sutun_bilgi set view_name = _view_name where kullanici_id = _kullanici_id;
    if not found then
        insert into ralsarel_tbl_sutun_bilgi (kullanici_id, view_name) values (_kullanici_id, _view_name);
    end if;
    return query select * from ralsarel_tbl_sutun_bilgi where kullanici_id = _kullanici_id order by id;
end;
$$;

create or replace function fun_sutun_bilgi_selectbykullaniciid(_kullanici_id integer)
returns setof ralsarel_tbl_sutun_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_sutun_bilgi where kullanici_id = _kullanici_id order by id;
$$;

-- CleanDatabaseTransaction: the pharmacy starts over. Every record of its work goes (sales, purchases,
-- account movements, stock movements and QR codes, counts, swaps, items in trust, prescriptions sent
-- to Medula, notices, tasks and logs) and the stock and balances go back to 0; what the pharmacy has
-- defined stays (users and permissions, settings, products, accounts, groups, campaigns, templates).
-- The rows are deleted, not truncated: a reading transaction left open on another connection does not hold it up.
create or replace function veritabani_sifirla()
returns void
language plpgsql
as $$
declare
    tablo text;
begin
    foreach tablo in array array[
        'ralsarel_tbl_satis_fatura', 'ralsarel_tbl_satis_fatura_kalem', 'ralsarel_tbl_satis_fatura_silinenler',
        'ralsarel_tbl_satis_fatura_kalem_silinenler', 'ralsarel_tbl_satis_iade_fatura', 'ralsarel_tbl_satis_iade_fatura_kalem',
        'ralsarel_tbl_satis_iade_qr_kod', 'ralsarel_tbl_satis_recete', 'ralsarel_tbl_satis_recete_silinenler',
        'ralsarel_tbl_satis_kullanici_bilgi', 'ralsarel_tbl_satis_kurye', 'ralsarel_tbl_recete_icd',
        'ralsarel_tbl_recete_teslim_alan_silinenler', 'ralsarel_tbl_kapanmis_satislar', 'ralsarel_tbl_kapanmis_satis_kalem',
        'ralsarel_tbl_toplu_satis', 'ralsarel_tbl_kurum_fatura', 'ralsarel_tbl_kesilen_fatura',
        'ralsarel_tbl_kasa_tahsilat', 'ralsarel_tbl_kasa_hareket', 'ralsarel_tbl_tahsilat_odeme',
        'ralsarel_tbl_tahsilat_odeme_detay', 'ralsarel_tbl_tahsilat_urun_detay',
        'ralsarel_tbl_fatura', 'ralsarel_tbl_fatura_kalem', 'ralsarel_tbl_fatura_silinenler', 'ralsarel_tbl_fatura_kalem_silinenler',
        'ralsarel_tbl_genel_gider_fatura', 'ralsarel_tbl_genel_gider_fatura_kalemler',
        'ralsarel_tbl_cari_hareket', 'ralsarel_tbl_cari_hareket_v2', 'ralsarel_tbl_cari_hareket_deleted',
        'ralsarel_tbl_cari_hareket_deleted_v2', 'ralsarel_tbl_cari_hareket_tmp', 'ralsarel_tbl_cari_hareket_tmp_v2',
        'ralsarel_tbl_cari_hasta_veresiye_satis', 'ralsarel_tbl_personel_cari_hareket',
        'ralsarel_tbl_qr_kod', 'ralsarel_tbl_qr_kod_its_hata', 'ralsarel_tbl_qr_kod_pasif', 'ralsarel_tbl_qr_kod_silinenler',
        'ralsarel_tbl_silinen_qr_map', 'ralsarel_tbl_emanet', 'ralsarel_tbl_emanet_satis', 'ralsarel_tbl_silinen_emanetler',
        'ralsarel_tbl_urun_stok_isleme', 'ralsarel_tbl_urun_stok_isleme_karekod', 'ralsarel_tbl_stok_affi_log',
        'ralsarel_tbl_urun_siparis', 'ralsarel_rpt_envanter_takip',
        'ralsarel_tbl_takas', 'ralsarel_tbl_takas_fatura', 'ralsarel_tbl_takas_fatura_kalem', 'ralsarel_tbl_takas_fatura_kalem_silinen',
        'ralsarel_tbl_takas_fatura_silinen', 'ralsarel_tbl_takas_mutabakat_kalem', 'ralsarel_tbl_takas_qr_code',
        'ralsarel_tbl_takas_qr_code_silinen',
        'ralsarel_tbl_sayim_ana_sayim', 'ralsarel_tbl_sayim_alt_sayim', 'ralsarel_tbl_sayim_urun_bilgi',
        'ralsarel_tbl_sayim_karekod_bilgi', 'ralsarel_tbl_sayim_eslesmeyenler', 'ralsarel_tbl_gecmis_sayim_ana_sayim',
        'ralsarel_tbl_gecmis_sayim_alt_sayim', 'ralsarel_tbl_gecmis_sayim_urun_bilgi', 'ralsarel_tbl_gecmis_sayim_karekod_bilgi',
        'ralsarel_tbl_medula_recete_bilgi', 'ralsarel_tbl_medula_ilaclar', 'ralsarel_tbl_medula_karekod_bilgi',
        'ralsarel_tbl_medula_erecete_bilgi', 'ralsarel_tbl_medula_qr', 'ralsarel_tbl_medula_recete_onay',
        'ralsarel_tbl_medula_recete_uyari', 'ralsarel_tbl_medula_recete_notu', 'ralsarel_tbl_medula_rapor_notu',
        'ralsarel_tbl_medula_aktarilamayan_recete', 'ralsarel_tbl_medula_silinen_recete', 'ralsarel_tbl_sorgulanan_erecete',
        'ralsarel_tbl_its_bildirim', 'ralsarel_tbl_uts_bildirimler', 'ralsarel_tbl_farmainbox_bildirim',
        'ralsarel_tbl_evnoro_icmal_faturalar', 'ralsarel_tbl_hasta_sms_gonderilen',
        'ralsarel_tbl_takvim_appointment', 'ralsarel_tbl_check_list', 'ralsarel_tbl_appointment_kullanici',
        'ralsarel_tbl_jobs_history', 'ralsarel_tbl_takvim_appointment_jobs',
        'ralsarel_tbl_user_log', 'ralsarel_tbl_transaction_logs', 'ralsarel_tbl_transaction_zaman',
        'ralsarel_tbl_product_read_log', 'ralsarel_sys_logs']
    loop
        if to_regclass(tablo) is not null then
            execute format('delete from %I', tablo);
        end if;
    end loop;
    update ralsarel_tbl_mustahzar_temel set stok_miktari = 0 where stok_miktari <> 0;
    update ralsarel_tbl_cari_hasta set emanet_bakiye = 0, alacak_bakiye = 0, borc_bakiye = 0, emanet = 0
    where emanet_bakiye <> 0 or alacak_bakiye <> 0 or borc_bakiye <> 0 or emanet <> 0;
end;
$$;

-- The users' own menu and till menu (both choose from ralsarel_tbl_custom_menu_fields).
create or replace function fun_custom_menu_fields_selectall()
returns setof ralsarel_tbl_custom_menu_fields
language sql stable
as $$
    select * from ralsarel_tbl_custom_menu_fields order by id;
$$;

create or replace function fun_custom_menu_match_insert(_id integer, _user_id integer, _field_id integer, _field_order integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_custom_menu_match (user_id, field_id, field_order) values (_user_id, _field_id, _field_order)
    returning ralsarel_tbl_custom_menu_match.id;
$$;

create or replace function fun_custom_menu_match_delete_by_user(_user_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_custom_menu_match where user_id = _user_id;
$$;

create or replace function fun_custom_menu_match_select_by_userid(_user_id integer)
returns setof ralsarel_view_custom_menu_match
language sql stable
as $$
    select * from ralsarel_view_custom_menu_match where user_id = _user_id order by field_order, match_id;
$$;

-- One settings row a user: a save replaces it.
create or replace function fun_custom_menu_settings_insert_update(_id integer, _user_id integer, _is_active boolean, _is_default boolean)
returns table (id integer)
language plpgsql
as $$
begin
    update ralsarel_tbl_custom_menu_settings s set is_active = coalesce(_is_active, false), is_default = coalesce(_is_default, false)
    where s.user_id = _user_id;
    if not found then
        insert into ralsarel_tbl_custom_menu_settings (user_id, is_active, is_default)
        values (_user_id, coalesce(_is_active, false), coalesce(_is_default, false));
    end if;
    return query select min(s.id) from ralsarel_tbl_custom_menu_settings s where s.user_id = _user_id;
end;
$$;

create or replace function fun_custom_menu_settings_select_by_userid(_user_id integer)
returns setof ralsarel_tbl_custom_menu_settings
language sql stable
as $$
    select * from ralsarel_tbl_custom_menu_settings where user_id = _user_id order by id limit 1;
$$;

create or replace function fun_kasa_menu_match_insert(_id integer, _field_id integer, _user_id integer, _field_order integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_kasa_menu_match (field_id, user_id, field_order) values (_field_id, _user_id, _field_order)
    returning ralsarel_tbl_kasa_menu_match.id;
$$;

create or replace function fun_kasa_menu_match_delete_by_user(_user_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_kasa_menu_match where user_id = _user_id;
$$;

create or replace function fun_kasa_menu_match_select_by_userid(_user_id integer)
returns setof ralsarel_view_kasa_menu_match
language sql stable
as $$
    select * from ralsarel_view_kasa_menu_match where user_id = _user_id order by field_order, match_id;
$$;

-- The pharmacy's IBANs (the delete sends the id as text).
create or replace function fun_eczane_iban_insert(_id integer, _iban_etiketi text, _iban_numarasi text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_eczane_iban (iban_etiketi, iban_numarasi) values (_iban_etiketi, _iban_numarasi)
    returning ralsarel_tbl_eczane_iban.id;
$$;

create or replace function fun_eczane_iban_update(_id integer, _iban_etiketi text, _iban_numarasi text)
returns void
language sql
as $$
    update ralsarel_tbl_eczane_iban set iban_etiketi = _iban_etiketi, iban_numarasi = _iban_numarasi where id = _id;
$$;

create or replace function fun_eczane_iban_delete(_id text)
returns void
language sql
as $$
    delete from ralsarel_tbl_eczane_iban where id = nullif(_id, '')::integer;
$$;

create or replace function fun_eczane_iban_selectby_id(_id integer)
returns setof ralsarel_tbl_eczane_iban
language sql stable
as $$
    select * from ralsarel_tbl_eczane_iban where id = _id;
$$;

-- Files --------------------------------------------------------------------------------------------

-- A file kept for a record (islem_tipi tells the kind of record, target_id which one).
create or replace function fun_dosya_insert(_id integer, _file_name text, _path text, _islem_tipi integer, _target_id integer,
    _create_date timestamp, _file_data text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_dosya (file_name, path, islem_tipi, target_id, create_date, file_data)
    values (_file_name, _path, coalesce(_islem_tipi, 0), coalesce(_target_id, 0),
            case when _create_date is null or _create_date < '1900-01-01' then now() else _create_date end, _file_data)
    returning ralsarel_tbl_dosya.id;
$$;

create or replace function fun_dosya_select(_islem_tipi integer, _target_id integer)
returns setof ralsarel_tbl_dosya
language sql stable
as $$
    select * from ralsarel_tbl_dosya where islem_tipi = _islem_tipi and target_id = _target_id order by create_date, id;
$$;

-- Print designs ------------------------------------------------------------------------------------

-- A design marked default or selected takes the mark from the other designs of its template type.
create or replace function fun_printdocument_designer_insert(_source_code text, _template_type integer, _name text,
    _isdefault boolean, _isselected boolean)
returns table (id integer)
language plpgsql
as $$
declare
    yeni_id integer;
begin
    insert into ralsarel_tbl_printer_templates_saves (source_code, template_type, name, isdefault, isselected)
    values (_source_code, _template_type, _name, coalesce(_isdefault, false), coalesce(_isselected, false))
    returning ralsarel_tbl_printer_templates_saves.id into yeni_id;
    update ralsarel_tbl_printer_templates_saves s set isdefault = s.isdefault and not coalesce(_isdefault, false),
        isselected = s.isselected and not coalesce(_isselected, false)
    where s.template_type = _template_type and s.id <> yeni_id;
    return query select yeni_id;
end;
$$;

create or replace function fun_printdocument_designer_update(_id integer, _source_code text, _template_type integer, _name text,
    _isdefault boolean, _isselected boolean)
returns void
language sql
as $$
    update ralsarel_tbl_printer_templates_saves s set isdefault = s.isdefault and not coalesce(_isdefault, false),
        isselected = s.isselected and not coalesce(_isselected, false)
    where s.template_type = _template_type and s.id <> _id;
    update ralsarel_tbl_printer_templates_saves set source_code = _source_code, template_type = _template_type, name = _name,
        isdefault = coalesce(_isdefault, false), isselected = coalesce(_isselected, false)
    where id = _id;
$$;

create or replace function fun_printdocument_designer_set_default(_tasarim_id integer, _tasarim_tipi integer)
returns void
language sql
as $$
    update ralsarel_tbl_printer_templates_saves set isdefault = (id = _tasarim_id) where template_type = _tasarim_tipi;
$$;

create or replace function fun_printdocument_designer_delete(_id integer, _template_type integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_printer_templates_saves where id = _id and template_type = _template_type;
$$;

create or replace function fun_printdocument_designer_select_all()
returns setof ralsarel_view_printdocument_designer_saves
language sql stable
as $$
    select * from ralsarel_view_printdocument_designer_saves order by template_type, id;
$$;

-- PrintDocumentDesignSelectByTypeTransaction reads the columns by position with a data reader, so
-- none of them may be null.
create or replace function fun_printdocument_designer_select_by_type(_template_type integer)
returns table (id integer, source_code text, template_type integer, name text, isdefault boolean, isselected boolean,
    printer_type integer, label_mode integer)
language sql stable
as $$
    select v.id, coalesce(v.source_code, ''), v.template_type, coalesce(v.name, ''), v.isdefault, v.isselected,
           v.printer_type, v.label_mode
    from ralsarel_view_printdocument_designer_saves v where v.template_type = _template_type order by v.id;
$$;

create or replace function fun_printdocument_designer_fields_select_by_type(_template_type integer)
returns setof ralsarel_view_printdocument_designer_fields
language sql stable
as $$
    select * from ralsarel_view_printdocument_designer_fields where template_type = _template_type order by id, l_column_order::integer;
$$;

-- Patient SMS lists --------------------------------------------------------------------------------

create or replace function fun_hasta_sms_grup_selectall()
returns setof ralsarel_tbl_hasta_sms_grup
language sql stable
as $$
    select * from ralsarel_tbl_hasta_sms_grup order by sms_grup_adi, id;
$$;

-- SmsGrupInsertTransaction: the new group's id, or -1 when a group of that name exists.
create or replace function fun_sms_grup_insert(_sms_grup_adi text, _kayit_tarihi timestamp, _kullanici_id integer)
returns table (id integer)
language plpgsql
as $$
begin
    if exists (select 1 from ralsarel_tbl_hasta_sms_grup g where lower(trim(g.sms_grup_adi)) = lower(trim(_sms_grup_adi))) then
        return query select -1;
        return;
    end if;
    return query
    insert into ralsarel_tbl_hasta_sms_grup (sms_grup_adi, kayit_tarihi, kullanici_id)
    values (trim(_sms_grup_adi), coalesce(_kayit_tarihi, now()), coalesce(_kullanici_id, 0))
    returning ralsarel_tbl_hasta_sms_grup.id;
end;
$$;

-- SmsGrupHastaInsertTransaction: a patient joins a group once; the membership's id comes back.
create or replace function fun_sms_grup_uye_insert(_hasta_id integer, _sms_grup_id integer)
returns table (id integer)
language plpgsql
as $$
begin
    return query select b.id from ralsarel_tbl_hasta_sms_grup_baglanti b where b.hasta_id = _hasta_id and b.sms_grup_id = _sms_grup_id;
    if not found then
        return query
        insert into ralsarel_tbl_hasta_sms_grup_baglanti (hasta_id, sms_grup_id) values (_hasta_id, _sms_grup_id)
        returning ralsarel_tbl_hasta_sms_grup_baglanti.id;
    end if;
end;
$$;

-- Ready SMS texts (tipi: ProjectEnums.SmsTipleri); select and delete send the id as text.
create or replace function fun_hazir_sms_insert(_id integer, _baslik text, _icerik text, _tipi integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_hazir_sms (baslik, icerik, tipi) values (_baslik, _icerik, coalesce(_tipi, 0))
    returning ralsarel_tbl_hazir_sms.id;
$$;

create or replace function fun_hazir_sms_update(_id integer, _baslik text, _icerik text, _tipi integer)
returns void
language sql
as $$
    update ralsarel_tbl_hazir_sms set baslik = _baslik, icerik = _icerik, tipi = coalesce(_tipi, 0) where id = _id;
$$;

-- HazirSMSSatisBilgiUpdateTransaction: the one text of a kind (the sale information text) is saved
-- whatever id it comes with.
create or replace function fun_hazir_sms_satis_bilgi_update(_id integer, _baslik text, _icerik text, _tipi integer)
returns void
language plpgsql
as $$
begin
    update ralsarel_tbl_hazir_sms set baslik = _baslik, icerik = _icerik
    where id = (select min(x.id) from ralsarel_tbl_hazir_sms x where x.tipi = _tipi);
    if not found then
        insert into ralsarel_tbl_hazir_sms (baslik, icerik, tipi) values (_baslik, _icerik, coalesce(_tipi, 0));
    end if;
end;
$$;

create or replace function fun_hazir_sms_delete(_id text)
returns void
language sql
as $$
    delete from ralsarel_tbl_hazir_sms where id = nullif(_id, '')::integer;
$$;

create or replace function fun_hazir_sms_selectall()
returns setof ralsarel_tbl_hazir_sms
language sql stable
as $$
    select * from ralsarel_tbl_hazir_sms order by tipi, id;
$$;

create or replace function fun_hazir_sms_selectbyid(_id text)
returns setof ralsarel_tbl_hazir_sms
language sql stable
as $$
    select * from ralsarel_tbl_hazir_sms where id = nullif(_id, '')::integer;
$$;

create or replace function fun_hazir_sms_select_by_type(_tipi integer)
returns setof ralsarel_tbl_hazir_sms
language sql stable
as $$
    select * from ralsarel_tbl_hazir_sms where tipi = _tipi order by id;
$$;

create or replace function fun_hasta_sms_bilgi_select_by_hasta_id(_hasta_id integer)
returns setof ralsarel_view_sms_hasta_bilgi
language sql stable
as $$
    select * from ralsarel_view_sms_hasta_bilgi where hasta_id = _hasta_id;
$$;

-- SmsHastaFiltreleTransaction: the patients who allow SMS, have a mobile number and are not passive,
-- narrowed by each filter given (a null filter is left out): patient group, sex, birth date range,
-- diagnosis group and SMS group.
create or replace function fun_sms_gonder_cari_hasta_select_filtered(_hasta_grubu integer, _cinsiyet integer,
    _yas_baslangic timestamp, _yas_bitis timestamp, _tani_grup_id integer, _sms_grup_id integer)
returns table (hasta_id integer, adi text, soyadi text, tckn text, hasta_cari_grup_id integer, gsm_no text, yas text,
    cinsiyet_text text, dogum_tarihi_text text, borc_bakiye numeric, emanet_bakiye numeric)
language sql stable
as $$
    select v.hasta_id, v.adi, v.soyadi, v.tckn, v.hasta_cari_grup_id, v.gsm_no, v.yas, v.cinsiyet_text, v.dogum_tarihi_text,
           v.borc_bakiye, v.emanet_bakiye
    from ralsarel_view_sms_hasta_bilgi v
    join ralsarel_tbl_cari_hasta h on h.id = v.hasta_id
    where h.sms_onay and not h.pasif and coalesce(v.gsm_no, '') <> ''
      and (_hasta_grubu is null or v.hasta_cari_grup_id = _hasta_grubu)
      and (_cinsiyet is null or v.cinsiyeti = _cinsiyet)
      and (_yas_baslangic is null or v.dogum_tarihi >= _yas_baslangic)
      and (_yas_bitis is null or v.dogum_tarihi <= _yas_bitis)
      and (_tani_grup_id is null or exists (select 1 from ralsarel_tbl_hasta_teshis_grup_eslestirme t
                                            where t.hasta_id = v.hasta_id and t.teshis_grup_id = _tani_grup_id))
      and (_sms_grup_id is null or exists (select 1 from ralsarel_tbl_hasta_sms_grup_baglanti b
                                           where b.hasta_id = v.hasta_id and b.sms_grup_id = _sms_grup_id))
    order by v.adi, v.soyadi, v.hasta_id;
$$;

-- HastaGsmSmsIzinGetirTransaction: the mobile numbers of the patient with that TC number and whether
-- the patient allows SMS.
create or replace function fun_hasta_gsm_getir_by_smsonay(_tcno text)
returns table (hasta_id integer, hasta_gsm1 text, hasta_gsm2 text, hasta_sms_onay boolean)
language sql stable
as $$
    select h.id, h.gsm1, h.gsm2, h.sms_onay from ralsarel_tbl_cari_hasta h where h.tckn = _tcno order by h.id;
$$;

create or replace function fun_cari_hasta_kart_select_by_id_list(_id integer[])
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
    select * from ralsarel_tbl_cari_hasta where id = any(_id) order by id;
$$;

-- The SMS sent to patients and the calls made to them (islem_turu: 0 SMS, 1 call; sms_turu:
-- ProjectEnums.SMSTur; islem_no: the sale they are about).
create or replace function fun_hasta_sms_gonderilen_insert(_id integer, _hasta_id integer, _sms_tarihi timestamp, _sms_turu integer,
    _islem_no integer, _sms_text text, _tel text, _rapor_no text, _islem_turu integer, _isaretleyen_user_id integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_hasta_sms_gonderilen (hasta_id, sms_tarihi, sms_turu, islem_no, sms_text, tel, rapor_no, islem_turu,
        isaretleyen_user_id)
    values (coalesce(_hasta_id, 0), case when _sms_tarihi is null or _sms_tarihi < '1900-01-01' then now() else _sms_tarihi end,
        coalesce(_sms_turu, 0), coalesce(_islem_no, 0), _sms_text, _tel, _rapor_no, coalesce(_islem_turu, 0),
        coalesce(_isaretleyen_user_id, 0))
    returning ralsarel_tbl_hasta_sms_gonderilen.id;
$$;

-- The lists go pairwise, one record each.
create or replace function fun_hasta_sms_gonderilen_insert_list(_hasta_id_list integer[], _sms_turu_list integer[],
    _islem_no_list integer[], _tel_list text[], _sms_text_list text[], _rapor_no_list text[], _islem_turu_list integer[],
    _isaretleyen_user_id_list integer[])
returns void
language sql
as $$
    insert into ralsarel_tbl_hasta_sms_gonderilen (hasta_id, sms_tarihi, sms_turu, islem_no, sms_text, tel, rapor_no, islem_turu,
        isaretleyen_user_id)
    select coalesce(h, 0), now(), coalesce(st, 0), coalesce(n, 0), tx, t, r, coalesce(it, 0), coalesce(u, 0)
    from unnest(_hasta_id_list, _sms_turu_list, _islem_no_list, _tel_list, _sms_text_list, _rapor_no_list, _islem_turu_list,
                _isaretleyen_user_id_list) as x(h, st, n, t, tx, r, it, u)
    where h is not null;
$$;

-- HastaSMSGonderilenDeleteListTransaction: the records that match a listed patient, kind, sale,
-- number, report and SMS/call, pairwise.
create or replace function fun_hasta_sms_gonderilen_delete_list(_hasta_id_list integer[], _sms_turu_list integer[],
    _islem_no_list integer[], _tel_list text[], _rapor_no_list text[], _islem_turu_list integer[])
returns void
language sql
as $$
    delete from ralsarel_tbl_hasta_sms_gonderilen g
    using unnest(_hasta_id_list, _sms_turu_list, _islem_no_list, _tel_list, _rapor_no_list, _islem_turu_list) as x(h, st, n, t, r, it)
    where g.hasta_id = x.h and g.sms_turu = coalesce(x.st, 0) and g.islem_no = coalesce(x.n, 0)
      and g.tel is not distinct from x.t and g.rapor_no is not distinct from x.r and g.islem_turu = coalesce(x.it, 0);
$$;

create or replace function fun_hasta_sms_gonderilen_select_by_date(_baslangic timestamp, _bitis timestamp)
returns setof ralsarel_tbl_hasta_sms_gonderilen
language sql stable
as $$
    select * from ralsarel_tbl_hasta_sms_gonderilen where sms_tarihi between _baslangic and _bitis order by sms_tarihi, id;
$$;

create or replace function fun_hasta_sms_gonderilen_select_by_hasta_id_list(_hasta_id_list integer[], _sms_turu integer)
returns setof ralsarel_tbl_hasta_sms_gonderilen
language sql stable
as $$
    select * from ralsarel_tbl_hasta_sms_gonderilen where hasta_id = any(_hasta_id_list) and sms_turu = _sms_turu
    order by hasta_id, sms_tarihi, id;
$$;

-- PatientProductSelectFilteredTransaction: the drugs that run out in the period (the date they may
-- be given again, 1980-01-01 when the sale line has none), each the patient's last sale of the drug,
-- with the patient, the prescription and the SMS and calls made about that sale. 0 (or false for
-- passive patients) leaves a filter out; patients whose dose tracking is off are left out.
create or replace function fun_hasta_bitmis_ilac_filtered(_hasta_id integer, _urun_id integer, _baslangic_tarihi timestamp,
    _bitis_tarihi timestamp, _pasif_hastalar_dahil_et boolean, _musteri_grup_id integer)
returns table (hasta_id integer, recete_no text, ilac_id integer, recete_tarihi timestamp, ilac_alim_tarihi timestamp,
    verilebilecegi_tarih timestamp, adet integer, ilac_kullanimi text, islem_tipi text, rapor_teshisi text, raporlu boolean,
    medula_recete_turu text, tckn text, tel1 text, gsm1 text, kurum1 integer, hasta_cari_grup_id integer, ozel_takip boolean,
    pasif boolean, hasta_adi text, kurum_adi text, emanet_tutar numeric, toplam_borc numeric, erecete_no text,
    atilan_sms_sayisi integer, onay_verildimi boolean, arama_sayisi integer, sgketkinkod text, urun_adi text,
    dogum_tarihi timestamp, hasta_not text, stok_miktari integer, sms_gonderildimi text, arandimi text, psf numeric,
    kamu_fiyati numeric, toplam_kamu_tutar numeric, recete_toplam_kamu_tutar numeric, toplam_ilac_adeti integer)
language sql stable
as $$
    select h.id, coalesce(r.islem_no, r.erecete_no, s.id::text)::text, k.urun_id, coalesce(r.recete_tarihi, s.satis_tarih),
           coalesce(r.ilac_alim_tarihi, s.satis_tarih), coalesce(k.verilebilecegi_tarih, '1980-01-01'), k.verilen_adet,
           case when k.doz > 0 then k.doz || ' x ' || trim(to_char(k.doz_miktar, 'FM999990.##')) else '' end,
           case s.islem_tipi when 1 then 'Perakende Satış' when 4 then 'Reçeteli Satış' else 'Satış' end,
           coalesce(k.rapor_kodu, ''), k.raporlu, coalesce(s.medula_recete_turu, r.recete_turu, ''), h.tckn::text, h.tel1, h.gsm1,
           h.kurum1, h.hasta_cari_grup_id, h.ozel_takip, h.pasif,
           fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text, ku.kurumadi::text,
           h.emanet_bakiye, h.borc_bakiye, r.erecete_no::text, g.sms_sayisi, h.sms_onay, g.arama_sayisi, m.sgketkinkod,
           m.urun_adi::text, h.dogum_tarihi, h.notlar, coalesce(m.stok_miktari, 0),
           case when g.sms_sayisi > 0 then 'Evet' else 'Hayır' end, case when g.arama_sayisi > 0 then 'Evet' else 'Hayır' end,
           k.urun_gecerli_psf_fiyat, k.urun_gecerli_kamu_fiyat, k.urun_gecerli_kamu_fiyat * k.verilen_adet,
           sum(k.urun_gecerli_kamu_fiyat * k.verilen_adet) over (partition by s.id),
           (sum(k.verilen_adet) over (partition by s.id))::integer
    from ralsarel_tbl_satis_fatura_kalem k
    join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
    join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
    left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    left join ralsarel_tbl_cari_kurum ku on ku.id = h.kurum1
    left join lateral (select (count(*) filter (where x.islem_turu = 0))::integer as sms_sayisi,
                              (count(*) filter (where x.islem_turu = 1))::integer as arama_sayisi
                       from ralsarel_tbl_hasta_sms_gonderilen x where x.hasta_id = h.id and x.islem_no = s.id) g on true
    where s.islem_tipi <> 5 and not h.ilac_dozaj_takip_iptal
      and coalesce(k.verilebilecegi_tarih, '1980-01-01') between _baslangic_tarihi and _bitis_tarihi
      and (coalesce(_hasta_id, 0) = 0 or s.hasta_id = _hasta_id)
      and (coalesce(_urun_id, 0) = 0 or k.urun_id = _urun_id)
      and (coalesce(_pasif_hastalar_dahil_et, false) or not h.pasif)
      and (coalesce(_musteri_grup_id, 0) = 0 or h.hasta_cari_grup_id = _musteri_grup_id)
      and not exists (select 1 from ralsarel_tbl_satis_fatura_kalem k2 join ralsarel_tbl_satis_fatura s2 on s2.id = k2.satis_fatura_id
                      where s2.hasta_id = s.hasta_id and k2.urun_id = k.urun_id and s2.islem_tipi <> 5
                        and (s2.satis_tarih, s2.id) > (s.satis_tarih, s.id))
    order by 6, 20, 29;
$$;

-- Calendar ---------------------------------------------------------------------------------------

-- TakvimInsertTransaction: the appointment under the Guid it is given; the Guid comes back.
create or replace function fun_takvim_appointment_insert(_appointment_id text, _subject text, _body text, _start_date timestamp,
    _end_date timestamp, _is_all_day_event boolean, _recurrence_pattern text, _location text, _url text, _timer_maker text,
    _category text, _is_checked boolean, _cek_senet_uyarisi boolean, _islem_tipi integer, _id integer,
    _emanet_uyarisi boolean, _gorev_tipi integer)
returns table (appointment_id text)
language sql
as $$
    insert into ralsarel_tbl_takvim_appointment (appointment_id, subject, body, start_date, end_date, is_all_day_event,
        recurrence_pattern, category, timer_maker, url, location, is_checked, cek_senet_uyarisi, islem_tipi, id,
        emanet_uyarisi, gorev_tipi, aktif_mi)
    values (_appointment_id, _subject, _body, _start_date, _end_date, coalesce(_is_all_day_event, false), _recurrence_pattern,
        _category, _timer_maker, _url, _location, coalesce(_is_checked, false), coalesce(_cek_senet_uyarisi, false),
        coalesce(_islem_tipi, 0), coalesce(_id, 0), coalesce(_emanet_uyarisi, false), coalesce(_gorev_tipi, 0), true)
    returning ralsarel_tbl_takvim_appointment.appointment_id;
$$;

-- TakvimCariHareketUyariInsert: the reminder of a cheque, a bond or an item in trust (id and
-- islem_tipi name the record) replaces the one that record had.
create or replace function fun_takvim_appointment_insert_cari_uyari(_appointment_id text, _subject text, _body text,
    _start_date timestamp, _end_date timestamp, _is_all_day_event boolean, _recurrence_pattern text, _category text,
    _timer_maker text, _url text, _location text, _is_checked boolean, _cek_senet_uyarisi boolean, _islem_tipi integer,
    _id integer, _emanet_uyarisi boolean, _gorev_tipi integer, _aktif_mi boolean, _ekleyen_id integer)
returns table (appointment_id text)
language plpgsql
as $$
begin
    delete from ralsarel_tbl_takvim_appointment a
    where a.id = _id and a.islem_tipi = _islem_tipi and (a.cek_senet_uyarisi or a.emanet_uyarisi);
    return query
    insert into ralsarel_tbl_takvim_appointment (appointment_id, subject, body, start_date, end_date, is_all_day_event,
        recurrence_pattern, category, timer_maker, url, location, is_checked, cek_senet_uyarisi, islem_tipi, id,
        emanet_uyarisi, gorev_tipi, aktif_mi, ekleyen_id)
    values (coalesce(nullif(_appointment_id, ''), md5(random()::text || clock_timestamp()::text)::uuid::text), _subject, _body,
        _start_date, _end_date, coalesce(_is_all_day_event, false), _recurrence_pattern, _category, _timer_maker, _url,
        _location, coalesce(_is_checked, false), coalesce(_cek_senet_uyarisi, false), coalesce(_islem_tipi, 0),
        coalesce(_id, 0), coalesce(_emanet_uyarisi, false), coalesce(_gorev_tipi, 0), true, coalesce(_ekleyen_id, 0))
    returning ralsarel_tbl_takvim_appointment.appointment_id;
end;
$$;

create or replace function fun_takvim_appointment_update(_appointment_id text, _subject text, _body text, _start_date timestamp,
    _end_date timestamp, _is_all_day_event boolean, _recurrence_pattern text, _category text, _timer_maker text, _url text,
    _location text, _is_checked boolean, _cek_senet_uyarisi boolean, _islem_tipi integer, _id integer, _emanet_uyarisi boolean,
    _gorev_tipi integer, _aktif_mi boolean, _ekleyen_id integer)
returns void
language sql
as $$
    update ralsarel_tbl_takvim_appointment set subject = _subject, body = _body, start_date = _start_date, end_date = _end_date,
        is_all_day_event = coalesce(_is_all_day_event, false), recurrence_pattern = _recurrence_pattern, category = _category,
        timer_maker = _timer_maker, url = _url, location = _location, is_checked = coalesce(_is_checked, false),
        cek_senet_uyarisi = coalesce(_cek_senet_uyarisi, false), islem_tipi = coalesce(_islem_tipi, 0), id = coalesce(_id, 0),
        emanet_uyarisi = coalesce(_emanet_uyarisi, false), gorev_tipi = coalesce(_gorev_tipi, 0),
        aktif_mi = coalesce(_aktif_mi, false), ekleyen_id = coalesce(_ekleyen_id, 0)
    where appointment_id = _appointment_id;
$$;

create or replace function fun_takvim_appointment_delete(_appointment_id text)
returns void
language sql
as $$
    delete from ralsarel_tbl_takvim_appointment where appointment_id = _appointment_id;
$$;

create or replace function fun_takvim_appointment_cek_senet_uyari_delete(_id integer, _islem_tipi integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_takvim_appointment
    where id = _id and islem_tipi = _islem_tipi and (cek_senet_uyarisi or emanet_uyarisi);
$$;

create or replace function fun_takvim_appointment_selectall()
returns setof ralsarel_tbl_takvim_appointment
language sql stable
as $$
    select * from ralsarel_tbl_takvim_appointment order by start_date, appointment_id;
$$;

-- Tasks: an appointment with a check list given to users; each item of the list is a job of each user
-- (ralsarel_tbl_takvim_appointment_jobs, its id from ralsarel_tbl_jobs_history) for the appointment's
-- dates.
create or replace function fun_appointment_checklist_insert(_appointment_id text, _subject text, _body text, _start_date timestamp,
    _end_date timestamp, _is_all_day_event boolean, _recurrence_pattern text, _location text, _url text, _timer_maker text,
    _category text, _is_checked boolean, _cek_senet_uyarisi boolean, _islem_tipi integer, _id integer,
    _emanet_uyarisi boolean, _gorev_tipi integer, _gorev_liste text[], _kullanici_id_liste integer[], _ekleyen_id integer)
returns table (appointment_id text)
language plpgsql
as $$
begin
    insert into ralsarel_tbl_takvim_appointment (appointment_id, subject, body, start_date, end_date, is_all_day_event,
        recurrence_pattern, category, timer_maker, url, location, is_checked, cek_senet_uyarisi, islem_tipi, id,
        emanet_uyarisi, gorev_tipi, aktif_mi, ekleyen_id)
    values (_appointment_id, _subject, _body, _start_date, _end_date, coalesce(_is_all_day_event, false), _recurrence_pattern,
        _category, _timer_maker, _url, _location, coalesce(_is_checked, false), coalesce(_cek_senet_uyarisi, false),
        coalesce(_islem_tipi, 0), coalesce(_id, 0), coalesce(_emanet_uyarisi, false), coalesce(_gorev_tipi, 0), true,
        coalesce(_ekleyen_id, 0));
    insert into ralsarel_tbl_check_list (gorev, appointment_id)
    select g, _appointment_id from unnest(_gorev_liste) with ordinality as x(g, n) where coalesce(g, '') <> '' order by n;
    insert into ralsarel_tbl_appointment_kullanici (appointment_id, kullanici_id)
    select distinct _appointment_id, u from unnest(_kullanici_id_liste) as u where u is not null;
    with yeni as (
        insert into ralsarel_tbl_jobs_history (check_list_id, tarih, appointment_id, kullanici_id)
        select c.check_list_id, _start_date, _appointment_id, k.kullanici_id
        from ralsarel_tbl_check_list c join ralsarel_tbl_appointment_kullanici k on k.appointment_id = c.appointment_id
        where c.appointment_id = _appointment_id
        returning jobs_history_id, check_list_id, kullanici_id)
    insert into ralsarel_tbl_takvim_appointment_jobs (jobs_history_id, check_list_id, baslangic_tarih, bitis_tarih,
        appointment_kullanici_id, yapildi_mi)
    select y.jobs_history_id, y.check_list_id, _start_date, _end_date, k.appointment_kullanici_id, false
    from yeni y join ralsarel_tbl_appointment_kullanici k on k.appointment_id = _appointment_id and k.kullanici_id = y.kullanici_id;
    return query select _appointment_id;
end;
$$;

-- GorevListesiUpdateTransaction: the task and its dates change; items and users no longer listed go
-- with their jobs, new ones get theirs, and what stays keeps whether it was done and the notes.
create or replace function fun_appointment_checklist_update(_appointment_id text, _subject text, _body text, _start_date timestamp,
    _end_date timestamp, _is_all_day_event boolean, _recurrence_pattern text, _location text, _url text, _timer_maker text,
    _category text, _is_checked boolean, _cek_senet_uyarisi boolean, _islem_tipi integer, _id integer,
    _emanet_uyarisi boolean, _gorev_tipi integer, _gorev_liste text[], _kullanici_id_liste integer[])
returns void
language plpgsql
as $$
begin
    update ralsarel_tbl_takvim_appointment set subject = _subject, body = _body, start_date = _start_date, end_date = _end_date,
        is_all_day_event = coalesce(_is_all_day_event, false), recurrence_pattern = _recurrence_pattern, category = _category,
        timer_maker = _timer_maker, url = _url, location = _location, is_checked = coalesce(_is_checked, false),
        cek_senet_uyarisi = coalesce(_cek_senet_uyarisi, false), islem_tipi = coalesce(_islem_tipi, 0), id = coalesce(_id, 0),
        emanet_uyarisi = coalesce(_emanet_uyarisi, false), gorev_tipi = coalesce(_gorev_tipi, 0)
    where appointment_id = _appointment_id;
    with silinen as (
        delete from ralsarel_tbl_takvim_appointment_jobs j
        where j.check_list_id in (select c.check_list_id from ralsarel_tbl_check_list c
                                  where c.appointment_id = _appointment_id and not (c.gorev = any(coalesce(_gorev_liste, '{}'))))
           or j.appointment_kullanici_id in (select k.appointment_kullanici_id from ralsarel_tbl_appointment_kullanici k
                                             where k.appointment_id = _appointment_id
                                               and not (k.kullanici_id = any(coalesce(_kullanici_id_liste, '{}'))))
        returning j.jobs_history_id)
    delete from ralsarel_tbl_jobs_history h using silinen s where h.jobs_history_id = s.jobs_history_id;
    delete from ralsarel_tbl_check_list c where c.appointment_id = _appointment_id and not (c.gorev = any(coalesce(_gorev_liste, '{}')));
    delete from ralsarel_tbl_appointment_kullanici k
    where k.appointment_id = _appointment_id and not (k.kullanici_id = any(coalesce(_kullanici_id_liste, '{}')));
    insert into ralsarel_tbl_check_list (gorev, appointment_id)
    select g, _appointment_id from unnest(_gorev_liste) with ordinality as x(g, n)
    where coalesce(g, '') <> '' and not exists (select 1 from ralsarel_tbl_check_list c where c.appointment_id = _appointment_id and c.gorev = g)
    order by n;
    insert into ralsarel_tbl_appointment_kullanici (appointment_id, kullanici_id)
    select distinct _appointment_id, u from unnest(_kullanici_id_liste) as u
    where u is not null and not exists (select 1 from ralsarel_tbl_appointment_kullanici k
                                        where k.appointment_id = _appointment_id and k.kullanici_id = u);
    update ralsarel_tbl_takvim_appointment_jobs j set baslangic_tarih = _start_date, bitis_tarih = _end_date
    from ralsarel_tbl_check_list c where c.check_list_id = j.check_list_id and c.appointment_id = _appointment_id;
    with yeni as (
        insert into ralsarel_tbl_jobs_history (check_list_id, tarih, appointment_id, kullanici_id)
        select c.check_list_id, _start_date, _appointment_id, k.kullanici_id
        from ralsarel_tbl_check_list c join ralsarel_tbl_appointment_kullanici k on k.appointment_id = c.appointment_id
        where c.appointment_id = _appointment_id
          and not exists (select 1 from ralsarel_tbl_takvim_appointment_jobs j
                          where j.check_list_id = c.check_list_id and j.appointment_kullanici_id = k.appointment_kullanici_id)
        returning jobs_history_id, check_list_id, kullanici_id)
    insert into ralsarel_tbl_takvim_appointment_jobs (jobs_history_id, check_list_id, baslangic_tarih, bitis_tarih,
        appointment_kullanici_id, yapildi_mi)
    select y.jobs_history_id, y.check_list_id, _start_date, _end_date, k.appointment_kullanici_id, false
    from yeni y join ralsarel_tbl_appointment_kullanici k on k.appointment_id = _appointment_id and k.kullanici_id = y.kullanici_id;
end;
$$;

-- GorevListesiSelectTransaction: the jobs of a task type whose dates meet the period, for one user
-- (0 for every user).
create or replace function fun_appointment_checklist_select(_kullanici_id integer, _start_date timestamp, _end_date timestamp, _gorev_tipi integer)
returns setof ralsarel_view_appointment_kullanici_job_history
language sql stable
as $$
    select * from ralsarel_view_appointment_kullanici_job_history v
    where v.gorev_tipi = _gorev_tipi and (coalesce(_kullanici_id, 0) = 0 or v.kullanici_id = _kullanici_id)
      and coalesce(v.baslangic_tarih, v.start_date) <= _end_date and coalesce(v.bitis_tarih, v.end_date) >= _start_date
    order by v.start_date, v.appointment_id, v.kullanici_id, v.check_list_id;
$$;

-- JobsBugunSelectAllTransaction: every job whose dates take in today.
create or replace function fun_jobs_bugun_selectall()
returns setof ralsarel_view_appointment_kullanici_job_history
language sql stable
as $$
    select * from ralsarel_view_appointment_kullanici_job_history v
    where v.aktif_mi and v.jobs_history_id <> 0
      and v.baslangic_tarih::date <= current_date and coalesce(v.bitis_tarih, v.baslangic_tarih)::date >= current_date
    order by v.kullanici_id, v.start_date, v.check_list_id;
$$;

create or replace function fun_appointment_kullanici_not_update(_id integer, _kullanici_notu text)
returns void
language sql
as $$
    update ralsarel_tbl_appointment_kullanici set kullanici_notu = _kullanici_notu where appointment_kullanici_id = _id;
$$;

-- TakvimJobsHistoryUpdateTransaction: the lists go pairwise (1 done, 0 not); the changed jobs come back.
create or replace function fun_takvim_appointment_jobs_update_list(_job_history_list_id integer[], _yapildi_mi integer[])
returns setof ralsarel_tbl_takvim_appointment_jobs
language sql
as $$
    update ralsarel_tbl_takvim_appointment_jobs j set yapildi_mi = coalesce(x.y, 0) = 1
    from unnest(_job_history_list_id, _yapildi_mi) as x(id, y)
    where j.jobs_history_id = x.id
    returning j.*;
$$;

-- GorevListesiDeleteTransaction: a user (appointment_kullanici_id, 0 for all) leaves the task with
-- their jobs; a task left without users goes with its check list.
create or replace function fun_takvim_appointment_checklist_delete(_appointment_id text, _appointment_kullanici_id integer)
returns void
language plpgsql
as $$
begin
    with silinen as (
        delete from ralsarel_tbl_takvim_appointment_jobs j
        using ralsarel_tbl_appointment_kullanici k
        where k.appointment_kullanici_id = j.appointment_kullanici_id and k.appointment_id = _appointment_id
          and (coalesce(_appointment_kullanici_id, 0) = 0 or k.appointment_kullanici_id = _appointment_kullanici_id)
        returning j.jobs_history_id)
    delete from ralsarel_tbl_jobs_history h using silinen s where h.jobs_history_id = s.jobs_history_id;
    delete from ralsarel_tbl_appointment_kullanici k
    where k.appointment_id = _appointment_id
      and (coalesce(_appointment_kullanici_id, 0) = 0 or k.appointment_kullanici_id = _appointment_kullanici_id);
    if not exists (select 1 from ralsarel_tbl_appointment_kullanici k where k.appointment_id = _appointment_id) then
        delete from ralsarel_tbl_jobs_history where appointment_id = _appointment_id;
        delete from ralsarel_tbl_check_list where appointment_id = _appointment_id;
        delete from ralsarel_tbl_takvim_appointment where appointment_id = _appointment_id;
    end if;
end;
$$;

-- The small registers ----------------------------------------------------------------------------

-- Announcements the pharmacy was shown (the row is its id).
create or replace function fun_duyuru_insert(_id integer)
returns table (id integer)
language plpgsql
as $$
begin
    if coalesce(_id, 0) > 0 then
        insert into ralsarel_tbl_duyuru (id) values (_id) on conflict do nothing;
        return query select _id;
    else
        return query insert into ralsarel_tbl_duyuru default values returning ralsarel_tbl_duyuru.id;
    end if;
end;
$$;

create or replace function fun_duyuru_selectall()
returns setof ralsarel_tbl_duyuru
language sql stable
as $$
    select * from ralsarel_tbl_duyuru order by id;
$$;

-- Duty days of the pharmacy.
create or replace function fun_nobet_bilgi_insert(_id integer, _baslangic_saati timestamp, _bitis_saati timestamp, _nobet_tarih timestamp)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_nobet_bilgi (baslangic_saati, bitis_saati, nobet_tarih) values (_baslangic_saati, _bitis_saati, _nobet_tarih)
    returning ralsarel_tbl_nobet_bilgi.id;
$$;

create or replace function fun_nobet_bilgi_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_nobet_bilgi where id = _id;
$$;

create or replace function fun_nobet_bilgi_selectall()
returns setof ralsarel_tbl_nobet_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_nobet_bilgi order by nobet_tarih, id;
$$;

-- Temperature and humidity: the places watched (cold chain, store) and a record a day of each,
-- three readings a day.
create or replace function fun_nem_isi_takip_nesne_insert(_id integer, _nesne_adi text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_nem_isi_takip_nesne (nesne_adi) values (_nesne_adi) returning ralsarel_tbl_nem_isi_takip_nesne.id;
$$;

create or replace function fun_nem_isi_takip_nesne_update(_id integer, _nesne_adi text)
returns void
language sql
as $$
    update ralsarel_tbl_nem_isi_takip_nesne set nesne_adi = _nesne_adi where id = _id;
$$;

create or replace function fun_nem_isi_takip_nesne_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_nem_isi_takip where nesne_id = _id;
    delete from ralsarel_tbl_nem_isi_takip_nesne where id = _id;
$$;

create or replace function fun_nem_isi_takip_nesne_select_all()
returns setof ralsarel_tbl_nem_isi_takip_nesne
language sql stable
as $$
    select * from ralsarel_tbl_nem_isi_takip_nesne order by id;
$$;

-- IsiNemTakipUpdateTransaction: the record of that place and day is written over or added.
create or replace function fun_nem_isi_takip_update(_nesne_id integer, _tarih timestamp, _nem_orani1 integer, _sicaklik1 numeric,
    _nem_orani2 integer, _sicaklik2 numeric, _nem_orani3 integer, _sicaklik3 numeric)
returns void
language plpgsql
as $$
begin
    update ralsarel_tbl_nem_isi_takip set tarih = _tarih, nem_orani1 = coalesce(_nem_orani1, 0), sicaklik1 = coalesce(_sicaklik1, 0),
        nem_orani2 = coalesce(_nem_orani2, 0), sicaklik2 = coalesce(_sicaklik2, 0), nem_orani3 = coalesce(_nem_orani3, 0),
        sicaklik3 = coalesce(_sicaklik3, 0)
    where nesne_id = _nesne_id and tarih::date = _tarih::date;
    if not found then
        insert into ralsarel_tbl_nem_isi_takip (nesne_id, tarih, nem_orani1, sicaklik1, nem_orani2, sicaklik2, nem_orani3, sicaklik3)
        values (_nesne_id, _tarih, coalesce(_nem_orani1, 0), coalesce(_sicaklik1, 0), coalesce(_nem_orani2, 0),
            coalesce(_sicaklik2, 0), coalesce(_nem_orani3, 0), coalesce(_sicaklik3, 0));
    end if;
end;
$$;

create or replace function fun_nem_isi_takip_select_by_nesne(_nesne_id integer, _tarih_start timestamp, _tarih_end timestamp)
returns setof ralsarel_tbl_nem_isi_takip
language sql stable
as $$
    select * from ralsarel_tbl_nem_isi_takip where nesne_id = _nesne_id and tarih between _tarih_start and _tarih_end order by tarih;
$$;

-- How a drug is taken (morning, before meals...): the times the pharmacy adds may be changed and
-- deleted (guncellenebilir_mi); a time already listed is not added again.
create or replace function fun_ilac_kullanim_zamani_insert(_kullanim_zamani text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_ilac_kullanim_zamani (kullanim_zamani, guncellenebilir_mi)
    select trim(_kullanim_zamani), true
    where coalesce(trim(_kullanim_zamani), '') <> ''
      and not exists (select 1 from ralsarel_tbl_ilac_kullanim_zamani z where lower(z.kullanim_zamani) = lower(trim(_kullanim_zamani)))
    returning ralsarel_tbl_ilac_kullanim_zamani.id;
$$;

create or replace function fun_ilac_kullanim_zamani_update(_id integer, _kullanim_zamani text)
returns void
language sql
as $$
    update ralsarel_tbl_ilac_kullanim_zamani set kullanim_zamani = trim(_kullanim_zamani) where id = _id and guncellenebilir_mi;
$$;

create or replace function fun_ilac_kullanim_zamani_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_ilac_kullanim_zamani where id = _id and guncellenebilir_mi;
$$;

create or replace function fun_ilac_kullanim_zamani_selectall()
returns setof ralsarel_tbl_ilac_kullanim_zamani
language sql stable
as $$
    select * from ralsarel_tbl_ilac_kullanim_zamani order by id;
$$;
