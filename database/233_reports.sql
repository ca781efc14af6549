-- The reports of part 003 (Reports/, Raporlar/): till and day-end figures, sales, purchase,
-- inventory, account and prescription reports. The views they read are in 015_views_33_reports.sql and
-- in the areas' own views files.
--
-- Dates: a date the caller leaves unset arrives as 1980-01-01 (ConvertHelper's empty date) or earlier,
-- or null; such a bound is open. An end date counts its whole day. Sales are retail (islem_tipi 1,
-- receteli false) or prescription (islem_tipi 4) sales of ralsarel_tbl_satis_fatura; their turnover is
-- toplam_brut_fiyat, a line's is its amount after every discount (genel_iskonto_sonrasi_toplam_*), its
-- profit the net amount less the quantity at the period's unit cost (donemsel_birim_maliyet).
-- Collections and payments are the movements of ralsarel_tbl_cari_hareket_v2 that carry an amount in
-- tutar with no borc or alacak: odeme_tipi 1 cash, 2 card, 3 cheque, 4 bond; tutar > 0 is collected,
-- tutar < 0 paid out. A discount (odeme_tipi 5) is neither, as on the account statement: a retail sale's
-- debt is written less it.

-- ---------------------------------------------------------------------------------------------
-- The till: counts, movements and the till reports (Reports/, Raporlar/, Reports/KasaRapor)
-- ---------------------------------------------------------------------------------------------

-- KasaDevirKasaBelirleInsertTransaction: the amount counted in a user's till on a date; returns the id.
create or replace function fun_kasa_belirle_insert(_kasa_belirleme_tarih timestamp, _tutar numeric, _user_id integer,
    _kasa_user_id integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_kasa_belirle (kasa_belirleme_tarih, tutar, user_id, kasa_user_id)
    values (coalesce(case when _kasa_belirleme_tarih >= '1980-01-02' then _kasa_belirleme_tarih end, localtimestamp),
            coalesce(_tutar, 0), coalesce(_user_id, 0), coalesce(_kasa_user_id, 0))
    returning id;
$$;

-- KasaDevirHareketInsertTransaction: money put in or taken out of a user's till; with _kasa_belirle_islemi
-- the till is counted at the same time (_kasa_belirleme_tutar, kept as a count the movement names).
-- Returns the movement's id.
create or replace function fun_kasa_hareket_insert(_kasa_giris numeric, _kasa_cikis numeric, _user_id integer,
    _kasa_belirle_islemi boolean, _hareketlere_isle boolean, _kasa_belirleme_tutar numeric, _kasa_user_id numeric)
returns integer
language plpgsql
as $$
declare
    _belirle_id integer := 0;
    _id integer;
begin
    if coalesce(_kasa_belirle_islemi, false) then
        _belirle_id := fun_kasa_belirle_insert(localtimestamp, _kasa_belirleme_tutar, _user_id, coalesce(_kasa_user_id, 0)::integer);
    end if;
    insert into ralsarel_tbl_kasa_hareket (islem_tarihi, kasa_giris, kasa_cikis, user_id, kasa_belirle_islemi, hareketlere_isle,
        kasa_belirle_id, kasa_user_id)
    values (localtimestamp, coalesce(_kasa_giris, 0), coalesce(_kasa_cikis, 0), coalesce(_user_id, 0),
            coalesce(_kasa_belirle_islemi, false), coalesce(_hareketlere_isle, false), _belirle_id, coalesce(_kasa_user_id, 0)::integer)
    returning id into _id;
    return _id;
end;
$$;

-- KasaDevirHareketSelectTransaction: the movements of a user's till (_kasa_user_id, 0: every till) in the
-- period, newest first; tutar is the amount counted when the movement counted the till, else what it put
-- in less what it took out; kullanici_adi is who recorded it.
create or replace function fun_kasa_devir_hareket_select_by_date(_baslangic timestamp, _bitis timestamp, _kasa_user_id integer)
returns table (id integer, islem_tarihi timestamp, kasa_giris numeric, kasa_cikis numeric, user_id integer,
    kasa_belirle_islemi boolean, hareketlere_isle boolean, tutar numeric, kasa_user_id integer, kullanici_adi text)
language sql stable
as $$
    select h.id, h.islem_tarihi, h.kasa_giris, h.kasa_cikis, h.user_id, h.kasa_belirle_islemi, h.hareketlere_isle,
           coalesce(b.tutar, h.kasa_giris - h.kasa_cikis), h.kasa_user_id, u.kullanici_adi::text
    from ralsarel_tbl_kasa_hareket h
    left join ralsarel_tbl_kasa_belirle b on b.id = h.kasa_belirle_id and h.kasa_belirle_id <> 0
    left join ralsarel_tbl_kullanicilar u on u.id = h.user_id
    where (coalesce(_kasa_user_id, 0) = 0 or h.kasa_user_id = _kasa_user_id)
      and (_baslangic is null or _baslangic < '1980-01-02' or h.islem_tarihi >= _baslangic)
      and (_bitis is null or _bitis < '1980-01-02' or h.islem_tarihi <= _bitis)
    order by h.islem_tarihi desc, h.id desc;
$$;

-- KasaKullaniciDevirSelectAllTransaction: each user's till: devir, the amount of its last count; tutar,
-- what the movements since then put in less what they took out; toplam, the two together.
create or replace function fun_kasa_devir_kullanici_devir_select_all()
returns table (devir numeric, tutar numeric, id smallint, kullanici_adi text, toplam numeric)
language sql stable
as $$
    select coalesce(b.tutar, 0), coalesce(h.tutar, 0), u.id, u.kullanici_adi::text, coalesce(b.tutar, 0) + coalesce(h.tutar, 0)
    from ralsarel_tbl_kullanicilar u
    left join lateral (select x.id, x.kasa_belirleme_tarih, x.tutar from ralsarel_tbl_kasa_belirle x where x.kasa_user_id = u.id
                       order by x.kasa_belirleme_tarih desc, x.id desc limit 1) b on true
    left join lateral (select sum(x.kasa_giris - x.kasa_cikis) as tutar from ralsarel_tbl_kasa_hareket x
                       where x.kasa_user_id = u.id and not x.kasa_belirle_islemi
                         and (b.id is null or x.islem_tarihi >= b.kasa_belirleme_tarih)) h on true
    where not u.is_deleted
    order by u.id;
$$;

-- KasaCariRaporDetaySelectTransaction: the till's lines behind the till summary: the collections (giris)
-- and payments (cikis) in cash and by card in the period, each with its account (islem_sahibi), the
-- movement's text and number and, for a sale, the pharmacy's price difference of its lines. Filters (0:
-- any): _islem_tipi the movement's kind (2 sale, 3 manual, 11 trust item, ...); _odeme_turu 1 cash, 2
-- card; _satis_turu 1 retail sales, 4 prescription sales (other movements are then left out);
-- _receteli_satis_tutar_secim, of the prescription sales, 1 Medula, 2 private insurance, 3 manual ones;
-- _kasaya_dahil 1 the movements counted in the till (kasaya_dahil 0), 2 those that are not.
create or replace function fun_kasa_cari_rapor_select(_start_date timestamp, _end_date timestamp, _islem_tipi integer,
    _odeme_turu integer, _satis_turu integer, _receteli_satis_tutar_secim integer, _kasaya_dahil integer)
returns table (islem_tarihi timestamp, aciklama text, vade_tarihi timestamp, islem_tipi integer, odeme_tipi text,
    cikis numeric, giris numeric, id integer, islem_id integer, satis_fatura_id integer, islem_no text, user_id integer,
    islem_sahibi text, eczane_farki numeric)
language sql stable
as $$
    select d.islem_tarihi, d.aciklama, d.vade_tarihi, d.islem_tipi, d.odeme_tipi,
           greatest(-h.tutar, 0), greatest(h.tutar, 0), h.id, h.islem_id, d.satis_fatura_id, d.islem_no, h.user_id,
           c.cariadi::text, coalesce((select sum(k.eczane_farki) from ralsarel_tbl_satis_fatura_kalem k
                                      where s.id is not null and k.satis_fatura_id = s.id), 0)
    from ralsarel_tbl_cari_hareket_v2 h
    join ralsarel_view_cari_dokum_satir d on d.id = h.id
    left join ralsarel_view_cari c on c.id = h.cari_id
    left join ralsarel_tbl_satis_fatura s on h.islem_tipi = 2 and s.id = h.islem_id
    left join lateral (select x.kurum_id, x.manuel_recete from ralsarel_tbl_satis_recete x where x.fatura_id = s.id
                       order by x.id limit 1) r on true
    where h.borc = 0 and h.alacak = 0 and h.odeme_tipi in (1, 2) and h.tutar <> 0
      and (_start_date is null or _start_date < '1980-01-02' or d.islem_tarihi >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or d.islem_tarihi < _end_date::date + 1)
      and (coalesce(_islem_tipi, 0) = 0 or h.islem_tipi = _islem_tipi)
      and (coalesce(_odeme_turu, 0) = 0 or h.odeme_tipi = _odeme_turu)
      and (coalesce(_satis_turu, 0) = 0
           or (_satis_turu = 1 and s.id is not null and not s.receteli)
           or (_satis_turu = 4 and s.id is not null and s.receteli))
      and (coalesce(_receteli_satis_tutar_secim, 0) = 0
           or (s.receteli and _receteli_satis_tutar_secim = 1 and s.medulali)
           or (s.receteli and _receteli_satis_tutar_secim = 2 and not s.medulali and not coalesce(r.manuel_recete, false))
           or (s.receteli and _receteli_satis_tutar_secim = 3 and not s.medulali and coalesce(r.manuel_recete, false)))
      and (coalesce(_kasaya_dahil, 0) = 0 or (_kasaya_dahil = 1 and h.kasaya_dahil = 0) or (_kasaya_dahil = 2 and h.kasaya_dahil <> 0))
    order by d.islem_tarihi, h.id;
$$;

-- KasaRaporuTransaction: the till's collections and payments in cash and by card in the period, one row a
-- movement with its account; _tipi 1 only the collections, 2 only the payments, else both.
create or replace function fun_kasa_raporlari_select(_tipi integer, _start_date timestamp, _end_date timestamp)
returns table (cari_id integer, cari_adi text, tarih timestamp, nakit numeric, kredi_karti numeric, id bigint)
language sql stable
as $$
    select h.cari_id, c.cariadi::text, coalesce(h.islem_tarihi, h.tarih),
           case when h.odeme_tipi = 1 then h.tutar else 0 end, case when h.odeme_tipi = 2 then h.tutar else 0 end, h.id::bigint
    from ralsarel_tbl_cari_hareket_v2 h
    left join ralsarel_view_cari c on c.id = h.cari_id
    where h.borc = 0 and h.alacak = 0 and h.odeme_tipi in (1, 2) and h.tutar <> 0
      and (coalesce(_tipi, 0) not in (1, 2) or (_tipi = 1 and h.tutar > 0) or (_tipi = 2 and h.tutar < 0))
      and (_start_date is null or _start_date < '1980-01-02' or coalesce(h.islem_tarihi, h.tarih) >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or coalesce(h.islem_tarihi, h.tarih) < _end_date::date + 1)
    order by coalesce(h.islem_tarihi, h.tarih), h.id;
$$;

-- KasaRaporSelectTransaction: the till in the period, one row a kind of payment and direction: tip 1
-- collections, 2 payments (tutar counts what was paid out), with the number of movements.
create or replace function fun_rpt_kasa_select(_start_date timestamp, _end_date timestamp)
returns table (aciklama text, tip integer, tutar numeric, adet integer)
language sql stable
as $$
    select case h.odeme_tipi when 1 then 'Nakit' when 2 then 'Kredi Kartı' when 3 then 'Çek' else 'Senet' end
               || case when h.tutar > 0 then ' Tahsilat' else ' Ödeme' end,
           case when h.tutar > 0 then 1 else 2 end, sum(abs(h.tutar)), count(*)::integer
    from ralsarel_tbl_cari_hareket_v2 h
    where h.borc = 0 and h.alacak = 0 and h.odeme_tipi between 1 and 4 and h.tutar <> 0
      and (_start_date is null or _start_date < '1980-01-02' or coalesce(h.islem_tarihi, h.tarih) >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or coalesce(h.islem_tarihi, h.tarih) < _end_date::date + 1)
    group by h.odeme_tipi, h.tutar > 0
    order by case when h.tutar > 0 then 1 else 2 end, h.odeme_tipi;
$$;

-- GenelRaporSelectTransaction (KasaRapor): the pharmacy's transactions in the period, one row a kind with
-- their number and total: tip 1 retail sales, 4 prescription sales (their turnover), 5 sales returns, 10
-- purchases, 14 purchase returns (their gross totals), 20 expense invoices, 31 swaps taken, 32 swaps given.
create or replace function fun_rpt_genel_select(_start_date timestamp, _end_date timestamp)
returns table (aciklama text, tip integer, tutar numeric, adet integer)
language sql stable
as $$
with b as (
    select case when _start_date >= '1980-01-02' then _start_date::date end as bas,
           case when _end_date >= '1980-01-02' then _end_date::date + 1 end as son
), satir as (
    select case when s.receteli then 'Reçeteli Satış' else 'Perakende Satış' end as aciklama, case when s.receteli then 4 else 1 end as tip,
           s.toplam_brut_fiyat as tutar
    from ralsarel_tbl_satis_fatura s, b
    where s.islem_tipi in (1, 4) and (b.bas is null or s.satis_tarih >= b.bas) and (b.son is null or s.satis_tarih < b.son)
    union all
    select 'Satış İade', 5, i.toplam_brut_fiyat from ralsarel_tbl_satis_iade_fatura i, b
    where (b.bas is null or i.satis_tarih >= b.bas) and (b.son is null or i.satis_tarih < b.son)
    union all
    select case when f.islem_tipi = 4 then 'Alım İade' else 'Alış' end, case when f.islem_tipi = 4 then 14 else 10 end, f.toplam_brut_fiyat
    from ralsarel_tbl_fatura f, b
    where (b.bas is null or f.fatura_tarih >= b.bas) and (b.son is null or f.fatura_tarih < b.son)
    union all
    select 'Genel Gider', 20, g.toplam_tutar from ralsarel_tbl_genel_gider_fatura g, b
    where (b.bas is null or g.fatura_tarihi >= b.bas) and (b.son is null or g.fatura_tarihi < b.son)
    union all
    select case when t.takas_tipi = 1 then 'Alınan Takas' else 'Verilen Takas' end, case when t.takas_tipi = 1 then 31 else 32 end,
           t.toplam_brut_takas_tutar
    from ralsarel_tbl_takas_fatura t, b
    where t.takas_tipi in (1, 2) and (b.bas is null or t.islem_tarihi >= b.bas) and (b.son is null or t.islem_tarihi < b.son)
)
select aciklama, tip, sum(tutar), count(*)::integer from satir group by aciklama, tip order by tip;
$$;

-- ---------------------------------------------------------------------------------------------
-- Day end and the home page (Reports/)
-- ---------------------------------------------------------------------------------------------

-- GunSonuBilgileriSelectTransaction: the figures of a day (of the days from _tarih to _end_tarih): items
-- put in trust and closed, the basket, credit, cash and card, sales, swaps, purchases and deleted sales.
create or replace function rpt_fun_gun_sonu_verisi(_tarih timestamp, _end_tarih timestamp default null)
returns table (emanet_bugun_sayisi integer, kapanan_emanet_sayisi integer, sepetteki_urun_sayisi integer,
    sepet_eklenen_sayisi integer, sepet_karsilanan_urun_sayisi integer, veresiye_gun_tutari numeric, nakit_gun_tutari numeric,
    kredi_karti_gun_tutari numeric, p_satis_adet integer, r_satis_adet integer, p_satis_tutar numeric, r_satis_tutar numeric,
    alinan_takas_adet integer, alinan_takas_tutar numeric, verilen_takas_adet integer, verilen_takas_tutar numeric,
    alim_fatura_adet integer, alim_fatura_tutar numeric, alim_iade_fatura_adet integer, alim_iade_fatura_tutar numeric,
    silinen_satis_adet integer, silinen_satis_tutar numeric)
language sql stable
as $$
with b as (
    select coalesce(_tarih, localtimestamp)::date as bas,
           coalesce(case when _end_tarih >= '1980-01-02' then _end_tarih end, _tarih, localtimestamp)::date + 1 as son
), satis as (
    select v.* from ralsarel_view_rpt_satis v, b where v.islem_tipi in (1, 4) and v.satis_tarih >= b.bas and v.satis_tarih < b.son
), odeme as (
    select h.odeme_tipi, h.tutar from ralsarel_tbl_cari_hareket_v2 h, b
    where h.borc = 0 and h.alacak = 0 and coalesce(h.islem_tarihi, h.tarih) >= b.bas and coalesce(h.islem_tarihi, h.tarih) < b.son
), satis_toplam as (
    select count(*) filter (where not receteli)::integer as p_adet, count(*) filter (where receteli)::integer as r_adet,
           coalesce(sum(toplam_brut_fiyat) filter (where not receteli), 0) as p_tutar,
           coalesce(sum(toplam_brut_fiyat) filter (where receteli), 0) as r_tutar
    from satis
), takas as (
    select count(*) filter (where t.takas_tipi = 1)::integer as alinan_adet,
           coalesce(sum(t.toplam_brut_takas_tutar) filter (where t.takas_tipi = 1), 0) as alinan_tutar,
           count(*) filter (where t.takas_tipi = 2)::integer as verilen_adet,
           coalesce(sum(t.toplam_brut_takas_tutar) filter (where t.takas_tipi = 2), 0) as verilen_tutar
    from ralsarel_tbl_takas_fatura t, b where t.islem_tarihi >= b.bas and t.islem_tarihi < b.son
), alim as (
    select count(*) filter (where f.islem_tipi <> 4)::integer as alim_adet,
           coalesce(sum(f.toplam_brut_fiyat) filter (where f.islem_tipi <> 4), 0) as alim_tutar,
           count(*) filter (where f.islem_tipi = 4)::integer as iade_adet,
           coalesce(sum(f.toplam_brut_fiyat) filter (where f.islem_tipi = 4), 0) as iade_tutar
    from ralsarel_tbl_fatura f, b where f.fatura_tarih >= b.bas and f.fatura_tarih < b.son
), silinen as (
    select count(*)::integer as adet, coalesce(sum(s.toplam_brut_fiyat), 0) as tutar
    from ralsarel_tbl_satis_fatura_silinenler s, b where s.silme_tarihi >= b.bas and s.silme_tarihi < b.son
)
select (select count(*) from ralsarel_tbl_emanet e, b where e.emanet_tarihi >= b.bas and e.emanet_tarihi < b.son)::integer,
       (select count(distinct es.emanet_id) from ralsarel_tbl_emanet_satis es
        join ralsarel_tbl_satis_fatura_kalem k on k.id = es.satis_kalem_id
        join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id, b
        where s.satis_tarih >= b.bas and s.satis_tarih < b.son)::integer,
       (select count(*) from ralsarel_tbl_urun_siparis o where not o.kapandi)::integer,
       (select count(*) from ralsarel_tbl_urun_siparis o, b where o.istek_tarihi >= b.bas and o.istek_tarihi < b.son)::integer,
       (select count(*) from ralsarel_tbl_urun_siparis o, b where o.kapandi and o.siparis_tarih >= b.bas and o.siparis_tarih < b.son)::integer,
       (select coalesce(sum(veresiye), 0) from satis),
       (select coalesce(sum(tutar), 0) from odeme where odeme_tipi = 1),
       (select coalesce(sum(tutar), 0) from odeme where odeme_tipi = 2),
       st.p_adet, st.r_adet, st.p_tutar, st.r_tutar,
       t.alinan_adet, t.alinan_tutar, t.verilen_adet, t.verilen_tutar,
       a.alim_adet, a.alim_tutar, a.iade_adet, a.iade_tutar,
       sl.adet, sl.tutar
from satis_toplam st, takas t, alim a, silinen sl;
$$;

-- GunSonuSatisKasaSelectAllTransaction: the day's (days') sales and till in one row: what the sales left on
-- credit and collected in cash and by card, the other collections and payments, the turnover of retail
-- and prescription sales, the Medula and other prescriptions with the institution's and the patient's
-- shares, the profit, and the deleted and returned sales. No row when the days have no sale.
create or replace function rpt_fun_gun_sonu_satis_kasa_verisi(_tarih timestamp, _end_tarih timestamp default null)
returns table (veresiye_satis_gun_tutari numeric, nakit_satis_gun_tutari numeric, kredi_karti_satis_gun_tutari numeric,
    toplam_tahsilat_odeme_gun_tutari numeric, nakit_tahsilat_odeme_gun_tutari numeric, kredi_karti_tahsilat_odeme_gun_tutari numeric,
    perakende_ciro numeric, recetli_ciro numeric, toplam_ciro numeric, medula_r_satis_adet integer, medula_r_kurum_payi numeric,
    medula_r_hasta_payi numeric, medula_r_satis_tutar numeric, r_satis_adet integer, r_kurum_payi numeric, r_hasta_payi numeric,
    r_satis_tutar numeric, p_satis_adet integer, p_satis_karlilik numeric, p_satis_tutar numeric, silinen_satis_adet integer,
    silinen_satis_tutar numeric, iade_satis_adet integer, medula_r_satis_karlilik numeric, r_satis_karlilik numeric)
language sql stable
as $$
with b as (
    select coalesce(_tarih, localtimestamp)::date as bas,
           coalesce(case when _end_tarih >= '1980-01-02' then _end_tarih end, _tarih, localtimestamp)::date + 1 as son
), satis as (
    select v.* from ralsarel_view_rpt_satis v, b where v.islem_tipi in (1, 4) and v.satis_tarih >= b.bas and v.satis_tarih < b.son
), odeme as (
    select h.odeme_tipi, h.tutar from ralsarel_tbl_cari_hareket_v2 h, b
    where h.borc = 0 and h.alacak = 0 and h.odeme_tipi in (1, 2) and h.islem_tipi <> 2
      and coalesce(h.islem_tarihi, h.tarih) >= b.bas and coalesce(h.islem_tarihi, h.tarih) < b.son
), silinen as (
    select count(*)::integer as adet, coalesce(sum(s.toplam_brut_fiyat), 0) as tutar
    from ralsarel_tbl_satis_fatura_silinenler s, b where s.silme_tarihi >= b.bas and s.silme_tarihi < b.son
)
select sum(veresiye), sum(nakit), sum(kredi_karti),
       (select coalesce(sum(tutar), 0) from odeme), (select coalesce(sum(tutar), 0) from odeme where odeme_tipi = 1),
       (select coalesce(sum(tutar), 0) from odeme where odeme_tipi = 2),
       coalesce(sum(toplam_brut_fiyat) filter (where not receteli), 0), coalesce(sum(toplam_brut_fiyat) filter (where receteli), 0),
       sum(toplam_brut_fiyat),
       count(*) filter (where receteli and medulali)::integer, coalesce(sum(kurum_payi) filter (where receteli and medulali), 0),
       coalesce(sum(hasta_payi) filter (where receteli and medulali), 0),
       coalesce(sum(toplam_brut_fiyat) filter (where receteli and medulali), 0),
       count(*) filter (where receteli and not medulali)::integer, coalesce(sum(kurum_payi) filter (where receteli and not medulali), 0),
       coalesce(sum(hasta_payi) filter (where receteli and not medulali), 0),
       coalesce(sum(toplam_brut_fiyat) filter (where receteli and not medulali), 0),
       count(*) filter (where not receteli)::integer, coalesce(sum(karlilik) filter (where not receteli), 0),
       coalesce(sum(toplam_brut_fiyat) filter (where not receteli), 0),
       (select adet from silinen), (select tutar from silinen),
       (select count(*) from ralsarel_tbl_satis_iade_fatura i, b where i.satis_tarih >= b.bas and i.satis_tarih < b.son)::integer,
       coalesce(sum(karlilik) filter (where receteli and medulali), 0), coalesce(sum(karlilik) filter (where receteli and not medulali), 0)
from satis
having count(*) > 0;
$$;

-- GunSonuSatisKasaSelectAllTransaction: the products sold on the day (days), one row a product and day, with
-- the quantity, the amounts before and after the discounts, at the pharmacy and public prices, the profit
-- and the product's group.
create or replace function rpt_fun_gunluk_urun_satis(_tarih timestamp, _end_tarih timestamp default null)
returns table (urun_id integer, verilen_adet bigint, genel_iskonto_sonrasi_toplam_brut_tutar numeric, satir_iskontosu_oran numeric,
    satir_iskontosu_tutar numeric, gecerli_toplam_psf numeric, gecerli_toplam_kamu numeric, secilmis_satis_fiyati numeric,
    iskonto_sonrasi_net_tutar numeric, urun_adi text, urun_barkod text, karliliga_tabi_birim_maliyet numeric, stok_miktari integer,
    urun_karlilik numeric, kritik_stok_miktari integer, kamu_fiyat numeric, eczane_fiyat numeric, grupadi text, urun_grup_id integer,
    parentid integer, satis_tarih timestamp)
language sql stable
as $$
with b as (
    select coalesce(_tarih, localtimestamp)::date as bas,
           coalesce(case when _end_tarih >= '1980-01-02' then _end_tarih end, _tarih, localtimestamp)::date + 1 as son
)
select k.urun_id, sum(k.verilen_adet)::bigint, sum(k.brut_tutar),
       round(coalesce(sum(k.satir_iskontosu_tutar) / nullif(sum(k.toplam_iskontosuz_tutar), 0) * 100, 0), 2), sum(k.satir_iskontosu_tutar),
       sum(k.verilen_adet * k.urun_gecerli_psf_fiyat), sum(k.verilen_adet * k.urun_gecerli_kamu_fiyat),
       sum(k.verilen_adet * k.secilmis_satis_fiyati), sum(k.net_tutar), m.urun_adi::text, m.urun_barkod::text,
       m.karliliga_tabi_birim_maliyet, m.stok_miktari, sum(k.karlilik), m.kritik_stok_miktari, m.kamu_fiyat, m.eczane_fiyat,
       g.grupadi, g.urun_grup_id, g.parentid, k.satis_tarih::date::timestamp
from ralsarel_view_rpt_satis_kalem k
cross join b
join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
left join ralsarel_view_rpt_urun_grup g on g.urun_id = k.urun_id
where k.islem_tipi in (1, 4) and k.satis_tarih >= b.bas and k.satis_tarih < b.son
group by k.urun_id, k.satis_tarih::date, m.urun_id, g.grupadi, g.urun_grup_id, g.parentid
order by k.satis_tarih::date, sum(k.brut_tutar) desc, k.urun_id;
$$;

-- GunSonuSatisKasaSelectAllTransaction: the sales of the day (days), for the hourly chart.
create or replace function rpt_fun_satis_saat_gun_sonu_verisi(_tarih timestamp, _end_tarih timestamp default null)
returns setof ralsarel_tbl_satis_fatura
language sql stable
as $$
    select s.* from ralsarel_tbl_satis_fatura s
    where s.islem_tipi in (1, 4)
      and s.satis_tarih >= coalesce(_tarih, localtimestamp)::date
      and s.satis_tarih < coalesce(case when _end_tarih >= '1980-01-02' then _end_tarih end, _tarih, localtimestamp)::date + 1
    order by s.satis_tarih, s.id;
$$;

-- GunSonuIslemSelectAllTransactions: the items put in trust on the day.
create or replace function rpt_fun_emanet_gun_sonu_selectall(_tarih timestamp)
returns setof ralsarel_view_emanet_user
language sql stable
as $$
    select * from ralsarel_view_emanet_user e
    where e.emanet_tarihi >= coalesce(_tarih, localtimestamp)::date and e.emanet_tarihi < coalesce(_tarih, localtimestamp)::date + 1
    order by e.emanet_tarihi, e.id;
$$;

-- GunSonuIslemSelectAllTransactions: the swap lines of the day.
create or replace function rpt_fun_takas_gun_sonu_selectall(_tarih timestamp)
returns setof ralsarel_view_takas_fatura_kalem
language sql stable
as $$
    select * from ralsarel_view_takas_fatura_kalem t
    where t.islem_tarihi >= coalesce(_tarih, localtimestamp)::date and t.islem_tarihi < coalesce(_tarih, localtimestamp)::date + 1
    order by t.islem_tarihi, t.id;
$$;

-- GunSonuIslemSelectAllTransactions: the sales of the day that left the patient owing, with what is still
-- owed on each (the sale's movements) and when it is due.
create or replace function rpt_fun_veresiye_gun_sonu_selectall(_tarih timestamp)
returns table (satis_fatura_id integer, hasta_id integer, islem_tarihi timestamp, vade_tarihi timestamp, kalan_borc numeric,
    toplam_borc numeric)
language sql stable
as $$
    select h.islem_id, h.cari_id, min(coalesce(h.islem_tarihi, h.tarih)), max(h.vade_tarihi),
           sum(h.borc) - sum(h.alacak) - sum(case when h.borc = 0 and h.alacak = 0 and h.odeme_tipi between 1 and 4 then h.tutar else 0 end),
           sum(h.borc)
    from ralsarel_tbl_cari_hareket_v2 h
    join ralsarel_tbl_satis_fatura s on s.id = h.islem_id
    where h.islem_tipi = 2 and h.cari_id = coalesce(s.hasta_id, 0)
      and s.satis_tarih >= coalesce(_tarih, localtimestamp)::date and s.satis_tarih < coalesce(_tarih, localtimestamp)::date + 1
    group by h.islem_id, h.cari_id
    having sum(h.borc) - sum(h.alacak) - sum(case when h.borc = 0 and h.alacak = 0 and h.odeme_tipi between 1 and 4 then h.tutar else 0 end) > 0
    order by min(coalesce(h.islem_tarihi, h.tarih)), h.islem_id;
$$;

-- GunSonuSepetAlimSelectAllTransactions: the purchase invoice lines of the day (by invoice date).
create or replace function rpt_fun_fatura_kalem_gun_sonu_select_filtered(_tarih timestamp)
returns setof ralsarel_view_faturakalemler
language sql stable
as $$
    select k.* from ralsarel_view_faturakalemler k
    join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
    where f.fatura_tarih >= coalesce(_tarih, localtimestamp)::date and f.fatura_tarih < coalesce(_tarih, localtimestamp)::date + 1
    order by f.fatura_tarih, k.fatura_id, k.fatura_kalem_id;
$$;

-- GunSonuSepetAlimSelectAllTransactions: the purchase invoices of the day.
create or replace function rpt_fun_fatura_gun_sonu_select_filtered(_tarih timestamp)
returns setof ralsarel_view_faturalar
language sql stable
as $$
    select * from ralsarel_view_faturalar f
    where f.fatura_tarih >= coalesce(_tarih, localtimestamp)::date and f.fatura_tarih < coalesce(_tarih, localtimestamp)::date + 1
    order by f.fatura_tarih, f.fatura_id;
$$;

-- GunSonuSepetAlimSelectAllTransactions: the basket lines asked for on the day.
create or replace function rpt_fun_urun_siparis_gun_sonu_selectall(_tarih timestamp)
returns setof ralsarel_view_urun_siparis
language sql stable
as $$
    select * from ralsarel_view_urun_siparis o
    where o.istek_tarihi >= coalesce(_tarih, localtimestamp)::date and o.istek_tarihi < coalesce(_tarih, localtimestamp)::date + 1
    order by o.istek_tarihi, o.id;
$$;

-- GirisSayfasiBilgileriSelectTransaction: the home page's counters, as of today: open items in trust due
-- today, within 7 and within 30 days; tasks not done for today, the next 7 and 30 days; what the patients
-- owe; patient reports ending and drugs running out within 7 days; QR codes in stock expiring within 90
-- days; failed ITS notifications; the basket (open lines, added yesterday and today); open items in trust
-- whose price is to change; what today's sales left on credit; patients born on this day; products with
-- more barcodes; products whose price changes today and within 7 days; e-invoices not sent yet and the
-- sales closed today before they were finished.
create or replace function fun_rpt_giris_verisi_v2()
returns table (emanet_bugun_sayisi integer, emanet_haftalik_sayisi integer, emanet_aylik_sayisi integer,
    yapilacak_is_bugun_sayisi integer, yapilacak_is_haftalik_sayisi integer, yapilacak_is_aylik_sayisi integer,
    veresiye_tutari numeric, raporu_bitecek integer, ilaci_bitecek integer, miadi_bitecek integer, its_hatasi integer,
    sepetteki_urun_sayisi integer, sepet_dun_eklenen_sayisi integer, sepet_eklenen_sayisi integer, gelecek_fiyat_emanet_sayisi integer,
    veresiye_gun_tutari numeric, dogum_gunu_hasta_sayisi integer, es_barkod_toplam_urun_sayisi integer,
    fiyat_bugun_degisecek_urun_sayisi integer, fiyat_haftalik_degisecek_urun_sayisi integer, efatura_taslak_belge_sayisi integer,
    tamamlanmayan_satis_sayisi integer)
language sql stable
as $$
with b as (select current_date as bugun)
select (select count(*) from ralsarel_tbl_emanet e, b where not e.kapandi and e.vade_tarihi >= b.bugun and e.vade_tarihi < b.bugun + 1)::integer,
       (select count(*) from ralsarel_tbl_emanet e, b where not e.kapandi and e.vade_tarihi >= b.bugun and e.vade_tarihi < b.bugun + 7)::integer,
       (select count(*) from ralsarel_tbl_emanet e, b where not e.kapandi and e.vade_tarihi >= b.bugun and e.vade_tarihi < b.bugun + 30)::integer,
       (select count(*) from ralsarel_tbl_takvim_appointment t, b
        where not t.is_checked and t.start_date >= b.bugun and t.start_date < b.bugun + 1)::integer,
       (select count(*) from ralsarel_tbl_takvim_appointment t, b
        where not t.is_checked and t.start_date >= b.bugun and t.start_date < b.bugun + 7)::integer,
       (select count(*) from ralsarel_tbl_takvim_appointment t, b
        where not t.is_checked and t.start_date >= b.bugun and t.start_date < b.bugun + 30)::integer,
       (select coalesce(sum(c.borc_bakiye), 0) from ralsarel_view_cari c where c.cari_tipi = 5),
       (select count(*) from ralsarel_tbl_hasta_rapor r, b where r.rapor_bitis_tarihi >= b.bugun and r.rapor_bitis_tarihi < b.bugun + 7)::integer,
       (select count(*) from ralsarel_tbl_satis_fatura_kalem k, b
        where k.verilebilecegi_tarih >= b.bugun and k.verilebilecegi_tarih < b.bugun + 7)::integer,
       (select count(*) from ralsarel_tbl_qr_kod q, b where q.stokta_mi and q.miad >= b.bugun and q.miad < b.bugun + 90)::integer,
       (select count(*) from ralsarel_tbl_its_bildirim i where not i.succeed and not i.ignore)::integer,
       (select count(*) from ralsarel_tbl_urun_siparis o where not o.kapandi)::integer,
       (select count(*) from ralsarel_tbl_urun_siparis o, b where o.istek_tarihi >= b.bugun - 1 and o.istek_tarihi < b.bugun)::integer,
       (select count(*) from ralsarel_tbl_urun_siparis o, b where o.istek_tarihi >= b.bugun and o.istek_tarihi < b.bugun + 1)::integer,
       (select count(*) from ralsarel_view_gelecek_fiyat_emanet)::integer,
       (select coalesce(sum(v.veresiye), 0) from ralsarel_view_rpt_satis v, b
        where v.islem_tipi in (1, 4) and v.satis_tarih >= b.bugun and v.satis_tarih < b.bugun + 1),
       (select count(*) from ralsarel_tbl_cari_hasta h, b where not h.pasif and to_char(h.dogum_tarihi, 'MMDD') = to_char(b.bugun, 'MMDD'))::integer,
       (select count(distinct x.urun_id) from ralsarel_tbl_ek_barkod x where x.aktif)::integer,
       (select count(distinct f.urun_id) from ralsarel_tbl_urun_fiyat f, b
        where not f.pasif and f.fiyat_tarih >= b.bugun and f.fiyat_tarih < b.bugun + 1)::integer,
       (select count(distinct f.urun_id) from ralsarel_tbl_urun_fiyat f, b
        where not f.pasif and f.fiyat_tarih >= b.bugun and f.fiyat_tarih < b.bugun + 7)::integer,
       (select count(*) from ralsarel_tbl_efatura_entegration e where e.fatura_durum = 0)::integer,
       (select count(*) from ralsarel_tbl_kapanmis_satislar k, b where k.kapanma_tarihi >= b.bugun and k.kapanma_tarihi < b.bugun + 1)::integer;
$$;

-- KDVDetaySelectTransaction: the VAT of the sales in the period by rate: the lines' amounts after every
-- discount with VAT (burut_satir_tutari) and the VAT in them, for the retail sales invoiced
-- (ralsarel_tbl_kesilen_fatura, fatura_turu 1), the prescription sales (4) and, with
-- _faturasiz_perakende_getir, the retail sales without an invoice (2).
create or replace function fun_rpt_kdv_detay(_baslangic timestamp, _bitis timestamp, _faturasiz_perakende_getir boolean)
returns table (kdv_oran numeric, burut_satir_tutari numeric, kdv_tutar numeric, fatura_turu integer, id integer)
language sql stable
as $$
with satir as (
    select k.gecerli_kdv_orani as kdv_oran, k.brut_tutar, k.brut_tutar - k.net_tutar as kdv,
           case when k.receteli then 4
                when exists (select 1 from ralsarel_tbl_kesilen_fatura f where f.islem_id = k.satis_fatura_id and not f.iptal_mi) then 1
                else 2 end as fatura_turu
    from ralsarel_view_rpt_satis_kalem k
    where k.islem_tipi in (1, 4)
      and (_baslangic is null or k.satis_tarih >= _baslangic) and (_bitis is null or k.satis_tarih < _bitis::date + 1)
)
select kdv_oran, sum(brut_tutar), sum(kdv), fatura_turu, (row_number() over (order by fatura_turu, kdv_oran))::integer
from satir
where fatura_turu <> 2 or coalesce(_faturasiz_perakende_getir, false)
group by fatura_turu, kdv_oran
order by fatura_turu, kdv_oran;
$$;

-- ---------------------------------------------------------------------------------------------
-- Sales reports (Reports/Satis, Reports/Buying's sales reports, Reports/YılSonuRapor, KDV)
-- ---------------------------------------------------------------------------------------------

-- RptSatisOzetBilgiSelectTransaction, RptSatisOzetBilgiUrunAralikliSelectTransaction: the lines of the sales
-- in the period, the product's name between _ilk_urun and _son_urun (an empty one leaves that end open),
-- of the product's prescription type, the patient, the maker, the product group (or a group under it),
-- and with _kontrole_tabi_urun only the controlled drugs; 0 and empty filters take every one.
create or replace function rpt_fun_satis_ozet_getir(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _ilk_urun text default null,
    _son_urun text default null, _recete_tipi text default null, _hasta_id integer default 0, _firma_id integer default 0,
    _urun_grup_id integer default 0, _kontrole_tabi_urun boolean default false)
returns setof ralsarel_view_rpt_satis_kalem_ozet
language sql stable
as $$
    select v.* from ralsarel_view_rpt_satis_kalem_ozet v
    where v.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
      and (coalesce(_ilk_urun, '') = '' or upper(v.urun_adi) >= upper(_ilk_urun))
      and (coalesce(_son_urun, '') = '' or upper(v.urun_adi) <= upper(_son_urun))
      and (coalesce(_recete_tipi, '') = '' or v.recete_tipi = _recete_tipi)
      and (coalesce(_hasta_id, 0) = 0 or v.hasta_id = _hasta_id)
      and (coalesce(_firma_id, 0) = 0 or v.firma_id = _firma_id)
      and (coalesce(_urun_grup_id, 0) = 0 or exists (
            select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm join ralsarel_view_rpt_urun_grup_agac a on a.grup_id = gm.urun_grup_id
            where gm.urun_id = v.urun_id and a.ata_id = _urun_grup_id))
      and (not coalesce(_kontrole_tabi_urun, false) or v.kontrole_tabi)
    order by v.satis_tarih, v.satis_fatura_id, v.satis_sira;
$$;

-- RptSatisOzetBilgiSelectListTransaction: the lines of the sales in the period of the listed products (none
-- listed: every product).
create or replace function rpt_fun_satis_ozet_list_getir(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _urun_id_list integer[])
returns setof ralsarel_view_rpt_satis_kalem_ozet
language sql stable
as $$
    select v.* from ralsarel_view_rpt_satis_kalem_ozet v
    where v.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or v.urun_id = any(_urun_id_list))
    order by v.satis_tarih, v.satis_fatura_id, v.satis_sira;
$$;

-- RptSatisOzetBilgiSelectListDetailTransaction: the lines of the sales in the period (and between the two
-- moments, when given) of the listed products, filtered by patient, quantity sold on the line, the
-- prescription's institution and doctor, the kind of sale (1 retail, 4 prescription), the patient's
-- customer group and, with _sadece_kuruma_yapilan_satislar, only the sales made to an institution's
-- account; unset and 0 filters take every one.
create or replace function rpt_fun_satis_ozet_list_getir_detayli(_baslangic_tarihi timestamp, _bitis_tarihi timestamp,
    _urun_id_list integer[], _hasta_id integer, _baslangic_tarih_saat timestamp, _bitis_tarih_saat timestamp,
    _satilan_miktar_bas integer, _satilan_miktar_bit integer, _kurum_id integer, _doktor_id integer, _islem_tipi integer,
    _sadece_kuruma_yapilan_satislar boolean, _musteri_grup_id integer)
returns setof ralsarel_view_rpt_satis_kalem_ozet
language sql stable
as $$
    select v.* from ralsarel_view_rpt_satis_kalem_ozet v
    where v.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
      and (_baslangic_tarih_saat is null or _baslangic_tarih_saat < '1980-01-02' or v.satis_tarih >= _baslangic_tarih_saat)
      and (_bitis_tarih_saat is null or _bitis_tarih_saat < '1980-01-02' or v.satis_tarih <= _bitis_tarih_saat)
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or v.urun_id = any(_urun_id_list))
      and (coalesce(_hasta_id, 0) = 0 or v.hasta_id = _hasta_id)
      and (coalesce(_satilan_miktar_bas, 0) = 0 or v.verilen_adet >= _satilan_miktar_bas)
      and (coalesce(_satilan_miktar_bit, 0) = 0 or v.verilen_adet <= _satilan_miktar_bit)
      and (coalesce(_kurum_id, 0) = 0 or v.kurum_id = _kurum_id)
      and (coalesce(_doktor_id, 0) = 0 or v.doktor_id = _doktor_id)
      and (coalesce(_islem_tipi, 0) = 0 or (_islem_tipi = 4 and v.receteli) or (_islem_tipi = 1 and not v.receteli))
      and (not coalesce(_sadece_kuruma_yapilan_satislar, false)
           or exists (select 1 from ralsarel_tbl_satis_fatura s join ralsarel_tbl_cari_kurum k on k.id = s.cari_id
                      where s.id = v.satis_fatura_id))
      and (coalesce(_musteri_grup_id, 0) = 0 or v.musteri_grup_id = _musteri_grup_id)
    order by v.satis_tarih, v.satis_fatura_id, v.satis_sira;
$$;

-- UrunHareketSatisRaporlamaYillikSatisTransaction: the lines of the listed products sold in the period.
create or replace function rpt_fun_satis_senelik_bilgi(_baslangic_tarih timestamp, _bitis_tarih timestamp, _urun_id_list integer[])
returns setof ralsarel_view_rpt_satis_kalem_ozet
language sql stable
as $$
    select v.* from ralsarel_view_rpt_satis_kalem_ozet v
    where v.islem_tipi in (1, 4) and v.urun_id = any(coalesce(_urun_id_list, '{}'))
      and (_baslangic_tarih is null or v.satis_tarih >= _baslangic_tarih) and (_bitis_tarih is null or v.satis_tarih <= _bitis_tarih)
    order by v.urun_id, v.satis_tarih, v.satis_fatura_id;
$$;

-- UrunStokSeviyeKontrolRaporSelectByIdListTransaction: the lines of the listed products (none listed: every
-- product) sold in the period, with the products' stock, warehouse price and VAT.
create or replace function fun_rpt_urun_stok_seviye_getir(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _urun_id_list integer[])
returns setof ralsarel_view_rpt_satis_kalem_ozet
language sql stable
as $$
    select v.* from ralsarel_view_rpt_satis_kalem_ozet v
    where v.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or v.urun_id = any(_urun_id_list))
    order by v.urun_id, v.satis_tarih, v.satis_fatura_id;
$$;

-- RptDoktorSatisSelectTransaction: the lines of the prescriptions sold in the period, of a doctor, patient and
-- product (0: any), with the doctor, the patient and the product's stock.
create or replace function fun_doktor_satis_liste_select_filtered(_doktor_id integer, _hasta_id integer, _start_date timestamp,
    _end_date timestamp, _urun_id integer)
returns table (recete_id integer, fatura_id integer, islem_no text, doktor_id integer, doktor text, hasta_id integer, hasta text,
    recete_tarihi timestamp, kalem_id integer, urun_id integer, urun_adi text, verilen_adet integer, net_birim_tutar numeric,
    brut_birim_tutar numeric, toplam_brut numeric, toplam_net numeric, stok_miktari integer)
language sql stable
as $$
    select r.id, s.id, r.islem_no::text, r.doktor_id, nullif(trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')), ''),
           coalesce(s.hasta_id, 0), coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text,
           r.recete_tarihi, k.id, k.urun_id, m.urun_adi::text, k.verilen_adet, k.net_birim_tutar, k.brut_birim_tutar,
           k.genel_iskonto_sonrasi_toplam_brut_tutar, k.genel_iskonto_sonrasi_toplam_net_tutar, m.stok_miktari
    from ralsarel_tbl_satis_recete r
    join ralsarel_tbl_satis_fatura s on s.id = r.fatura_id
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = s.id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
    left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
    where r.doktor_id <> 0
      and (coalesce(_doktor_id, 0) = 0 or r.doktor_id = _doktor_id)
      and (coalesce(_hasta_id, 0) = 0 or s.hasta_id = _hasta_id)
      and (coalesce(_urun_id, 0) = 0 or k.urun_id = _urun_id)
      and (_start_date is null or _start_date < '1980-01-02' or s.satis_tarih >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or s.satis_tarih < _end_date::date + 1)
    order by s.satis_tarih, s.id, k.id;
$$;

-- DetayliSatisRaporuSelectTransaction: the lines sold by a user (0: any user) of the listed products (none
-- listed: every product) between the two days, the hours of the day between _baslangic_saat and
-- _bitis_saat and between the two moments (each when given); with _sadece_kuruma_yapilan_satislar only the
-- sales made to an institution's account. satis_net_maliyet is the net amount a unit was sold at,
-- toplam_satis_tutar the line's net amount, net_karlilik that less its cost.
create or replace function rpt_fun_detayli_satis_rapor(_urun_id_list integer[], _kullanici_id integer, _baslangic_tarih timestamp,
    _bitis_tarih timestamp, _baslangic_saat time, _bitis_saat time, _baslangic_tarih_saat timestamp, _bitis_tarih_saat timestamp,
    _sadece_kuruma_yapilan_satislar boolean)
returns table (urun_id integer, satis_kalem_id integer, satis_id integer, urun_adet integer, gecerli_kdv_orani numeric,
    birim_net_maliyet numeric, satis_net_maliyet numeric, toplam_maliyet numeric, toplam_satis_tutar numeric, net_karlilik numeric,
    islem_tarihi timestamp, kullanici_id integer, kullanici_adi text, psf numeric, satis_tipi integer)
language sql stable
as $$
    select k.urun_id, k.satis_fatura_kalem_id, k.satis_fatura_id, k.verilen_adet, k.gecerli_kdv_orani, k.donemsel_birim_maliyet,
           round(k.net_tutar / nullif(k.verilen_adet, 0), 4), k.maliyet, k.net_tutar, k.karlilik, k.satis_tarih, k.kullanici_id,
           k.kullanici_adi, k.urun_gecerli_psf_fiyat, k.islem_tipi
    from ralsarel_view_rpt_satis_kalem k
    where k.islem_tipi in (1, 4)
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or k.urun_id = any(_urun_id_list))
      and (coalesce(_kullanici_id, 0) = 0 or k.kullanici_id = _kullanici_id)
      and (_baslangic_tarih is null or k.satis_tarih >= _baslangic_tarih::date)
      and (_bitis_tarih is null or k.satis_tarih < _bitis_tarih::date + 1)
      and (_baslangic_saat is null or k.satis_tarih::time >= _baslangic_saat)
      and (_bitis_saat is null or _bitis_saat = '00:00' or k.satis_tarih::time <= _bitis_saat)
      and (_baslangic_tarih_saat is null or _baslangic_tarih_saat < '1980-01-02' or k.satis_tarih >= _baslangic_tarih_saat)
      and (_bitis_tarih_saat is null or _bitis_tarih_saat < '1980-01-02' or k.satis_tarih <= _bitis_tarih_saat)
      and (not coalesce(_sadece_kuruma_yapilan_satislar, false) or exists (select 1 from ralsarel_tbl_cari_kurum c where c.id = k.cari_id))
    order by k.satis_tarih, k.satis_fatura_id, k.satis_fatura_kalem_id;
$$;

-- YillikOzetSelectTransaction: the sales in the period (a month's figures from its first to its last day)
-- summed by month (satis_tarih_ay, 'YYYY-MM'), product group and kind of sale (islem_tipi 1 retail, 4
-- prescription): the quantity, the amounts before and after the discounts, at the pharmacy and public
-- prices and the profit; _urun_grup_id (0: every group) keeps that group and the groups under it,
-- _satis_tipi (0: both) one kind of sale.
create or replace function rpt_fun_yillik_ozet_select(_baslangic_tarih timestamp, _bitis_tarih timestamp, _urun_grup_id integer,
    _satis_tipi integer)
returns table (verilen_adet bigint, genel_iskonto_sonrasi_toplam_brut_tutar numeric, satir_iskontosu_oran numeric,
    satir_iskontosu_tutar numeric, gecerli_toplam_psf numeric, gecerli_toplam_kamu numeric, secilmis_satis_fiyati numeric,
    iskonto_sonrasi_net_tutar numeric, urun_karlilik numeric, grupadi text, urun_grup_id integer, parentid integer,
    satis_tarih_ay text, islem_tipi integer)
language sql stable
as $$
    select sum(k.verilen_adet)::bigint, sum(k.brut_tutar),
           round(coalesce(sum(k.satir_iskontosu_tutar) / nullif(sum(k.toplam_iskontosuz_tutar), 0) * 100, 0), 2), sum(k.satir_iskontosu_tutar),
           sum(k.verilen_adet * k.urun_gecerli_psf_fiyat), sum(k.verilen_adet * k.urun_gecerli_kamu_fiyat),
           sum(k.verilen_adet * k.secilmis_satis_fiyati), sum(k.net_tutar), sum(k.karlilik), g.grupadi, coalesce(g.urun_grup_id, 0),
           coalesce(g.parentid, 0), to_char(k.satis_tarih, 'YYYY-MM'), case when k.receteli then 4 else 1 end
    from ralsarel_view_rpt_satis_kalem k
    left join ralsarel_view_rpt_urun_grup g on g.urun_id = k.urun_id
    where k.islem_tipi in (1, 4)
      and (_baslangic_tarih is null or _baslangic_tarih < '1980-01-02' or k.satis_tarih >= _baslangic_tarih::date)
      and (_bitis_tarih is null or _bitis_tarih < '1980-01-02' or k.satis_tarih < _bitis_tarih::date + 1)
      and (coalesce(_satis_tipi, 0) = 0 or (_satis_tipi = 4 and k.receteli) or (_satis_tipi = 1 and not k.receteli))
      and (coalesce(_urun_grup_id, 0) = 0 or exists (
            select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm join ralsarel_view_rpt_urun_grup_agac a on a.grup_id = gm.urun_grup_id
            where gm.urun_id = k.urun_id and a.ata_id = _urun_grup_id))
    group by to_char(k.satis_tarih, 'YYYY-MM'), g.grupadi, g.urun_grup_id, g.parentid, k.receteli
    order by to_char(k.satis_tarih, 'YYYY-MM'), g.grupadi, k.receteli;
$$;

-- AylikKategoriOzetSelectTransaction: the sales of the month of _tarih (this month when unset) summed by
-- product group and kind of sale (islem_tipi 1 retail, 4 prescription); _urun_grup_id (0: every group)
-- keeps that group and the groups under it, _satis_tipi (0: both) one kind of sale.
create or replace function rpt_fun_aylik_kategori_ozet_select(_tarih timestamp, _urun_grup_id integer, _satis_tipi integer)
returns table (verilen_adet bigint, genel_iskonto_sonrasi_toplam_brut_tutar numeric, satir_iskontosu_oran numeric,
    satir_iskontosu_tutar numeric, gecerli_toplam_psf numeric, gecerli_toplam_kamu numeric, secilmis_satis_fiyati numeric,
    iskonto_sonrasi_net_tutar numeric, urun_karlilik numeric, grupadi text, urun_grup_id integer, parentid integer,
    satis_tarih_ay text, islem_tipi integer)
language sql stable
as $$
    select * from rpt_fun_yillik_ozet_select(date_trunc('month', coalesce(case when _tarih >= '1980-01-02' then _tarih end, localtimestamp)),
                                             date_trunc('month', coalesce(case when _tarih >= '1980-01-02' then _tarih end, localtimestamp))
                                                 + interval '1 month' - interval '1 day',
                                             _urun_grup_id, _satis_tipi);
$$;

-- GrupBazliCiroReportTransaction: the turnover of the sales in the period (the lines' amounts after every
-- discount) by product group at the level grup_seviye (1: the groups with no parent); a product counts
-- under its group's ancestor at that level, or under its own group when that one is higher up, and a
-- product with no group under 'Grupsuz'.
create or replace function fun_urun_grup_seviye_urun_liste_getir_run(grup_seviye integer, tarihbaslangic timestamp, tarihbitis timestamp)
returns table (grupadi text, tutar numeric)
language sql stable
as $$
    select coalesce(a.ata_adi, g.grupadi, 'Grupsuz'), sum(k.brut_tutar)
    from ralsarel_view_rpt_satis_kalem k
    left join ralsarel_view_rpt_urun_grup g on g.urun_id = k.urun_id
    left join lateral (select x.ata_adi from ralsarel_view_rpt_urun_grup_agac x
                       where x.grup_id = g.urun_grup_id and x.ata_seviye <= greatest(coalesce(grup_seviye, 1), 1)
                       order by x.ata_seviye desc limit 1) a on true
    where k.islem_tipi in (1, 4)
      and (tarihbaslangic is null or tarihbaslangic < '1980-01-02' or k.satis_tarih >= tarihbaslangic::date)
      and (tarihbitis is null or tarihbitis < '1980-01-02' or k.satis_tarih < tarihbitis::date + 1)
    group by coalesce(a.ata_adi, g.grupadi, 'Grupsuz')
    order by sum(k.brut_tutar) desc, 1;
$$;

-- The receipts of the sales: a sale's receipt is printed when the register gave it a number
-- (yazarkasa_no); a sale taken out of the list because its receipt was printed outside the program is in
-- ralsarel_tbl_harici_fis_basilan. The rows carry the patient's share to print (fis_kesilecek_tutar), what
-- is left on credit ('Veresiye', else 'Peşin') and the note written on the sale.

-- YazarKasaFisBasimTransaction: the sales of the period whose receipt is still to print.
create or replace function fun_yazar_kasa_fis_basilacak_select_filtered(tarihbaslangic timestamp, tarihbitis timestamp)
returns table (id integer, kullanici_adi text, satis_tarih timestamp, hasta_adi text, islem_no text, toplam_brut_fiyat numeric,
    fis_kesilecek_tutar numeric, veresiye text, toplu_satis_id integer, cari_id integer, aciklama text)
language sql stable
as $$
    select v.satis_fatura_id, v.kullanici_adi, v.satis_tarih, c.cariadi::text, v.islem_no, v.toplam_brut_fiyat, v.hasta_payi,
           case when v.veresiye > 0 then 'Veresiye' else 'Peşin' end, v.toplu_satis_id, v.cari_id,
           (select a.aciklama from ralsarel_tbl_fis_basilmayan_aciklama a where a.islem_id = v.satis_fatura_id
            order by a.islem_tarihi desc, a.id desc limit 1)
    from ralsarel_view_rpt_satis v
    left join ralsarel_view_cari c on c.id = coalesce(nullif(v.hasta_id, 0), v.cari_id)
    where v.islem_tipi in (1, 4) and coalesce(v.yazarkasa_no, '') = '' and v.hasta_payi > 0
      and not exists (select 1 from ralsarel_tbl_harici_fis_basilan x where x.satis_fatura_id = v.satis_fatura_id)
      and (tarihbaslangic is null or tarihbaslangic < '1980-01-02' or v.satis_tarih >= tarihbaslangic::date)
      and (tarihbitis is null or tarihbitis < '1980-01-02' or v.satis_tarih < tarihbitis::date + 1)
    order by v.satis_tarih, v.satis_fatura_id;
$$;

-- HariciFisBasilanSatislarTransaction: the sales of the period whose receipt was printed outside.
create or replace function fun_harici_fis_basilan_satislar_select_filtered(tarihbaslangic timestamp, tarihbitis timestamp)
returns table (id integer, kullanici_adi text, satis_tarih timestamp, hasta_adi text, islem_no text, toplam_brut_fiyat numeric,
    fis_kesilecek_tutar numeric, veresiye text, toplu_satis_id integer, cari_id integer, aciklama text)
language sql stable
as $$
    select v.satis_fatura_id, v.kullanici_adi, v.satis_tarih, c.cariadi::text, v.islem_no, v.toplam_brut_fiyat, v.hasta_payi,
           case when v.veresiye > 0 then 'Veresiye' else 'Peşin' end, v.toplu_satis_id, v.cari_id,
           (select a.aciklama from ralsarel_tbl_fis_basilmayan_aciklama a where a.islem_id = v.satis_fatura_id
            order by a.islem_tarihi desc, a.id desc limit 1)
    from ralsarel_view_rpt_satis v
    join ralsarel_tbl_harici_fis_basilan x on x.satis_fatura_id = v.satis_fatura_id
    left join ralsarel_view_cari c on c.id = coalesce(nullif(v.hasta_id, 0), v.cari_id)
    where (tarihbaslangic is null or tarihbaslangic < '1980-01-02' or v.satis_tarih >= tarihbaslangic::date)
      and (tarihbitis is null or tarihbitis < '1980-01-02' or v.satis_tarih < tarihbitis::date + 1)
    order by v.satis_tarih, v.satis_fatura_id;
$$;

-- YazarKasaFisBasimCikarma: takes the sales out of the list of receipts to print, as printed outside.
-- Returns how many were taken out.
create or replace function fun_yazarkasa_fis_basim_cikarma(satis_fatura_id_list integer[])
returns integer
language sql
as $$
    with eklenen as (
        insert into ralsarel_tbl_harici_fis_basilan (satis_fatura_id)
        select distinct x from unnest(coalesce(satis_fatura_id_list, '{}')) x where x > 0
        on conflict (satis_fatura_id) do nothing
        returning 1
    )
    select count(*)::integer from eklenen;
$$;

-- HariciFisBasilmadiOlarakIsaretle: puts sales printed outside back in the list of receipts to print.
-- Returns how many were put back.
create or replace function fun_harici_fis_basilmadi_isaretle(satis_fatura_id_list integer[])
returns integer
language sql
as $$
    with silinen as (
        delete from ralsarel_tbl_harici_fis_basilan where satis_fatura_id = any(coalesce(satis_fatura_id_list, '{}')) returning 1
    )
    select count(*)::integer from silinen;
$$;

-- FisBasilmayanAciklamaInsertTransaction: the note on each listed record (a sale whose receipt is not
-- printed) of the kind _islem_turu; a record's earlier note is replaced. Returns how many were written.
create or replace function fun_fis_basilmayan_fatura_aciklama_insert(_islem_id_list integer[], _islem_turu integer, _aciklama text)
returns integer
language sql
as $$
    with yazilan as (
        insert into ralsarel_tbl_fis_basilmayan_aciklama (islem_id, islem_turu, aciklama, islem_tarihi)
        select distinct x, coalesce(_islem_turu, 0), _aciklama, localtimestamp from unnest(coalesce(_islem_id_list, '{}')) x
        on conflict (islem_id, islem_turu) do update set aciklama = excluded.aciklama, islem_tarihi = excluded.islem_tarihi
        returning 1
    )
    select count(*)::integer from yazilan;
$$;

-- FisBasilmayanAciklamaDeleteTransaction: removes the notes of the listed records of the kind _islem_turu.
-- Returns how many were removed.
create or replace function fun_fis_basilmayan_fatura_aciklama_delete(_islem_id_list integer[], _islem_turu integer)
returns integer
language sql
as $$
    with silinen as (
        delete from ralsarel_tbl_fis_basilmayan_aciklama
        where islem_id = any(coalesce(_islem_id_list, '{}')) and islem_turu = coalesce(_islem_turu, 0)
        returning 1
    )
    select count(*)::integer from silinen;
$$;

-- ---------------------------------------------------------------------------------------------
-- The pharmacy's activity (Reports/IslemRapor)
-- ---------------------------------------------------------------------------------------------

-- GenelRaporYilOzetTransaction: the last twelve months (this one included), one row a month (tarih its first
-- day): the number and turnover of the prescription and retail sales and both together.
create or replace function rpt_fun_aylik_ozet_bilgi()
returns table (tarih timestamp, receteli_islem_adet bigint, perakende_islem_adet bigint, toplam_islem_adet bigint,
    receteli_islem_tutar numeric, perakende_islem_tutar numeric, toplam_islem_tutar numeric)
language sql stable
as $$
    select a.ay, count(s.id) filter (where s.receteli), count(s.id) filter (where not s.receteli), count(s.id),
           coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli), 0), coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli), 0),
           coalesce(sum(s.toplam_brut_fiyat), 0)
    from generate_series(date_trunc('month', localtimestamp) - interval '11 months', date_trunc('month', localtimestamp), interval '1 month') a(ay)
    left join ralsarel_tbl_satis_fatura s on s.islem_tipi in (1, 4) and s.satis_tarih >= a.ay and s.satis_tarih < a.ay + interval '1 month'
    group by a.ay
    order by a.ay;
$$;

-- GenelRaporGunlukOzetTransaction: the days of the listed months (none listed: every month) of the year, one
-- row a day, with the same figures.
create or replace function rpt_fun_gunluk_ciro_ozet_bilgi(_yil integer, _ay_listesi integer[])
returns table (tarih timestamp, receteli_islem_adet bigint, perakende_islem_adet bigint, toplam_islem_adet bigint,
    receteli_islem_tutar numeric, perakende_islem_tutar numeric, toplam_islem_tutar numeric)
language sql stable
as $$
    select g.gun, count(s.id) filter (where s.receteli), count(s.id) filter (where not s.receteli), count(s.id),
           coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli), 0), coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli), 0),
           coalesce(sum(s.toplam_brut_fiyat), 0)
    from generate_series(make_timestamp(coalesce(_yil, extract(year from localtimestamp)::integer), 1, 1, 0, 0, 0),
                         make_timestamp(coalesce(_yil, extract(year from localtimestamp)::integer), 12, 31, 0, 0, 0), interval '1 day') g(gun)
    left join ralsarel_tbl_satis_fatura s on s.islem_tipi in (1, 4) and s.satis_tarih >= g.gun and s.satis_tarih < g.gun + interval '1 day'
    where coalesce(cardinality(_ay_listesi), 0) = 0 or extract(month from g.gun)::integer = any(_ay_listesi)
    group by g.gun
    order by g.gun;
$$;

-- DonemlikCiroSelectTransaction: the number and turnover of prescription and retail sales this month so far
-- (son_ay), last month (gecmis_ay), the month before (onceki_ay), in January of this year (donem_ilk_ay) and
-- in this month a year ago (gecmis_yil).
create or replace function rpt_fun_donemlik_ciro_adet()
returns table (son_ay_receteli_adet bigint, gecmis_ay_receteli_adet bigint, onceki_ay_receteli_adet bigint,
    donem_ilk_ay_receteli_adet bigint, gecmis_yil_receteli_adet bigint, son_ay_perakende_adet bigint, gecmis_ay_perakende_adet bigint,
    onceki_ay_perakende_adet bigint, donem_ilk_ay_perakende_adet bigint, gecmis_yil_perakende_adet bigint,
    son_ay_receteli_ciro numeric, gecmis_ay_receteli_ciro numeric, onceki_ay_receteli_ciro numeric, donem_ilk_ay_receteli_ciro numeric,
    gecmis_yil_receteli_ciro numeric, son_ay_perakende_ciro numeric, gecmis_ay_perakende_ciro numeric, onceki_ay_perakende_ciro numeric,
    donem_ilk_ay_perakende_ciro numeric, gecmis_yil_perakende_ciro numeric)
language sql stable
as $$
with ay as (
    select date_trunc('month', localtimestamp) as son, date_trunc('month', localtimestamp) - interval '1 month' as gecmis,
           date_trunc('month', localtimestamp) - interval '2 months' as onceki, date_trunc('year', localtimestamp) as ilk,
           date_trunc('month', localtimestamp) - interval '1 year' as yil
), s as (
    select x.receteli, x.toplam_brut_fiyat, date_trunc('month', x.satis_tarih) as donem
    from ralsarel_tbl_satis_fatura x where x.islem_tipi in (1, 4)
)
select count(*) filter (where s.receteli and s.donem = ay.son), count(*) filter (where s.receteli and s.donem = ay.gecmis),
       count(*) filter (where s.receteli and s.donem = ay.onceki), count(*) filter (where s.receteli and s.donem = ay.ilk),
       count(*) filter (where s.receteli and s.donem = ay.yil),
       count(*) filter (where not s.receteli and s.donem = ay.son), count(*) filter (where not s.receteli and s.donem = ay.gecmis),
       count(*) filter (where not s.receteli and s.donem = ay.onceki), count(*) filter (where not s.receteli and s.donem = ay.ilk),
       count(*) filter (where not s.receteli and s.donem = ay.yil),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and s.donem = ay.son), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and s.donem = ay.gecmis), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and s.donem = ay.onceki), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and s.donem = ay.ilk), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and s.donem = ay.yil), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli and s.donem = ay.son), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli and s.donem = ay.gecmis), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli and s.donem = ay.onceki), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli and s.donem = ay.ilk), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli and s.donem = ay.yil), 0)
from ay left join s on s.donem in (ay.son, ay.gecmis, ay.onceki, ay.ilk, ay.yil)
group by ay.son, ay.gecmis, ay.onceki, ay.ilk, ay.yil;
$$;

-- DonemlikDokumSelectTransaction: the listed products (none listed: every product) in each of the last twelve
-- months (donem its first day): the quantity sold and the turnover (the lines' amounts after every
-- discount) in retail and prescription sales.
create or replace function rpt_fun_donemlik_dokum(_urun_id_list integer[])
returns table (donem timestamp, perakende_adet bigint, receteli_adet bigint, toplam_adet bigint, perakende_ciro numeric,
    receteli_ciro numeric, toplam_ciro numeric)
language sql stable
as $$
    select a.ay, coalesce(sum(k.verilen_adet) filter (where not k.receteli), 0)::bigint,
           coalesce(sum(k.verilen_adet) filter (where k.receteli), 0)::bigint, coalesce(sum(k.verilen_adet), 0)::bigint,
           coalesce(sum(k.brut_tutar) filter (where not k.receteli), 0), coalesce(sum(k.brut_tutar) filter (where k.receteli), 0),
           coalesce(sum(k.brut_tutar), 0)
    from generate_series(date_trunc('month', localtimestamp) - interval '11 months', date_trunc('month', localtimestamp), interval '1 month') a(ay)
    left join ralsarel_view_rpt_satis_kalem k on k.islem_tipi in (1, 4) and k.satis_tarih >= a.ay and k.satis_tarih < a.ay + interval '1 month'
         and (coalesce(cardinality(_urun_id_list), 0) = 0 or k.urun_id = any(_urun_id_list))
    group by a.ay
    order by a.ay;
$$;

-- EsdegerDonemlikBilgiSelectTransaction: the sales in the period of the products of the listed equivalence
-- groups (a product's latest group, ralsarel_tbl_mustahzar_esgrup) and of the listed products (nothing
-- listed: every group), by group, month (cur_month its first day) and the products' unit ratio, with the
-- products' names, the quantity and the turnover.
create or replace function rpt_fun_esdeger_donemlik_bilgi(_start_date timestamp, _end_date timestamp, _urun_id_list integer[],
    _esgrup_list text[])
returns table (esgrup text, cur_month timestamp, birimoran numeric, urun_liste text, toplam_satis_adeti bigint,
    toplam_satis_tutari numeric)
language sql stable
as $$
    select e.esgrup, date_trunc('month', k.satis_tarih), m.birimoran, string_agg(distinct m.urun_adi, ', '),
           sum(k.verilen_adet)::bigint, sum(k.brut_tutar)
    from ralsarel_view_rpt_satis_kalem k
    join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    join lateral (select x.esgrup from ralsarel_tbl_mustahzar_esgrup x where x.urun_id = k.urun_id
                  order by x.tarih desc nulls last, x.id desc limit 1) e on true
    where k.islem_tipi in (1, 4) and coalesce(e.esgrup, '') <> ''
      and (_start_date is null or _start_date < '1980-01-02' or k.satis_tarih >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or k.satis_tarih < _end_date::date + 1)
      and ((coalesce(cardinality(_urun_id_list), 0) = 0 and coalesce(cardinality(_esgrup_list), 0) = 0)
           or e.esgrup = any(coalesce(_esgrup_list, '{}'))
           or e.esgrup in (select y.esgrup from ralsarel_tbl_mustahzar_esgrup y where y.urun_id = any(coalesce(_urun_id_list, '{}'))))
    group by e.esgrup, date_trunc('month', k.satis_tarih), m.birimoran
    order by e.esgrup, date_trunc('month', k.satis_tarih), m.birimoran;
$$;

-- DonemselHastaAidiyetSelectFilteredTransaction: each patient's visits (sales) and spending: all visits, those
-- in the period and before it, the average days between the visits in the period, the retail and
-- prescription sales, the averages and totals of the turnover and of the profit in the period. Kept: the
-- patients with at least _minimum_gelis visits in the period, _toplam_gelis visits in all and
-- _toplam_ciro_araligi of turnover in the period (0: no bound).
create or replace function rpt_fun_donemlik_hasta_aidiyet_analiz(_start_date timestamp, _end_date timestamp, _minimum_gelis integer,
    _toplam_gelis integer, _toplam_ciro_araligi integer)
returns table (tckn text, hasta_adi text, hasta_id integer, toplam_gelis bigint, donemsel_gelis bigint, donem_oncesi_gelis_adet bigint,
    ortalama_gelis_sikligi double precision, perakende_satis_sayisi bigint, recetelis_satis_sayisi bigint, ortalama_ciro numeric,
    ortalama_perakende_alisveris_tutari numeric, ortalama_receteli_alisveris_tutari numeric, toplam_karlilik numeric,
    satis_basina_ortalama_karlilik numeric, perakende_satis_ortalama_karlilik numeric, receteli_satis_ortalama_karlilik numeric,
    toplam_alisveris_tutari numeric, toplam_perakende_alisveris_tutari numeric, toplam_receteli_alisveris_tutari numeric)
language sql stable
as $$
with b as (
    select case when _start_date >= '1980-01-02' then _start_date::date end as bas,
           case when _end_date >= '1980-01-02' then _end_date::date + 1 end as son
), s as (
    select v.*, (b.bas is null or v.satis_tarih >= b.bas) and (b.son is null or v.satis_tarih < b.son) as donemde,
           b.bas is not null and v.satis_tarih < b.bas as once
    from ralsarel_view_rpt_satis v, b
    where v.islem_tipi in (1, 4) and v.hasta_id <> 0
), h as (
    select s.hasta_id, count(*) as toplam_gelis, count(*) filter (where s.donemde) as donemsel_gelis,
           count(*) filter (where s.once) as once_gelis,
           extract(epoch from max(s.satis_tarih) filter (where s.donemde) - min(s.satis_tarih) filter (where s.donemde)) / 86400.0
               / nullif(count(*) filter (where s.donemde) - 1, 0) as siklik,
           count(*) filter (where s.donemde and not s.receteli) as perakende, count(*) filter (where s.donemde and s.receteli) as receteli,
           coalesce(sum(s.toplam_brut_fiyat) filter (where s.donemde), 0) as ciro,
           coalesce(sum(s.toplam_brut_fiyat) filter (where s.donemde and not s.receteli), 0) as perakende_ciro,
           coalesce(sum(s.toplam_brut_fiyat) filter (where s.donemde and s.receteli), 0) as receteli_ciro,
           coalesce(sum(s.karlilik) filter (where s.donemde), 0) as kar,
           coalesce(sum(s.karlilik) filter (where s.donemde and not s.receteli), 0) as perakende_kar,
           coalesce(sum(s.karlilik) filter (where s.donemde and s.receteli), 0) as receteli_kar
    from s group by s.hasta_id
)
select p.tckn::text, fun_hasta_adi(p.adi, p.soyadi, p.unvani)::text, h.hasta_id,
       h.toplam_gelis, h.donemsel_gelis, h.once_gelis, coalesce(h.siklik, 0)::double precision, h.perakende, h.receteli,
       round(h.ciro / nullif(h.donemsel_gelis, 0), 2), round(h.perakende_ciro / nullif(h.perakende, 0), 2),
       round(h.receteli_ciro / nullif(h.receteli, 0), 2), h.kar, round(h.kar / nullif(h.donemsel_gelis, 0), 2),
       round(h.perakende_kar / nullif(h.perakende, 0), 2), round(h.receteli_kar / nullif(h.receteli, 0), 2),
       h.ciro, h.perakende_ciro, h.receteli_ciro
from h join ralsarel_tbl_cari_hasta p on p.id = h.hasta_id
where h.donemsel_gelis > 0 and h.donemsel_gelis >= coalesce(_minimum_gelis, 0) and h.toplam_gelis >= coalesce(_toplam_gelis, 0)
  and h.ciro >= coalesce(_toplam_ciro_araligi, 0)
order by h.donemsel_gelis desc, h.ciro desc, h.hasta_id;
$$;

-- HastaGrupSatisRaporSelectFilteredTransaction, HastaSatisRaporSelectTransaction: each patient's sales in the
-- period (their number, turnover and average) with the patient's institutions, contact, items in trust and
-- balance, and a diagnosis group: the one asked for (_teshis_grup_id, then only its patients), else the
-- patient's first; _hasta_id (0: every patient) keeps one patient.
create or replace function rpt_fun_hasta_satis_performans(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _teshis_grup_id integer,
    _hasta_id integer)
returns table (h_hasta_id integer, h_satis_adet integer, h_toplam_tutar numeric, h_ortalama_satis_tutar numeric, h_teshis_grup_id integer,
    h_cari_id integer, h_carikisaadi text, h_kurum text, h_tckn text, h_gsm text, h_tel text, h_emanet_tutar numeric,
    h_toplam_borc numeric, h_toplam_alacak numeric, h_kurum2 text, h_kurum3 text, h_teshis_grup text)
language sql stable
as $$
    select p.id, count(*)::integer, sum(v.toplam_brut_fiyat), round(avg(v.toplam_brut_fiyat), 2), coalesce(t.id, 0), p.id,
           c.cariadi::text, k1.kurumadi::text, p.tckn::text, p.gsm1, p.tel1, coalesce(c.emanet_bakiye, 0), coalesce(c.borc_bakiye, 0),
           coalesce(c.alacak_bakiye, 0), k2.kurumadi::text, k3.kurumadi::text, t.grup_ismi
    from ralsarel_view_rpt_satis v
    join ralsarel_tbl_cari_hasta p on p.id = v.hasta_id
    left join ralsarel_view_cari c on c.id = p.id
    left join ralsarel_tbl_cari_kurum k1 on k1.id = p.kurum1
    left join ralsarel_tbl_cari_kurum k2 on k2.id = p.kurum2
    left join ralsarel_tbl_cari_kurum k3 on k3.id = p.kurum3
    left join lateral (select g.id, g.grup_ismi from ralsarel_tbl_hasta_teshis_grup_eslestirme e
                       join ralsarel_tbl_hasta_teshis_grup g on g.id = e.teshis_grup_id
                       where e.hasta_id = p.id and (coalesce(_teshis_grup_id, 0) = 0 or g.id = _teshis_grup_id)
                       order by e.id limit 1) t on true
    where v.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
      and (coalesce(_teshis_grup_id, 0) = 0 or t.id is not null)
      and (coalesce(_hasta_id, 0) = 0 or p.id = _hasta_id)
    group by p.id, c.cariadi, k1.kurumadi, c.emanet_bakiye, c.borc_bakiye, c.alacak_bakiye, k2.kurumadi, k3.kurumadi, t.id, t.grup_ismi
    order by sum(v.toplam_brut_fiyat) desc, p.id;
$$;

-- GenelEczaneRaporuIsPayiSatislarTransaction: the retail and prescription sales of the period, their number
-- and turnover and each one's share (%) of all the sales' number and turnover.
create or replace function rpt_fun_is_payi_satislar(_baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns table (perakende_satis_tutar numeric, receteli_tutar numeric, perakende_satis_adet bigint, receteli_adet bigint,
    perakende_satis_adet_oran numeric, receteli_satis_adet_oran numeric, perakende_satis_tutar_oran numeric,
    receteli_satis_tutar_oran numeric)
language sql stable
as $$
with t as (
    select coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli), 0) as pt, coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli), 0) as rt,
           count(*) filter (where not s.receteli) as pa, count(*) filter (where s.receteli) as ra
    from ralsarel_tbl_satis_fatura s
    where s.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or s.satis_tarih >= _baslangic_tarihi)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or s.satis_tarih < _bitis_tarihi::date + 1)
)
select pt, rt, pa, ra, coalesce(round(pa * 100.0 / nullif(pa + ra, 0), 2), 0), coalesce(round(ra * 100.0 / nullif(pa + ra, 0), 2), 0),
       coalesce(round(pt * 100 / nullif(pt + rt, 0), 2), 0), coalesce(round(rt * 100 / nullif(pt + rt, 0), 2), 0)
from t;
$$;

-- GenelEczaneRaporuIsPayiSatislarKullaniciTransaction: the same for each user who made sales in the period,
-- the shares being the user's part (%) of all the retail and of all the prescription sales.
create or replace function rpt_fun_is_payi_kullanicilar(_baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns table (perakende_satis_tutar numeric, receteli_tutar numeric, kullanici_adi text, perakende_satis_adet bigint, receteli_adet bigint,
    perakende_satis_adet_oran numeric, receteli_satis_adet_oran numeric, perakende_satis_tutar_oran numeric,
    receteli_satis_tutar_oran numeric)
language sql stable
as $$
with u as (
    select v.user_id, v.kullanici_adi, coalesce(sum(v.toplam_brut_fiyat) filter (where not v.receteli), 0) as pt,
           coalesce(sum(v.toplam_brut_fiyat) filter (where v.receteli), 0) as rt,
           count(*) filter (where not v.receteli) as pa, count(*) filter (where v.receteli) as ra
    from ralsarel_view_rpt_satis v
    where v.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
    group by v.user_id, v.kullanici_adi
)
select u.pt, u.rt, coalesce(u.kullanici_adi, ''), u.pa, u.ra,
       coalesce(round(u.pa * 100.0 / nullif(sum(u.pa) over (), 0), 2), 0), coalesce(round(u.ra * 100.0 / nullif(sum(u.ra) over (), 0), 2), 0),
       coalesce(round(u.pt * 100 / nullif(sum(u.pt) over (), 0), 2), 0), coalesce(round(u.rt * 100 / nullif(sum(u.rt) over (), 0), 2), 0)
from u
order by u.pt + u.rt desc, u.kullanici_adi;
$$;

-- GenelEczaneRaporuKarlilikUrunFiltresiTransaction: the same totals for the listed products (none listed:
-- every product).
create or replace function rpt_fun_karlilik_urun_filtresi(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _urun_liste integer[])
returns table (satis_tutar numeric, maliyet_tutar numeric, kar_tutar numeric, kar_oran numeric, satis_adet bigint)
language sql stable
as $$
    select coalesce(sum(k.net_tutar), 0), coalesce(sum(k.maliyet), 0), coalesce(sum(k.karlilik), 0),
           coalesce(round(sum(k.karlilik) * 100 / nullif(sum(k.maliyet), 0), 2), 0), count(distinct k.satis_fatura_id)
    from ralsarel_view_rpt_satis_kalem k
    where k.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or k.satis_tarih >= _baslangic_tarihi)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or k.satis_tarih < _bitis_tarihi::date + 1)
      and (coalesce(cardinality(_urun_liste), 0) = 0 or k.urun_id = any(_urun_liste));
$$;

-- GenelEczaneRaporuKarlilikSatislarTransaction: the sales of the period against their cost: the lines' net
-- amounts after every discount (satis_tutar), their cost, the profit, the profit as a share (%) of the cost
-- and the number of sales.
create or replace function rpt_fun_karlilik_satislar(_baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns table (satis_tutar numeric, maliyet_tutar numeric, kar_tutar numeric, kar_oran numeric, satis_adet bigint)
language sql stable
as $$
    select * from rpt_fun_karlilik_urun_filtresi(_baslangic_tarihi, _bitis_tarihi, null);
$$;


-- GenelEczaneRaporuKarlilikKullaniciDagilimiTransaction: the same totals for each user who sold in the period
-- (the seller of each line).
create or replace function rpt_fun_karlilik_kullanici_dagilimi(_baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns table (satis_tutar numeric, maliyet_tutar numeric, kar_tutar numeric, kar_oran numeric, satis_adet bigint, kullanici_adi text)
language sql stable
as $$
    select sum(k.net_tutar), sum(k.maliyet), sum(k.karlilik), coalesce(round(sum(k.karlilik) * 100 / nullif(sum(k.maliyet), 0), 2), 0),
           count(distinct k.satis_fatura_id), coalesce(k.kullanici_adi, '')
    from ralsarel_view_rpt_satis_kalem k
    where k.islem_tipi in (1, 4)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or k.satis_tarih >= _baslangic_tarihi)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or k.satis_tarih < _bitis_tarihi::date + 1)
    group by k.kullanici_id, k.kullanici_adi
    order by sum(k.karlilik) desc, k.kullanici_adi;
$$;

-- GenelRaporKategoriOzetTransaction: what each user (the listed users; none listed: every one) sold on each
-- day of the period by product group: the groups under _parent_id (0: the groups with no parent), or under
-- the listed parents when _parent_id_list is given; a product counts under the one of them that its group
-- is or is under. satis_adet is the quantity, satis_tutar the lines' amounts after every discount.
create or replace function rpt_fun_kategori_ozeti(_user_id_list integer[], _parent_id integer, _parent_id_list integer[],
    _baslangic_tarih timestamp, _bitis_tarih timestamp)
returns table (tarih timestamp, grup_adi text, parent_grup_adi text, grup_id integer, parent_id integer, user_id integer,
    kullanici_adi text, satis_adet bigint, satis_tutar numeric)
language sql stable
as $$
    select k.satis_tarih::date::timestamp, a.ata_adi, p.grupadi, a.ata_id, a.ata_parentid, k.kullanici_id, k.kullanici_adi,
           sum(k.verilen_adet)::bigint, sum(k.brut_tutar)
    from ralsarel_view_rpt_satis_kalem k
    join ralsarel_view_rpt_urun_grup g on g.urun_id = k.urun_id
    join ralsarel_view_rpt_urun_grup_agac a on a.grup_id = g.urun_grup_id
    left join ralsarel_tbl_urun_grup p on p.id = a.ata_parentid
    where k.islem_tipi in (1, 4)
      and case when coalesce(cardinality(_parent_id_list), 0) > 0 then a.ata_parentid = any(_parent_id_list)
               else a.ata_parentid = coalesce(_parent_id, 0) end
      and (coalesce(cardinality(_user_id_list), 0) = 0 or k.kullanici_id = any(_user_id_list))
      and (_baslangic_tarih is null or _baslangic_tarih < '1980-01-02' or k.satis_tarih >= _baslangic_tarih::date)
      and (_bitis_tarih is null or _bitis_tarih < '1980-01-02' or k.satis_tarih < _bitis_tarih::date + 1)
    group by k.satis_tarih::date, a.ata_adi, p.grupadi, a.ata_id, a.ata_parentid, k.kullanici_id, k.kullanici_adi
    order by k.satis_tarih::date, a.ata_adi, k.kullanici_adi;
$$;

-- GunSonuOzetRaporSelectTransaction: the day-end list of the period: sales (op_type 0, op_sub_type the kind
-- of sale), items put in trust (1), swaps taken (2) and given (3), and sales that left the patient owing
-- (4, tutar what is owed); _operation_id keeps one of them (a negative one: all), _user_name (empty: any)
-- the ones of one user.
create or replace function fun_gun_sonu_ozet_rapor(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _user_name text,
    _operation_id integer)
returns table (op_type integer, islem_tarih timestamp, kullanici text, cari_id integer, cari_adi text, islem_turu text, tutar numeric,
    op_id integer, op_sub_type integer)
language sql stable
as $$
with satir as (
    select 0 as op_type, v.satis_tarih as islem_tarih, v.kullanici_adi as kullanici, coalesce(nullif(v.hasta_id, 0), v.cari_id) as cari_id,
           case when v.receteli then 'Reçeteli Satış' else 'Perakende Satış' end as islem_turu, v.toplam_brut_fiyat as tutar,
           v.satis_fatura_id as op_id, v.islem_tipi as op_sub_type
    from ralsarel_view_rpt_satis v where v.islem_tipi in (1, 4)
    union all
    select 1, e.emanet_tarihi, e.kullanici_adi, e.hasta_id, 'Emanet', e.gecerli_psf_tutar, e.id, case when e.kapandi then 1 else 0 end
    from ralsarel_view_emanet_user e
    union all
    select case when t.takas_tipi = 1 then 2 else 3 end, t.islem_tarihi, t.kullanici_adi, t.eczane_id,
           case when t.takas_tipi = 1 then 'Alınan Takas' else 'Verilen Takas' end, t.toplam_brut_takas_tutar, t.id, t.takas_tipi
    from ralsarel_view_takas_fatura t where t.takas_tipi in (1, 2)
    union all
    select 4, v.satis_tarih, v.kullanici_adi, coalesce(nullif(v.hasta_id, 0), v.cari_id), 'Veresiye', v.veresiye, v.satis_fatura_id, v.islem_tipi
    from ralsarel_view_rpt_satis v where v.islem_tipi in (1, 4) and v.veresiye > 0
)
select s.op_type, s.islem_tarih, s.kullanici, s.cari_id, c.cariadi::text, s.islem_turu, s.tutar, s.op_id, s.op_sub_type
from satir s
left join ralsarel_view_cari c on c.id = s.cari_id
where (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or s.islem_tarih >= _baslangic_tarihi)
  and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or s.islem_tarih < _bitis_tarihi::date + 1)
  and (coalesce(_user_name, '') = '' or s.kullanici = _user_name)
  and (_operation_id is null or _operation_id < 0 or s.op_type = _operation_id)
order by s.islem_tarih, s.op_type, s.op_id;
$$;

-- EmanetDokumRaporSelectTransaction: the items put in trust in the period (and, when the sale period is
-- given, closed by a sale in it), of a patient, a product and the user who gave them (0: any), open or
-- closed (_kapandi; null: both), with the sale that closed them and who made it.
create or replace function fun_rpt_emanet_dokum_rapor_select_filter(_emanet_tarih_baslangis timestamp, _emanet_tarih_bitis timestamp,
    _satis_tarih_baslangis timestamp, _satis_tarih_bitis timestamp, _hasta_id integer, _urun_id integer, _emaneti_veren_id integer,
    _kapandi boolean)
returns table (emanet_id integer, urun_id integer, urun_adi text, hasta_id integer, hasta_adi text, emanet_tarihi timestamp,
    psf_tutar numeric, vade_tarihi timestamp, kapandi boolean, islem_tipi integer, erecete_no text, satis_tarih timestamp,
    qr_code_id integer, satis_yapan text, emanet_veren_id integer, emanet_veren text, satis_turu_metin text)
language sql stable
as $$
    select e.id, e.urun_id, m.urun_adi::text, coalesce(e.hasta_id, 0),
           fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text, e.emanet_tarihi,
           e.gecerli_psf_tutar, e.vade_tarihi, e.kapandi, coalesce(v.islem_tipi, 0), v.erecete_no, v.satis_tarih, e.qr_code_id,
           v.kullanici_adi, coalesce(g.user_id, 0), g.kullanici_adi::text,
           case when v.satis_fatura_id is null then '' when v.receteli then 'Reçeteli Satış' else 'Perakende Satış' end
    from ralsarel_tbl_emanet e
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
    left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
    left join lateral (select x.satis_kalem_id from ralsarel_tbl_emanet_satis x where x.emanet_id = e.id order by x.id desc limit 1) es on true
    left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = es.satis_kalem_id
    left join ralsarel_view_rpt_satis v on v.satis_fatura_id = sk.satis_fatura_id
    left join lateral (select x.user_id, u.kullanici_adi from ralsarel_tbl_user_log x left join ralsarel_tbl_kullanicilar u on u.id = x.user_id
                       where x.operation_type = 14 and x.aciklama like '%Emanet id : ' || e.id order by x.id limit 1) g on true
    where (_emanet_tarih_baslangis is null or _emanet_tarih_baslangis < '1980-01-02' or e.emanet_tarihi >= _emanet_tarih_baslangis)
      and (_emanet_tarih_bitis is null or _emanet_tarih_bitis < '1980-01-02' or e.emanet_tarihi <= _emanet_tarih_bitis)
      and (_satis_tarih_baslangis is null or _satis_tarih_baslangis < '1980-01-02' or v.satis_tarih >= _satis_tarih_baslangis)
      and (_satis_tarih_bitis is null or _satis_tarih_bitis < '1980-01-02' or v.satis_tarih <= _satis_tarih_bitis)
      and (coalesce(_hasta_id, 0) = 0 or e.hasta_id = _hasta_id)
      and (coalesce(_urun_id, 0) = 0 or e.urun_id = _urun_id)
      and (coalesce(_emaneti_veren_id, 0) = 0 or g.user_id = _emaneti_veren_id)
      and (_kapandi is null or e.kapandi = _kapandi)
    order by e.emanet_tarihi, e.id;
$$;

-- EmanetReportTransaction: the items put in trust in the period, one row each with its patient (contact,
-- group, all its items in trust and its balance), the product's public price, its QR code and, when it was
-- closed by a sale, that sale (satis_no): tutar the item's price, odeme what the closing took, kalan what
-- is still held.
create or replace function fun_rpt_emanet_hasta(_baslangic timestamp, _bitis timestamp)
returns table (id bigint, satis_no integer, tarih timestamp, kullanici text, hasta_id integer, hasta_adi text, urun_id integer,
    tutar numeric, odeme numeric, kalan numeric, vade timestamp, dosya_no text, tel text, gsm text, kurum_id integer, hasta_grup integer,
    gtin text, seri_no text, parti_no text, miad timestamp, kamu_toplam numeric, emanet_tutar numeric, toplam_borc numeric,
    qr_code_id integer, karekod_durum integer, alis_fatura_kalem_id integer, satis_fatura_kalem_id integer, alis_bildirimi boolean,
    satis_bildirimi boolean, takas_id integer, takas_tipi integer, takas_bildirimi boolean, emanet_id integer, stokta_mi boolean,
    bulundugu_yer integer, son_islem_its_kod integer, aktif boolean, alim_iade_kalem_id integer, alim_iade_bildirimi boolean,
    its_sonuc text, manuel_karekod boolean)
language sql stable
as $$
    select e.id::bigint, coalesce(sk.satis_fatura_id, 0), e.emanet_tarihi, e.kullanici_adi, e.hasta_id, e.hasta_adi, e.urun_id,
           e.gecerli_psf_tutar, case when e.kapandi then e.gecerli_psf_tutar else 0 end,
           case when e.kapandi then 0 else e.gecerli_psf_tutar end, e.vade_tarihi, h.ozel_kod_1, h.tel1, h.gsm1, coalesce(h.kurum1, 0),
           e.hasta_cari_grup_id, q.global_ticaret_numarasi, q.seri_numarasi, q.parti_numarasi, q.miad, coalesce(m.kamu_fiyat, 0),
           coalesce(c.emanet_bakiye, 0), coalesce(c.borc_bakiye, 0) - coalesce(c.alacak_bakiye, 0), e.qr_code_id,
           coalesce(q.karekod_durum, 0), coalesce(q.alis_fatura_kalem_id, 0), coalesce(q.satis_fatura_kalem_id, 0),
           coalesce(q.alis_bildirimi, false), coalesce(q.satis_bildirimi, false), coalesce(q.takas_id, 0), coalesce(q.takas_tipi, 0),
           coalesce(q.takas_bildirimi, false), e.id, coalesce(q.stokta_mi, false), coalesce(q.bulundugu_yer, 0),
           coalesce(q.son_islem_its_kod, 0), coalesce(q.aktif, false), coalesce(q.alim_iade_kalem_id, 0),
           coalesce(q.alim_iade_bildirimi, false), q.its_sonuc, coalesce(q.manuel_karekod, false)
    from ralsarel_view_emanet_user e
    left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
    left join ralsarel_view_cari c on c.id = e.hasta_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
    left join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id and e.qr_code_id > 0
    left join lateral (select x.satis_kalem_id from ralsarel_tbl_emanet_satis x where x.emanet_id = e.id order by x.id desc limit 1) es on true
    left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = es.satis_kalem_id
    where (_baslangic is null or _baslangic < '1980-01-02' or e.emanet_tarihi >= _baslangic::date)
      and (_bitis is null or _bitis < '1980-01-02' or e.emanet_tarihi < _bitis::date + 1)
    order by e.emanet_tarihi, e.id;
$$;

-- TakasReportTransaction: the swapped units of the period.
create or replace function fun_rpt_takas(_baslangic timestamp, _bitis timestamp)
returns setof ralsarel_view_takas
language sql stable
as $$
    select * from ralsarel_view_takas t
    where (_baslangic is null or _baslangic < '1980-01-02' or t.islem_tarihi >= _baslangic::date)
      and (_bitis is null or _bitis < '1980-01-02' or t.islem_tarihi < _bitis::date + 1)
    order by t.islem_tarihi, t.id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Accounts (Reports/CariRapor)
-- ---------------------------------------------------------------------------------------------

-- CariDokumRaporTransaction: the account's statement in the period (fun_cari_dokum_select's rows: the
-- movements with the running balance, after a "DEVİR" row of what came before), with the account's name
-- (hareket_sahibi_isim) and the name of the user who made each movement (islem_sahibi_isim).
create or replace function fun_cari_dokum_rapor(_cari_id integer, _start_date timestamp, _end_date timestamp)
returns table (islem_tarihi timestamp, aciklama text, vade_tarihi timestamp, islem_tipi integer, odeme_tipi text, borc numeric,
    alacak numeric, borc_bakiye numeric, alacak_bakiye numeric, id integer, islem_id integer, alis_fatura_id integer,
    satis_fatura_id integer, islem_no text, kapatildi boolean, user_id integer, islem_sahibi integer, odeme_islem_tipi integer,
    bakiye text, hareket_sahibi_isim text, islem_sahibi_isim text, tarih timestamp)
language sql stable
as $$
    select d.islem_tarihi, d.aciklama, d.vade_tarihi, d.islem_tipi, d.odeme_tipi, d.borc, d.alacak, d.borc_bakiye, d.alacak_bakiye,
           d.id, d.islem_id, d.alis_fatura_id, d.satis_fatura_id, d.islem_no, d.kapatildi, d.user_id, d.islem_sahibi,
           d.odeme_islem_tipi, d.bakiye, c.cariadi::text, u.kullanici_adi::text, d.tarih
    from fun_cari_dokum_select(_cari_id, _start_date, _end_date, null, null) with ordinality as d
    left join ralsarel_view_cari c on c.id = _cari_id
    left join ralsarel_tbl_kullanicilar u on u.id = d.user_id and d.user_id <> 0
    order by d.ordinality;
$$;

-- CekSenetRaporSelectTransaction: the cheques (_cek) and bonds (_senet; neither asked: both) of an account (0:
-- every account) due in the period, in a state (_cek_senet_tahsilat_durum 1 paid, 2 to be paid, 3
-- collected, 4 endorsed; 0: any), the ones the pharmacy gave (_odeme) or took.
create or replace function fun_rpt_cek_senet(_cari_id integer, _vade_baslangic_tarihi timestamp, _vade_bitis_tarihi timestamp,
    _cek boolean, _senet boolean, _cek_senet_tahsilat_durum integer, _odeme boolean)
returns setof ralsarel_view_cek_senet_dokum
language sql stable
as $$
    select * from ralsarel_view_cek_senet_dokum c
    where (coalesce(_cari_id, 0) = 0 or c.cari_id = _cari_id)
      and (_vade_baslangic_tarihi is null or _vade_baslangic_tarihi < '1980-01-02' or c.vade_tarihi >= _vade_baslangic_tarihi::date)
      and (_vade_bitis_tarihi is null or _vade_bitis_tarihi < '1980-01-02' or c.vade_tarihi < _vade_bitis_tarihi::date + 1)
      and ((coalesce(_cek, false) = coalesce(_senet, false)) or (_cek and c.odeme_tipi = 3) or (_senet and c.odeme_tipi = 4))
      and (coalesce(_cek_senet_tahsilat_durum, 0) = 0 or c.cek_senet_durum = _cek_senet_tahsilat_durum)
      and (case when coalesce(_odeme, false) then c.tutar < 0 else c.tutar > 0 end)
    order by c.vade_tarihi, c.hareket_id;
$$;

-- FaturaliRaporSelectTransaction: the invoices issued in the period for the sales of an account (0: every
-- account), with the account's name.
create or replace function fun_rpt_faturali_satislar(_baslangic timestamp, _bitis timestamp, _cari_id integer)
returns table (fatura_baslik text, fatura_no text, fatura_tarihi timestamp, vergi_dairesi text, vergi_no text, adres text,
    cari_id integer, tutar numeric, fatura_turu integer, islem_no integer, aciklama text, kdv_tutar numeric, kurum_tipi integer,
    cari_adi text)
language sql stable
as $$
    select f.fatura_baslik, f.fatura_no, f.fatura_tarihi, f.vergi_dairesi, f.vergi_no, f.adres, coalesce(f.cari_id, 0), f.tutar,
           f.fatura_turu, f.islem_no, f.aciklama, f.kdv_tutar, f.kurum_tipi, c.cariadi::text
    from ralsarel_view_faturali_satislar f
    left join ralsarel_view_cari c on c.id = f.cari_id
    where (coalesce(_cari_id, 0) = 0 or f.cari_id = _cari_id)
      and (_baslangic is null or _baslangic < '1980-01-02' or f.fatura_tarihi >= _baslangic::date)
      and (_bitis is null or _bitis < '1980-01-02' or f.fatura_tarihi < _bitis::date + 1)
    order by f.fatura_tarihi, f.fatura_no;
$$;

-- GenelRaporSelectTransaction (CariRapor): the period's figures in one row. Sales: mdl_ the Medula
-- prescriptions, rec_ the other prescriptions (gross = before discounts, kki the public institution
-- discount of the lines, ecz_ind the pharmacy's discount, net = the turnover, what was collected in cash,
-- by card and left on credit, VAT, the number of sales, lines and units, the patient's shares for the drugs
-- (hkp), the examination and the prescription taken in hand or from the salary, the price difference and the
-- discounts given at the collection); satis_ every sale (1isk the sales' general discount, 2isk the lines');
-- per_ the retail sales without an invoice, fat_ those invoiced (ralsarel_tbl_kesilen_fatura), with the
-- number of those left on credit, paid at once and paid by card. Purchases: alim_islem_ the purchase
-- invoices (gross at the warehouse price, the public institution discount, the other discounts, net, VAT,
-- paid in cash, by card, the rest on credit), alim_ and alim_iade_ the purchase and purchase-return lines
-- with their discounts (isk1 loyalty, isk2 trade, isk3 special, isk4 campaign); gg_ the expense invoices;
-- manuel_ the manual collections.
create or replace function fun_rpt_genel_rapor_select(_start_date timestamp, _end_date timestamp)
returns table (mdl_brut_top numeric, mdl_kki numeric, mdl_ecz_ind numeric, mdl_net_top numeric, mdl_nakit numeric, mdl_kk numeric,
    mdl_veresiye numeric, mdl_kdv numeric, mdl_islem_adet integer, mdl_urun_kalem integer, mdl_urun_adet integer, mdl_hkp_elden numeric,
    mdl_hkp_maastan numeric, mdl_muayene_elden numeric, mdl_muayene_maastan numeric, mdl_recete_kat_elden numeric,
    mdl_recete_kat_maastan numeric, mdl_fiyat_fark numeric, mdl_nakit_isk numeric,
    satis_brut_top numeric, satis_1isk numeric, satis_2isk numeric, satis_net_top numeric, satis_nakit numeric, satis_kk numeric,
    satis_veresiye numeric, satis_kdv numeric,
    per_islem_adet integer, per_urun_kalem integer, per_urun_adet integer, per_brut_tut numeric, per_ecz_isk numeric, per_net_tut numeric,
    per_veresiye_sat_adet integer, per_pesin_sat_adet integer, per_kk_sat_adet integer,
    fat_islem_adet integer, fat_urun_kalem integer, fat_urun_adet integer, fat_brut_tut numeric, fat_ecz_isk numeric, fat_net_tut numeric,
    fat_veresiye_sat_adet integer, fat_pesin_sat_adet integer, fat_kk_sat_adet integer,
    rec_brut_top numeric, rec_kki numeric, rec_ecz_ind numeric, rec_net_top numeric, rec_nakit numeric, rec_kk numeric,
    rec_veresiye numeric, rec_kdv numeric, rec_islem_adet integer, rec_urun_kalem integer, rec_urun_adet integer, rec_hkp_elden numeric,
    rec_hkp_maastan numeric, rec_muayene_elden numeric, rec_muayene_maastan numeric, rec_recete_kat_elden numeric,
    rec_recete_kat_maastan numeric, rec_fiyat_fark numeric, rec_nakit_isk numeric,
    alim_islem_brut_top numeric, alim_islem_kki numeric, alim_islem_isk numeric, alim_islem_net_top numeric, alim_islem_nakit numeric,
    alim_islem_kk numeric, alim_islem_veresiye numeric, alim_islem_kdv numeric, alim_islem_adet integer, alim_urun_kalem integer,
    alim_urun_adet integer, alim_brut_tut numeric, alim_kki numeric, alim_isk1 numeric, alim_isk2 numeric, alim_isk3 numeric,
    alim_isk4 numeric, alim_net_tut numeric,
    alim_iade_islem_adet integer, alim_iade_urun_kalem integer, alim_iade_urun_adet integer, alim_iade_brut_tut numeric,
    alim_iade_kki numeric, alim_iade_isk1 numeric, alim_iade_isk2 numeric, alim_iade_isk3 numeric, alim_iade_isk4 numeric,
    alim_iade_net_tut numeric,
    gg_islem_adet integer, gg_urun_kalem integer, gg_brut_tut numeric, gg_isk numeric, gg_net_tut numeric,
    manuel_nakit numeric, manuel_kk numeric, manuel_cek_senet numeric, per_nakit numeric, per_kk numeric, per_veresiye numeric,
    fat_nakit numeric, fat_kk numeric, fat_veresiye numeric, mdl_kurum_payi numeric)
language sql stable
as $$
with b as (
    select case when _start_date >= '1980-01-02' then _start_date::date end as bas,
           case when _end_date >= '1980-01-02' then _end_date::date + 1 end as son
), s as (
    select v.*, case when not v.receteli then
                         case when exists (select 1 from ralsarel_tbl_kesilen_fatura f where f.islem_id = v.satis_fatura_id and not f.iptal_mi)
                              then 'fat' else 'per' end
                     when v.medulali then 'mdl' else 'rec' end as grup,
           coalesce(l.kki, 0) as kki, coalesce(l.satir_isk, 0) as satir_isk, coalesce(r.il_katki_payi, 0) as hkp,
           coalesce(r.ilac_katilim_payi_elden, false) as hkp_elden
    from ralsarel_view_rpt_satis v
    cross join b
    left join lateral (select sum(x.kki_tutar) as kki,
                              sum(x.satir_iskontosu_tutar + x.kampanya_iskontosu_tutar + x.kofre_iskontosu_tutar) as satir_isk
                       from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = v.satis_fatura_id) l on true
    left join ralsarel_tbl_satis_recete r on r.id = v.recete_id
    where v.islem_tipi in (1, 4) and (b.bas is null or v.satis_tarih >= b.bas) and (b.son is null or v.satis_tarih < b.son)
), fk as (
    select f.fatura_id, f.islem_tipi, k.mal_adet, k.mal_fazlasi_adet, k.depocu_fiyati * k.mal_adet as brut, k.kk_iskontosu_tutar,
           k.aidiet_iskonto_tutar, k.ticari_iskonto_tutar, k.ozel_iskonto_tutar, k.kampanya_iskontosu_tutar, k.toplam_iskonto_tutar,
           k.toplam_net_tutar, k.kdv_tutar
    from ralsarel_tbl_fatura f join ralsarel_tbl_fatura_kalem k on k.fatura_id = f.fatura_id, b
    where (b.bas is null or f.fatura_tarih >= b.bas) and (b.son is null or f.fatura_tarih < b.son)
), fa as (
    select f.fatura_id, f.toplam_brut_fiyat,
           coalesce((select -sum(h.tutar) from ralsarel_tbl_cari_hareket_v2 h where h.islem_tipi = 1 and h.islem_id = f.fatura_id
                     and h.borc = 0 and h.alacak = 0 and h.odeme_tipi = 1), 0) as nakit,
           coalesce((select -sum(h.tutar) from ralsarel_tbl_cari_hareket_v2 h where h.islem_tipi = 1 and h.islem_id = f.fatura_id
                     and h.borc = 0 and h.alacak = 0 and h.odeme_tipi = 2), 0) as kk
    from ralsarel_tbl_fatura f, b
    where f.islem_tipi <> 4 and (b.bas is null or f.fatura_tarih >= b.bas) and (b.son is null or f.fatura_tarih < b.son)
), gg as (
    select g.gg_fatura_id, g.toplam_tutar, (select count(*) from ralsarel_tbl_genel_gider_fatura_kalemler k where k.gg_fatura_id = g.gg_fatura_id) as kalem
    from ralsarel_tbl_genel_gider_fatura g, b
    where (b.bas is null or g.fatura_tarihi >= b.bas) and (b.son is null or g.fatura_tarihi < b.son)
), mn as (
    select h.odeme_tipi, h.tutar from ralsarel_tbl_cari_hareket_v2 h, b
    where h.islem_tipi = 3 and h.borc = 0 and h.alacak = 0 and h.tutar > 0
      and (b.bas is null or coalesce(h.islem_tarihi, h.tarih) >= b.bas) and (b.son is null or coalesce(h.islem_tarihi, h.tarih) < b.son)
), st as (
    select
    coalesce(sum(iskontosuz_tutar) filter (where grup = 'mdl'), 0) as mdl_brut_top, coalesce(sum(kki) filter (where grup = 'mdl'), 0) as mdl_kki,
    coalesce(sum(ecz_indirim_tutari) filter (where grup = 'mdl'), 0) as mdl_ecz_ind,
    coalesce(sum(toplam_brut_fiyat) filter (where grup = 'mdl'), 0) as mdl_net_top, coalesce(sum(nakit) filter (where grup = 'mdl'), 0) as mdl_nakit,
    coalesce(sum(kredi_karti) filter (where grup = 'mdl'), 0) as mdl_kk, coalesce(sum(veresiye) filter (where grup = 'mdl'), 0) as mdl_veresiye,
    coalesce(sum(kdv_tutar) filter (where grup = 'mdl'), 0) as mdl_kdv, count(*) filter (where grup = 'mdl') as mdl_islem_adet,
    coalesce(sum(kalem_adet) filter (where grup = 'mdl'), 0) as mdl_urun_kalem, coalesce(sum(urun_adet) filter (where grup = 'mdl'), 0) as mdl_urun_adet,
    coalesce(sum(hkp) filter (where grup = 'mdl' and hkp_elden), 0) as mdl_hkp_elden,
    coalesce(sum(hkp) filter (where grup = 'mdl' and not hkp_elden), 0) as mdl_hkp_maastan,
    coalesce(sum(mua_kat_payi_elden) filter (where grup = 'mdl'), 0) as mdl_muayene_elden,
    coalesce(sum(mua_kat_payi_maastan) filter (where grup = 'mdl'), 0) as mdl_muayene_maastan,
    coalesce(sum(rec_kat_payi_elden) filter (where grup = 'mdl'), 0) as mdl_recete_kat_elden,
    coalesce(sum(rec_kat_payi_maastan) filter (where grup = 'mdl'), 0) as mdl_recete_kat_maastan,
    coalesce(sum(fiyat_farki) filter (where grup = 'mdl'), 0) as mdl_fiyat_fark, coalesce(sum(tahsilat_iskonto) filter (where grup = 'mdl'), 0) as mdl_nakit_isk,
    coalesce(sum(kurum_payi) filter (where grup = 'mdl'), 0) as mdl_kurum_payi,
    coalesce(sum(iskontosuz_tutar) filter (where grup = 'rec'), 0) as rec_brut_top, coalesce(sum(kki) filter (where grup = 'rec'), 0) as rec_kki,
    coalesce(sum(ecz_indirim_tutari) filter (where grup = 'rec'), 0) as rec_ecz_ind,
    coalesce(sum(toplam_brut_fiyat) filter (where grup = 'rec'), 0) as rec_net_top, coalesce(sum(nakit) filter (where grup = 'rec'), 0) as rec_nakit,
    coalesce(sum(kredi_karti) filter (where grup = 'rec'), 0) as rec_kk, coalesce(sum(veresiye) filter (where grup = 'rec'), 0) as rec_veresiye,
    coalesce(sum(kdv_tutar) filter (where grup = 'rec'), 0) as rec_kdv, count(*) filter (where grup = 'rec') as rec_islem_adet,
    coalesce(sum(kalem_adet) filter (where grup = 'rec'), 0) as rec_urun_kalem, coalesce(sum(urun_adet) filter (where grup = 'rec'), 0) as rec_urun_adet,
    coalesce(sum(hkp) filter (where grup = 'rec' and hkp_elden), 0) as rec_hkp_elden,
    coalesce(sum(hkp) filter (where grup = 'rec' and not hkp_elden), 0) as rec_hkp_maastan,
    coalesce(sum(mua_kat_payi_elden) filter (where grup = 'rec'), 0) as rec_muayene_elden,
    coalesce(sum(mua_kat_payi_maastan) filter (where grup = 'rec'), 0) as rec_muayene_maastan,
    coalesce(sum(rec_kat_payi_elden) filter (where grup = 'rec'), 0) as rec_recete_kat_elden,
    coalesce(sum(rec_kat_payi_maastan) filter (where grup = 'rec'), 0) as rec_recete_kat_maastan,
    coalesce(sum(fiyat_farki) filter (where grup = 'rec'), 0) as rec_fiyat_fark, coalesce(sum(tahsilat_iskonto) filter (where grup = 'rec'), 0) as rec_nakit_isk,
    coalesce(sum(iskontosuz_tutar), 0) as satis_brut_top, coalesce(sum(satis_tutar_iskonto), 0) as satis_1isk,
    coalesce(sum(satir_isk), 0) as satis_2isk, coalesce(sum(toplam_brut_fiyat), 0) as satis_net_top, coalesce(sum(nakit), 0) as satis_nakit,
    coalesce(sum(kredi_karti), 0) as satis_kk, coalesce(sum(veresiye), 0) as satis_veresiye, coalesce(sum(kdv_tutar), 0) as satis_kdv,
    count(*) filter (where grup = 'per') as per_islem_adet, coalesce(sum(kalem_adet) filter (where grup = 'per'), 0) as per_urun_kalem,
    coalesce(sum(urun_adet) filter (where grup = 'per'), 0) as per_urun_adet, coalesce(sum(iskontosuz_tutar) filter (where grup = 'per'), 0) as per_brut_tut,
    coalesce(sum(satis_tutar_iskonto) filter (where grup = 'per'), 0) as per_ecz_isk, coalesce(sum(toplam_brut_fiyat) filter (where grup = 'per'), 0) as per_net_tut,
    count(*) filter (where grup = 'per' and veresiye > 0) as per_veresiye_sat_adet, count(*) filter (where grup = 'per' and veresiye = 0) as per_pesin_sat_adet,
    count(*) filter (where grup = 'per' and kredi_karti > 0) as per_kk_sat_adet,
    coalesce(sum(nakit) filter (where grup = 'per'), 0) as per_nakit, coalesce(sum(kredi_karti) filter (where grup = 'per'), 0) as per_kk,
    coalesce(sum(veresiye) filter (where grup = 'per'), 0) as per_veresiye,
    count(*) filter (where grup = 'fat') as fat_islem_adet, coalesce(sum(kalem_adet) filter (where grup = 'fat'), 0) as fat_urun_kalem,
    coalesce(sum(urun_adet) filter (where grup = 'fat'), 0) as fat_urun_adet, coalesce(sum(iskontosuz_tutar) filter (where grup = 'fat'), 0) as fat_brut_tut,
    coalesce(sum(satis_tutar_iskonto) filter (where grup = 'fat'), 0) as fat_ecz_isk, coalesce(sum(toplam_brut_fiyat) filter (where grup = 'fat'), 0) as fat_net_tut,
    count(*) filter (where grup = 'fat' and veresiye > 0) as fat_veresiye_sat_adet, count(*) filter (where grup = 'fat' and veresiye = 0) as fat_pesin_sat_adet,
    count(*) filter (where grup = 'fat' and kredi_karti > 0) as fat_kk_sat_adet,
    coalesce(sum(nakit) filter (where grup = 'fat'), 0) as fat_nakit, coalesce(sum(kredi_karti) filter (where grup = 'fat'), 0) as fat_kk,
    coalesce(sum(veresiye) filter (where grup = 'fat'), 0) as fat_veresiye
    from s
), at as (
    select
    coalesce(sum(brut) filter (where islem_tipi <> 4), 0) as alim_brut, coalesce(sum(kk_iskontosu_tutar) filter (where islem_tipi <> 4), 0) as alim_kki,
    coalesce(sum(toplam_iskonto_tutar - kk_iskontosu_tutar) filter (where islem_tipi <> 4), 0) as alim_isk,
    coalesce(sum(aidiet_iskonto_tutar) filter (where islem_tipi <> 4), 0) as alim_isk1, coalesce(sum(ticari_iskonto_tutar) filter (where islem_tipi <> 4), 0) as alim_isk2,
    coalesce(sum(ozel_iskonto_tutar) filter (where islem_tipi <> 4), 0) as alim_isk3, coalesce(sum(kampanya_iskontosu_tutar) filter (where islem_tipi <> 4), 0) as alim_isk4,
    coalesce(sum(toplam_net_tutar) filter (where islem_tipi <> 4), 0) as alim_net, coalesce(sum(kdv_tutar) filter (where islem_tipi <> 4), 0) as alim_kdv,
    count(distinct fatura_id) filter (where islem_tipi <> 4) as alim_adet, count(*) filter (where islem_tipi <> 4) as alim_kalem,
    coalesce(sum(mal_adet + mal_fazlasi_adet) filter (where islem_tipi <> 4), 0) as alim_urun_adet,
    count(distinct fatura_id) filter (where islem_tipi = 4) as iade_adet, count(*) filter (where islem_tipi = 4) as iade_kalem,
    coalesce(sum(mal_adet + mal_fazlasi_adet) filter (where islem_tipi = 4), 0) as iade_urun_adet,
    coalesce(sum(brut) filter (where islem_tipi = 4), 0) as iade_brut, coalesce(sum(kk_iskontosu_tutar) filter (where islem_tipi = 4), 0) as iade_kki,
    coalesce(sum(aidiet_iskonto_tutar) filter (where islem_tipi = 4), 0) as iade_isk1, coalesce(sum(ticari_iskonto_tutar) filter (where islem_tipi = 4), 0) as iade_isk2,
    coalesce(sum(ozel_iskonto_tutar) filter (where islem_tipi = 4), 0) as iade_isk3, coalesce(sum(kampanya_iskontosu_tutar) filter (where islem_tipi = 4), 0) as iade_isk4,
    coalesce(sum(toplam_net_tutar) filter (where islem_tipi = 4), 0) as iade_net
    from fk
)
select st.mdl_brut_top, st.mdl_kki, st.mdl_ecz_ind, st.mdl_net_top, st.mdl_nakit, st.mdl_kk, st.mdl_veresiye, st.mdl_kdv,
       st.mdl_islem_adet::integer, st.mdl_urun_kalem::integer, st.mdl_urun_adet::integer, st.mdl_hkp_elden, st.mdl_hkp_maastan,
       st.mdl_muayene_elden, st.mdl_muayene_maastan, st.mdl_recete_kat_elden, st.mdl_recete_kat_maastan, st.mdl_fiyat_fark, st.mdl_nakit_isk,
       st.satis_brut_top, st.satis_1isk, st.satis_2isk, st.satis_net_top, st.satis_nakit, st.satis_kk, st.satis_veresiye, st.satis_kdv,
       st.per_islem_adet::integer, st.per_urun_kalem::integer, st.per_urun_adet::integer, st.per_brut_tut, st.per_ecz_isk, st.per_net_tut,
       st.per_veresiye_sat_adet::integer, st.per_pesin_sat_adet::integer, st.per_kk_sat_adet::integer,
       st.fat_islem_adet::integer, st.fat_urun_kalem::integer, st.fat_urun_adet::integer, st.fat_brut_tut, st.fat_ecz_isk, st.fat_net_tut,
       st.fat_veresiye_sat_adet::integer, st.fat_pesin_sat_adet::integer, st.fat_kk_sat_adet::integer,
       st.rec_brut_top, st.rec_kki, st.rec_ecz_ind, st.rec_net_top, st.rec_nakit, st.rec_kk, st.rec_veresiye, st.rec_kdv,
       st.rec_islem_adet::integer, st.rec_urun_kalem::integer, st.rec_urun_adet::integer, st.rec_hkp_elden, st.rec_hkp_maastan,
       st.rec_muayene_elden, st.rec_muayene_maastan, st.rec_recete_kat_elden, st.rec_recete_kat_maastan, st.rec_fiyat_fark, st.rec_nakit_isk,
       at.alim_brut, at.alim_kki, at.alim_isk, at.alim_net, (select coalesce(sum(nakit), 0) from fa), (select coalesce(sum(kk), 0) from fa),
       (select coalesce(sum(greatest(toplam_brut_fiyat - nakit - kk, 0)), 0) from fa), at.alim_kdv, at.alim_adet::integer,
       at.alim_kalem::integer, at.alim_urun_adet::integer, at.alim_brut, at.alim_kki, at.alim_isk1, at.alim_isk2, at.alim_isk3,
       at.alim_isk4, at.alim_net,
       at.iade_adet::integer, at.iade_kalem::integer, at.iade_urun_adet::integer, at.iade_brut, at.iade_kki, at.iade_isk1, at.iade_isk2,
       at.iade_isk3, at.iade_isk4, at.iade_net,
       (select count(*) from gg)::integer, (select coalesce(sum(kalem), 0) from gg)::integer, (select coalesce(sum(toplam_tutar), 0) from gg),
       0::numeric, (select coalesce(sum(toplam_tutar), 0) from gg),
       (select coalesce(sum(tutar), 0) from mn where odeme_tipi = 1), (select coalesce(sum(tutar), 0) from mn where odeme_tipi = 2),
       (select coalesce(sum(tutar), 0) from mn where odeme_tipi in (3, 4)),
       st.per_nakit, st.per_kk, st.per_veresiye, st.fat_nakit, st.fat_kk, st.fat_veresiye, st.mdl_kurum_payi
from st, at;
$$;

-- IskontoRaporSelectTransaction: the sales of the period made with a discount (the sale's general discount,
-- its lines' and the one given at the collection, iskonto_tutar), retail (_iskonto_tipi 0) or prescription
-- (1), of a user (0: any), with the sale's total, what was collected and its profit.
create or replace function rpt_fun_iskonto_rapor_select_filtered(_user_id integer, _start_date timestamp, _end_date timestamp,
    _iskonto_tipi integer)
returns table (satis_fatura_id integer, islem_tarih timestamp, hasta_adi text, iskonto_tipi integer, user_id integer, kullanici_adi text,
    cari_id integer, iskonto_tutar numeric, satis_toplam numeric, toplam_tahsil_edilen_tutar numeric, satis_kar_tutar numeric)
language sql stable
as $$
    select v.satis_fatura_id, v.satis_tarih, c.cariadi::text, case when v.receteli then 1 else 0 end, v.user_id, v.kullanici_adi,
           v.cari_id, v.satis_tutar_iskonto + coalesce(l.satir_isk, 0) + v.tahsilat_iskonto, v.toplam_brut_fiyat,
           v.nakit + v.kredi_karti + v.cek_senet, v.karlilik
    from ralsarel_view_rpt_satis v
    left join lateral (select sum(x.satir_iskontosu_tutar + x.kampanya_iskontosu_tutar + x.kofre_iskontosu_tutar) as satir_isk
                       from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = v.satis_fatura_id) l on true
    left join ralsarel_view_cari c on c.id = coalesce(nullif(v.hasta_id, 0), v.cari_id)
    where v.islem_tipi in (1, 4)
      and v.satis_tutar_iskonto + coalesce(l.satir_isk, 0) + v.tahsilat_iskonto > 0
      and (case when coalesce(_iskonto_tipi, 0) = 1 then v.receteli else not v.receteli end)
      and (coalesce(_user_id, 0) = 0 or v.user_id = _user_id)
      and (_start_date is null or _start_date < '1980-01-02' or v.satis_tarih >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or v.satis_tarih < _end_date::date + 1)
    order by v.satis_tarih, v.satis_fatura_id;
$$;

-- SatisPerformansSelectTransaction: each user's sales in the period: their number and net and gross
-- turnover in all, of the manual and Medula prescriptions and of retail; the items the user put in trust,
-- the discounts the user's sales gave and what they left on credit.
create or replace function fun_rpt_satis_performans(_start_date timestamp, _end_date timestamp)
returns table (kullanici_id integer, kullanici_adi text, toplam_satis_adet integer, manuel_receteli_satis_adet integer,
    medula_receteli_satis_adet integer, perakende_satis_adet integer, toplam_satis_tutar numeric, toplam_satis_tutar_brut numeric,
    manuel_receteli_satis_tutar numeric, medula_receteli_satis_tutar numeric, perakende_satis_tutar numeric, toplam_emanet_tutar numeric,
    toplam_iskonto_tutar numeric, toplam_veresiye_tutar numeric, manuel_receteli_satis_tutar_brut numeric,
    medula_receteli_satis_tutar_brut numeric, perakende_satis_tutar_brut numeric)
language sql stable
as $$
with b as (
    select case when _start_date >= '1980-01-02' then _start_date::date end as bas,
           case when _end_date >= '1980-01-02' then _end_date::date + 1 end as son
), s as (
    select v.* from ralsarel_view_rpt_satis v, b
    where v.islem_tipi in (1, 4) and (b.bas is null or v.satis_tarih >= b.bas) and (b.son is null or v.satis_tarih < b.son)
)
select u.id::integer, u.kullanici_adi::text, count(s.satis_fatura_id)::integer,
       count(s.satis_fatura_id) filter (where s.receteli and not s.medulali)::integer,
       count(s.satis_fatura_id) filter (where s.receteli and s.medulali)::integer,
       count(s.satis_fatura_id) filter (where not s.receteli)::integer,
       coalesce(sum(s.toplam_net_fiyat), 0), coalesce(sum(s.toplam_brut_fiyat), 0),
       coalesce(sum(s.toplam_net_fiyat) filter (where s.receteli and not s.medulali), 0),
       coalesce(sum(s.toplam_net_fiyat) filter (where s.receteli and s.medulali), 0),
       coalesce(sum(s.toplam_net_fiyat) filter (where not s.receteli), 0),
       coalesce((select sum(e.gecerli_psf_tutar) from ralsarel_view_emanet_user e, b
                 where e.user_id = u.id and (b.bas is null or e.emanet_tarihi >= b.bas) and (b.son is null or e.emanet_tarihi < b.son)), 0),
       coalesce(sum(s.satis_tutar_iskonto + s.tahsilat_iskonto), 0), coalesce(sum(s.veresiye), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and not s.medulali), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where s.receteli and s.medulali), 0),
       coalesce(sum(s.toplam_brut_fiyat) filter (where not s.receteli), 0)
from ralsarel_tbl_kullanicilar u
join s on s.user_id = u.id
group by u.id, u.kullanici_adi
order by sum(s.toplam_brut_fiyat) desc, u.id;
$$;

-- The credit reports: the sales a patient still owes for (ralsarel_view_rpt_veresiye_satis), of a patient
-- (_hasta_id, 0: any) of a customer group (_hasta_grup, 0: any) whose balance is between _borc_min and
-- _borc_max (0: no bound), made in the period and due in the due period.

-- VeresiyeSelectTransaction: one row a sale: its debt, what was paid and what is left, who made it, the
-- patient's contact, institution, group and balance.
create or replace function fun_rpt_hasta_veresiye(_hasta_id integer, _hasta_grup integer, _borc_max numeric, _borc_min numeric,
    _start_date timestamp, _end_date timestamp, _vade_start_date timestamp, _vade_end_date timestamp)
returns table (satis_no integer, islem_tarihi timestamp, kullanici text, hasta_id integer, hasta_adi text, islem_turu text, tutar numeric,
    odeme numeric, kalan numeric, vade timestamp, tel text, gsm text, kurum_id integer, hasta_grup integer, borc_bakiye numeric,
    islem_tipi integer, islem_no text, user_id integer)
language sql stable
as $$
    select r.satis_fatura_id, r.islem_tarihi, v.kullanici_adi, r.hasta_id, c.cariadi::text,
           case when v.receteli then 'Reçeteli Satış' else 'Perakende Satış' end, r.toplam_borc, r.toplam_borc - r.kalan_borc, r.kalan_borc,
           r.vade_tarihi, p.tel1, p.gsm1, p.kurum1, p.hasta_cari_grup_id, c.borc_bakiye - c.alacak_bakiye, coalesce(v.islem_tipi, 0),
           coalesce(v.islem_no, r.satis_fatura_id::text), coalesce(v.user_id, 0)
    from ralsarel_view_rpt_veresiye_satis r
    join ralsarel_tbl_cari_hasta p on p.id = r.hasta_id
    join ralsarel_view_cari c on c.id = r.hasta_id
    left join ralsarel_view_rpt_satis v on v.satis_fatura_id = r.satis_fatura_id
    where (coalesce(_hasta_id, 0) = 0 or r.hasta_id = _hasta_id)
      and (coalesce(_hasta_grup, 0) = 0 or p.hasta_cari_grup_id = _hasta_grup)
      and (coalesce(_borc_max, 0) = 0 or c.borc_bakiye - c.alacak_bakiye <= _borc_max)
      and (coalesce(_borc_min, 0) = 0 or c.borc_bakiye - c.alacak_bakiye >= _borc_min)
      and (_start_date is null or _start_date < '1980-01-02' or r.islem_tarihi >= _start_date)
      and (_end_date is null or _end_date < '1980-01-02' or r.islem_tarihi <= _end_date)
      and (_vade_start_date is null or _vade_start_date < '1980-01-02' or r.vade_tarihi >= _vade_start_date)
      and (_vade_end_date is null or _vade_end_date < '1980-01-02' or r.vade_tarihi <= _vade_end_date)
    order by c.cariadi, r.islem_tarihi, r.satis_fatura_id;
$$;

-- VeresiyeSelectTransaction: the same sales' products, one row a line.
create or replace function fun_rpt_hasta_veresiye_dokum(_hasta_id integer, _hasta_grup integer, _borc_max numeric, _borc_min numeric,
    _start_date timestamp, _end_date timestamp, _vade_start_date timestamp, _vade_end_date timestamp)
returns table (hasta_adi text, satis_fatura_id integer, hasta_id integer, islem_tarihi timestamp, vade_tarihi timestamp, kalan_borc numeric,
    toplam_borc numeric, urun_id integer, urun_adi text, eczane_fiyat numeric, verilen_adet integer, receteli boolean)
language sql stable
as $$
    select v.hasta_adi, v.satis_no, v.hasta_id, v.islem_tarihi, v.vade, v.kalan, v.tutar, k.urun_id, m.urun_adi::text,
           k.urun_gecerli_psf_fiyat, k.verilen_adet, v.islem_tipi = 4
    from fun_rpt_hasta_veresiye(_hasta_id, _hasta_grup, _borc_max, _borc_min, _start_date, _end_date, _vade_start_date, _vade_end_date) v
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = v.satis_no
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    order by v.hasta_adi, v.islem_tarihi, v.satis_no, k.id;
$$;

-- VeresiyeRaporPopUpGetInfoTransaction: the products of the sales an account (a patient) still owes for.
create or replace function fun_hasta_veresiye_ozet_kalemler_select_all(_cari_id integer)
returns table (carikisaadi text, satis_fatura_id integer, hasta_id integer, islem_tarihi timestamp, vade_tarihi timestamp,
    kalan_borc numeric, toplam_borc numeric, urun_id integer, urun_adi text)
language sql stable
as $$
    select c.cariadi::text, r.satis_fatura_id, r.hasta_id, r.islem_tarihi, r.vade_tarihi, r.kalan_borc, r.toplam_borc, k.urun_id,
           m.urun_adi::text
    from ralsarel_view_rpt_veresiye_satis r
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.satis_fatura_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    left join ralsarel_view_cari c on c.id = r.hasta_id
    where r.hasta_id = _cari_id
    order by r.islem_tarihi, r.satis_fatura_id, k.id;
$$;

-- HastaVeresiyeOzetKalemlerSelectTransaction: the same for every patient, for the sales made in the period
-- (the end date's whole day).
create or replace function fun_rpt_veresiye_ozet_kalemler(_start_date timestamp, _end_date timestamp)
returns table (carikisaadi text, satis_fatura_id integer, hasta_id integer, islem_tarihi timestamp, vade_tarihi timestamp,
    kalan_borc numeric, toplam_borc numeric, urun_id integer, urun_adi text)
language sql stable
as $$
    select c.cariadi::text, r.satis_fatura_id, r.hasta_id, r.islem_tarihi, r.vade_tarihi, r.kalan_borc, r.toplam_borc, k.urun_id,
           m.urun_adi::text
    from ralsarel_view_rpt_veresiye_satis r
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.satis_fatura_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    left join ralsarel_view_cari c on c.id = r.hasta_id
    where (_start_date is null or _start_date < '1980-01-02' or r.islem_tarihi >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or r.islem_tarihi < _end_date::date + 1)
    order by c.cariadi, r.islem_tarihi, r.satis_fatura_id, k.id;
$$;

-- ---------------------------------------------------------------------------------------------
-- What each user sold and collected (Reports/Buying/RptKullaniciSatisAnalizTransaction); _kullanici_id
-- lists the users (none listed: every user), a sale's user is the one who made it.
-- ---------------------------------------------------------------------------------------------

-- The Medula prescriptions sold in the period, by user and Medula invoice type (and institution): their
-- number, the patients' and the institutions' shares, the examination and prescription shares taken in
-- hand, what was collected in cash and by card, and the sales' ids.
create or replace function rpt_fun_kullanici_recete_rapor(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _kullanici_id integer[])
returns table (medula_fatura_tipi text, medulali boolean, user_id integer, recete_adet integer, hasta_odeme_tutar numeric,
    muayene_kat_payi_elden numeric, recete_kat_pay_elden numeric, kurum_odeme_tutar numeric, nakit_alinan numeric,
    kredi_karti_alinan numeric, fatura_id_list integer[], kurum_id integer)
language sql stable
as $$
    select v.medula_fatura_tipi, v.medulali, v.user_id, count(*)::integer, sum(v.hasta_payi), sum(v.mua_kat_payi_elden),
           sum(v.rec_kat_payi_elden), sum(v.kurum_payi), sum(v.nakit), sum(v.kredi_karti), array_agg(v.satis_fatura_id order by v.satis_fatura_id),
           v.kurum_id
    from ralsarel_view_rpt_satis v
    where v.islem_tipi in (1, 4) and v.receteli and v.medulali
      and (coalesce(cardinality(_kullanici_id), 0) = 0 or v.user_id = any(_kullanici_id))
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
    group by v.user_id, v.medulali, v.medula_fatura_tipi, v.kurum_id
    order by v.user_id, v.medula_fatura_tipi, v.kurum_id;
$$;

-- The other prescriptions (manual ones and private insurance), the same figures by user and institution
-- (kurum_id 0 or -1: a manual prescription).
create or replace function rpt_fun_kullanici_manuel_ozel_recete_rapor(_baslangic_tarihi timestamp, _bitis_tarihi timestamp,
    _kullanici_id integer[])
returns table (medula_fatura_tipi text, medulali boolean, user_id integer, recete_adet integer, hasta_odeme_tutar numeric,
    muayene_kat_payi_elden numeric, recete_kat_pay_elden numeric, kurum_odeme_tutar numeric, nakit_alinan numeric,
    kredi_karti_alinan numeric, fatura_id_list integer[], kurum_id integer)
language sql stable
as $$
    select max(v.medula_fatura_tipi), false, v.user_id, count(*)::integer, sum(v.hasta_payi), sum(v.mua_kat_payi_elden),
           sum(v.rec_kat_payi_elden), sum(v.kurum_payi), sum(v.nakit), sum(v.kredi_karti), array_agg(v.satis_fatura_id order by v.satis_fatura_id),
           v.kurum_id
    from ralsarel_view_rpt_satis v
    where v.islem_tipi in (1, 4) and v.receteli and not v.medulali
      and (coalesce(cardinality(_kullanici_id), 0) = 0 or v.user_id = any(_kullanici_id))
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or v.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or v.satis_tarih < _bitis_tarihi::date + 1)
    group by v.user_id, v.kurum_id
    order by v.user_id, v.kurum_id;
$$;

-- The lines of the retail sales in the period (of the listed products; none listed: every product; with
-- _ilac_yoksay no drugs, ilac_tipi 1), one row a line with its seller: the cost, the net sale, the profit on
-- the net and on the gross amount, and those profits for the part of the sale not left on credit.
create or replace function rpt_fun_kullanici_perakende_rapor(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _kullanici_id integer[],
    _urun_id_list integer[], _ilac_yoksay boolean)
returns table (id integer, satis_fatura_id integer, satis_fatura_kalem_id integer, urun_id integer, urun_adet integer, kullanici_id integer,
    urun_birim_maliyet numeric, urun_toplam_maliyet numeric, satis_birim_maliyet numeric, satis_toplam_maliyet numeric, karlilik numeric,
    veresiye_harici_karlilik numeric, brut_karlilik numeric, brut_veresiye_harici_karlilik numeric, brut_toplam_tutar numeric)
language sql stable
as $$
    select k.satis_fatura_kalem_id, k.satis_fatura_id, k.satis_fatura_kalem_id, k.urun_id, k.verilen_adet, k.kullanici_id,
           k.donemsel_birim_maliyet, k.maliyet, round(k.net_tutar / nullif(k.verilen_adet, 0), 4), k.net_tutar, k.karlilik,
           round(k.karlilik * o.pay, 4), k.brut_tutar - k.maliyet, round((k.brut_tutar - k.maliyet) * o.pay, 4), k.brut_tutar
    from ralsarel_view_rpt_satis_kalem k
    join ralsarel_view_rpt_satis v on v.satis_fatura_id = k.satis_fatura_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    cross join lateral (select case when v.hasta_payi > 0 then (v.hasta_payi - v.veresiye) / v.hasta_payi else 1 end as pay) o
    where k.islem_tipi in (1, 4) and not k.receteli
      and (coalesce(cardinality(_kullanici_id), 0) = 0 or k.kullanici_id = any(_kullanici_id))
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or k.urun_id = any(_urun_id_list))
      and (not coalesce(_ilac_yoksay, false) or coalesce(m.ilac_tipi, 0) <> 1)
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or k.satis_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or k.satis_tarih < _bitis_tarihi::date + 1)
    order by k.kullanici_id, k.satis_tarih, k.satis_fatura_kalem_id;
$$;

-- The manual collections (tutar > 0) and payments (tutar < 0) in cash and by card the users recorded in the
-- period (account movements of kind 3), one row a movement.
create or replace function rpt_fun_kullanici_manuel_tahsilat_odeme_rapor(_baslangic_tarihi timestamp, _bitis_tarihi timestamp,
    _kullanici_id integer[])
returns table (odeme_tipi integer, tutar numeric, user_id integer)
language sql stable
as $$
    select h.odeme_tipi, h.tutar, h.user_id
    from ralsarel_tbl_cari_hareket_v2 h
    where h.islem_tipi = 3 and h.borc = 0 and h.alacak = 0 and h.odeme_tipi in (1, 2)
      and (coalesce(cardinality(_kullanici_id), 0) = 0 or h.user_id = any(_kullanici_id))
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or coalesce(h.islem_tarihi, h.tarih) >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or coalesce(h.islem_tarihi, h.tarih) < _bitis_tarihi::date + 1)
    order by h.user_id, coalesce(h.islem_tarihi, h.tarih), h.id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Purchases (Reports/Buying)
-- ---------------------------------------------------------------------------------------------

-- RptAlisFarklilikTransaction: the purchase lines of the period whose warehouse price or discount rate
-- differs from the product's current ones (depocumevcut, kkimevcut), of a maker and a warehouse (by name;
-- empty: any); with _fiyatsiz_dahil_etme the lines bought without a price are left out.
create or replace function rpt_fun_alim_maliyet_farklilik_getir(_baslangic_tarih timestamp, _bitis_tarih timestamp, _uretici_firma text,
    _depo_adi text, _fiyatsiz_dahil_etme boolean)
returns setof ralsarel_view_rpt_alis_kalem
language sql stable
as $$
    select * from ralsarel_view_rpt_alis_kalem a
    where a.islem_tipi <> 4
      and (a.depocu_fiyati <> a.depocumevcut or a.kk_iskontosu_orani <> a.kkimevcut)
      and (_baslangic_tarih is null or _baslangic_tarih < '1980-01-02' or a.fatura_tarih >= _baslangic_tarih::date)
      and (_bitis_tarih is null or _bitis_tarih < '1980-01-02' or a.fatura_tarih < _bitis_tarih::date + 1)
      and (coalesce(_uretici_firma, '') = '' or a.uretici_firma = _uretici_firma)
      and (coalesce(_depo_adi, '') = '' or a.depoadi = _depo_adi)
      and (not coalesce(_fiyatsiz_dahil_etme, false) or a.depocu_fiyati > 0)
    order by a.fatura_tarih, a.fatura_id, a.fatura_kalem_id;
$$;

-- RptAlisKalemSelectByIdTransaction: the purchase lines of a product in the period, with the invoice date.
create or replace function rpt_fun_alis_kalem(_urun_id integer, _baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns table (id bigint, fatura_tarih timestamp, fatura_kalem_id integer, fatura_id integer, urun_id integer, mal_adet integer,
    mal_fazlasi_adet integer, fiyat_tarihi timestamp, kk_iskontosu_orani numeric, mf_iskontosu_orani numeric, aidiet_iskontosu_orani numeric,
    ticari_iskonto_orani numeric, ozel_iskonto_orani numeric, kampanya_iskontosu_orani numeric, kk_iskontosu_tutar numeric,
    mf_iskontosu_tutar numeric, aidiet_iskonto_tutar numeric, ticari_iskonto_tutar numeric, ozel_iskonto_tutar numeric,
    kampanya_iskontosu_tutar numeric, toplam_iskonto_tutar numeric, toplam_iskonto_oran numeric, depocu_fiyati numeric,
    birim_net_fiyat numeric, birim_brut_fiyat numeric, kdv_oran numeric, kdv_tutar numeric, vade_tarihi timestamp, kki_farki_var boolean,
    fiyat_farki smallint, recete_durumu smallint, kki_farki smallint, urun_efatura_kodu text, fatura_genel_iskonto_tutar_payi numeric,
    fatura_genel_iskonto_oran numeric, satir_iskontosu numeric, satir_tutari numeric)
language sql stable
as $$
    select k.fatura_kalem_id::bigint, f.fatura_tarih, k.fatura_kalem_id, k.fatura_id, k.urun_id, k.mal_adet, k.mal_fazlasi_adet,
           k.fiyat_tarihi, k.kk_iskontosu_orani, k.mf_iskontosu_orani, k.aidiet_iskontosu_orani, k.ticari_iskonto_orani,
           k.ozel_iskonto_orani, k.kampanya_iskontosu_orani, k.kk_iskontosu_tutar, k.mf_iskontosu_tutar, k.aidiet_iskonto_tutar,
           k.ticari_iskonto_tutar, k.ozel_iskonto_tutar, k.kampanya_iskontosu_tutar, k.toplam_iskonto_tutar, k.toplam_iskonto_oran,
           k.depocu_fiyati, k.birim_net_fiyat, k.birim_brut_fiyat, k.kdv_oran, k.kdv_tutar, k.vade_tarihi, k.kki_farki_var, k.fiyat_farki,
           k.recete_durumu, k.kki_farki, k.urun_efatura_kodu, k.fatura_genel_iskonto_tutar_payi, k.fatura_genel_iskonto_oran,
           k.satir_iskontosu, k.satir_tutari
    from ralsarel_tbl_fatura_kalem k
    join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
    where k.urun_id = _urun_id and f.islem_tipi <> 4
      and (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or f.fatura_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or f.fatura_tarih < _bitis_tarihi::date + 1)
    order by f.fatura_tarih, k.fatura_kalem_id;
$$;

-- RptAlisOzetBilgiSelectTransaction, RptAlisOzetUrunAralikliSelectTransaction: the purchase and purchase
-- return lines of the period, due in the due period (a line without a due date only when that period is
-- open), the product's name between _ilk_urun and _son_urun, of the product's prescription type, the maker,
-- the product group (or a group under it) and the warehouse; 0 and empty filters take every one.
create or replace function rpt_fun_alis_ozet_getir(_baslangic_tarihi timestamp, _bitis_tarihi timestamp,
    _vade_baslangic_tarihi timestamp default null, _vade_bitis_tarihi timestamp default null, _ilk_urun text default null,
    _son_urun text default null, _recete_tipi text default null, _firma_id integer default 0, _urun_grup_id integer default 0,
    _depo_id integer default 0)
returns setof ralsarel_view_rpt_alis_kalem
language sql stable
as $$
    select a.* from ralsarel_view_rpt_alis_kalem a
    where (_baslangic_tarihi is null or _baslangic_tarihi < '1980-01-02' or a.fatura_tarih >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or _bitis_tarihi < '1980-01-02' or a.fatura_tarih < _bitis_tarihi::date + 1)
      and (_vade_baslangic_tarihi is null or _vade_baslangic_tarihi < '1980-01-02' or a.vade_tarihi >= _vade_baslangic_tarihi::date)
      and (_vade_bitis_tarihi is null or _vade_bitis_tarihi < '1980-01-02' or _vade_bitis_tarihi >= '9999-01-01'
           or a.vade_tarihi < _vade_bitis_tarihi::date + 1)
      and (coalesce(_ilk_urun, '') = '' or upper(a.urun_adi) >= upper(_ilk_urun))
      and (coalesce(_son_urun, '') = '' or upper(a.urun_adi) <= upper(_son_urun))
      and (coalesce(_recete_tipi, '') in ('', '0') or a.recete_tipi = _recete_tipi)
      and (coalesce(_firma_id, 0) = 0 or a.firma_id = _firma_id)
      and (coalesce(_urun_grup_id, 0) = 0 or exists (
            select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm join ralsarel_view_rpt_urun_grup_agac g on g.grup_id = gm.urun_grup_id
            where gm.urun_id = a.urun_id and g.ata_id = _urun_grup_id))
      and (coalesce(_depo_id, 0) = 0 or a.depo_id = _depo_id)
    order by a.fatura_tarih, a.fatura_id, a.fatura_kalem_id;
$$;

-- RptAlisOzetUrunAralikliMiadSelectTransaction: the same lines with the earliest expiry of their QR codes.
create or replace function rpt_fun_alis_ozet_getir_miad(_baslangic_tarihi timestamp, _bitis_tarihi timestamp,
    _vade_baslangic_tarihi timestamp, _vade_bitis_tarihi timestamp, _ilk_urun text, _son_urun text, _recete_tipi text, _firma_id integer,
    _urun_grup_id integer, _depo_id integer)
returns setof ralsarel_view_rpt_alis_kalem
language sql stable
as $$
    select * from rpt_fun_alis_ozet_getir(_baslangic_tarihi, _bitis_tarihi, _vade_baslangic_tarihi, _vade_bitis_tarihi, _ilk_urun,
                                          _son_urun, _recete_tipi, _firma_id, _urun_grup_id, _depo_id);
$$;

-- UrunHareketAlisRaporlamaFaturaSelectTransaction: the purchase invoices dated (and with a delivery note
-- dated) in the periods (unset bounds are open), of a warehouse (0: any), of a kind (_fatura_tipi: 0 any,
-- else fatura_tipi + 1, as in the invoice lists), holding one of the listed products (none listed: any),
-- purchases (_islem_tipi 1), returns (4) or both (0).
create or replace function rpt_fun_fatura_select_filtered(_fatura_tarihi_baslangic timestamp, _fatura_tarihi_bitis timestamp,
    _irsaliye_tarihi_baslangic timestamp, _irsaliye_tarihi_bitis timestamp, _depo_id integer, _fatura_tipi integer,
    _urun_id_list integer[], _islem_tipi integer)
returns setof ralsarel_view_faturalar
language sql stable
as $$
    select v.* from ralsarel_view_faturalar v
    where (_fatura_tarihi_baslangic is null or _fatura_tarihi_baslangic < '1980-01-02' or v.fatura_tarih >= _fatura_tarihi_baslangic::date)
      and (_fatura_tarihi_bitis is null or _fatura_tarihi_bitis < '1980-01-02' or v.fatura_tarih < _fatura_tarihi_bitis::date + 1)
      and (_irsaliye_tarihi_baslangic is null or _irsaliye_tarihi_baslangic < '1980-01-02' or v.irsaliye_tarih >= _irsaliye_tarihi_baslangic::date)
      and (_irsaliye_tarihi_bitis is null or _irsaliye_tarihi_bitis < '1980-01-02' or v.irsaliye_tarih < _irsaliye_tarihi_bitis::date + 1)
      and (coalesce(_depo_id, 0) = 0 or v.cari_id = _depo_id)
      and (coalesce(_fatura_tipi, 0) = 0 or v.fatura_tipi = _fatura_tipi - 1)
      and (coalesce(cardinality(_urun_id_list), 0) = 0
           or exists (select 1 from ralsarel_tbl_fatura_kalem k where k.fatura_id = v.fatura_id and k.urun_id = any(_urun_id_list)))
      and (coalesce(_islem_tipi, 0) = 0 or v.islem_tipi = _islem_tipi)
    order by v.fatura_tarih, v.fatura_id;
$$;

-- UrunHareketAlisRaporlamaFaturaKalemSelectTransaction: the lines of the listed invoices, of the listed
-- products (none listed: every product).
create or replace function rpt_fun_fatura_kalem_select_filtered(_fatura_id_list integer[], _urun_id_list integer[])
returns setof ralsarel_view_faturakalemler
language sql stable
as $$
    select * from ralsarel_view_faturakalemler k
    where k.fatura_id = any(coalesce(_fatura_id_list, '{}'))
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or k.urun_id = any(_urun_id_list))
    order by k.fatura_id, k.fatura_kalem_id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Inventory (Reports/Envanter): the inventory trail ralsarel_rpt_envanter_takip keeps, for each movement of a
-- product, the stock and its value after it (islem_tipi 0 purchase, 1 sale, 2 swap taken, 3 swap given, 4
-- purchase return, 5 sales return, -2 item in trust, 10/11/12 stock corrections).
-- ---------------------------------------------------------------------------------------------

-- EnvanterTakipSelectByUrunId: a product's trail in the period, with the kind of each movement by name and
-- the unit value of the stock after it.
create or replace function rpt_fun_envanter_takip_selectbyproduct(_urun_id integer, _baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns table (id integer, urun_id integer, urun_adi text, islem_tipi text, alis_kalem_id integer, satis_kalem_id integer,
    urun_miktar integer, urun_birim_maliyet numeric, urun_toplam_maliyet numeric, islem_sonrasi_toplam_envanter_adet integer,
    islem_sonrasi_toplam_envanter_tutar numeric, islem_tarihi timestamp, envanter_birim_maliyet numeric, fiili_stok integer)
language sql stable
as $$
    select e.id, e.urun_id, m.urun_adi::text,
           case e.islem_tipi when 0 then 'Alış' when 1 then 'Satış' when 2 then 'Alış Takas' when 3 then 'Satış Takas'
                when 4 then 'Alım İade' when 5 then 'Satış İade' when -1 then 'Mutabakatsız Takas' when -2 then 'Emanet'
                when 10 then 'Stok Düşme' when 11 then 'Stok Artış' when 12 then 'Stok Girişi' when 22 then 'Alış Mutabık Takas'
                when 23 then 'Satış Mutabık Takas' else 'İşlem ' || e.islem_tipi end,
           coalesce(e.alis_kalem_id, 0), coalesce(e.satis_kalem_id, 0), e.urun_miktar, e.urun_birim_maliyet, e.urun_toplam_maliyet,
           e.islem_sonrasi_toplam_envanter_adet, e.islem_sonrasi_toplam_envanter_tutar, e.islem_tarihi,
           coalesce(round(e.islem_sonrasi_toplam_envanter_tutar / nullif(e.islem_sonrasi_toplam_envanter_adet, 0), 4), 0), e.fiili_stok
    from ralsarel_rpt_envanter_takip e
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
    where e.urun_id = _urun_id
      and (_baslangic_tarihi is null or e.islem_tarihi >= _baslangic_tarihi) and (_bitis_tarihi is null or e.islem_tarihi <= _bitis_tarihi)
    order by e.islem_tarihi, e.id;
$$;

-- EnvanterTakipSelectByUrunIdListAndTarihTransaction: the stock as it stood at _gecerli_tarih: each
-- product's last trail row up to then.
create or replace function rpt_fun_gecerli_stok_getir(_gecerli_tarih timestamp)
returns setof ralsarel_rpt_envanter_takip
language sql stable
as $$
    select distinct on (e.urun_id) e.* from ralsarel_rpt_envanter_takip e
    where _gecerli_tarih is null or e.islem_tarihi <= _gecerli_tarih
    order by e.urun_id, e.islem_tarihi desc, e.id desc;
$$;

-- EnvanterTakipSelectByTarihTransaction: the products that moved in the period (unset bounds are open),
-- each with its last trail row in it.
create or replace function rpt_fun_gecerli_stok_getir_with_date_filter(_tarih_baslangic timestamp default null, _tarih_bitis timestamp default null)
returns setof ralsarel_rpt_envanter_takip
language sql stable
as $$
    select distinct on (e.urun_id) e.* from ralsarel_rpt_envanter_takip e
    where (_tarih_baslangic is null or _tarih_baslangic < '1980-01-02' or e.islem_tarihi >= _tarih_baslangic)
      and (_tarih_bitis is null or _tarih_bitis < '1980-01-02' or e.islem_tarihi < _tarih_bitis::date + 1)
    order by e.urun_id, e.islem_tarihi desc, e.id desc;
$$;

-- HareketliUrunReportTransaction: the products (the listed ones; none listed: every product) sold at least
-- _min_islem_adet times in the period: the quantity sold, the number of sales, the profit in all and a
-- unit, and the stock.
create or replace function rpt_fun_hareketli_urun_sorgulama(_baslangic_tarih timestamp, _bitis_tarih timestamp, _urun_id_list integer[],
    _min_islem_adet integer)
returns table (urun_id integer, urun_miktar integer, satis_adet integer, toplam_karlilik numeric, birim_urun_karlilik numeric, urun_adi text,
    stok_miktari integer)
language sql stable
as $$
    select k.urun_id, sum(k.verilen_adet)::integer, count(distinct k.satis_fatura_id)::integer, sum(k.karlilik),
           coalesce(round(sum(k.karlilik) / nullif(sum(k.verilen_adet), 0), 4), 0), m.urun_adi::text, m.stok_miktari
    from ralsarel_view_rpt_satis_kalem k
    join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    where k.islem_tipi in (1, 4)
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or k.urun_id = any(_urun_id_list))
      and (_baslangic_tarih is null or _baslangic_tarih < '1980-01-02' or k.satis_tarih >= _baslangic_tarih::date)
      and (_bitis_tarih is null or _bitis_tarih < '1980-01-02' or k.satis_tarih < _bitis_tarih::date + 1)
    group by k.urun_id, m.urun_adi, m.stok_miktari
    having count(distinct k.satis_fatura_id) >= coalesce(_min_islem_adet, 0)
    order by count(distinct k.satis_fatura_id) desc, k.urun_id;
$$;

-- StokAlimKontrolTransaction: the products (of a maker; 0 or unset: any) sold in the analysis period whose
-- stock does not last _stok_gun_adet days at the period's daily sale: the quantity sold (toplam_islem), a
-- day's (gunluk_islem) and the days' (donemlik_islem), the stock and the shortage (eksik), with the last
-- purchase and whether its cost rose or fell against the product's current cost. _stok_miktari keeps the
-- products with at most that stock, _hareket_gun_adet those sold since that day.
create or replace function rpt_fun_stok_eksik_analiz(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _stok_gun_adet integer,
    _stok_miktari integer, _hareket_gun_adet timestamp, _firma_id integer)
returns table (urun_id integer, urun_barkod text, toplam_islem integer, gunluk_islem numeric, donemlik_islem integer, stok_miktari integer,
    eksik integer, son_alim_tarih timestamp, son_alim_miktar text, son_alim_net_maliyet numeric, urun_tipi integer, fiyat_degisim text,
    fiyat_degisim_tipi integer)
language sql stable
as $$
with b as (
    select coalesce(case when _baslangic_tarihi >= '1980-01-02' then _baslangic_tarihi::date end, current_date - 30) as bas,
           coalesce(case when _bitis_tarihi >= '1980-01-02' then _bitis_tarihi::date end, current_date) + 1 as son
), satis as (
    select k.urun_id, sum(k.verilen_adet) as adet, max(k.satis_tarih) as son_satis
    from ralsarel_view_rpt_satis_kalem k, b
    where k.islem_tipi in (1, 4) and k.satis_tarih >= b.bas and k.satis_tarih < b.son
    group by k.urun_id
), analiz as (
    select s.urun_id, s.adet, s.son_satis, round(s.adet::numeric / greatest(b.son - b.bas, 1), 4) as gunluk,
           ceil(s.adet::numeric / greatest(b.son - b.bas, 1) * greatest(coalesce(_stok_gun_adet, 0), 0))::integer as gerekli
    from satis s, b
)
select a.urun_id, m.urun_barkod::text, a.adet::integer, a.gunluk, a.gerekli, m.stok_miktari, a.gerekli - m.stok_miktari,
       l.fatura_tarih, case when l.fatura_tarih is null then null else l.mal_adet || '+' || l.mal_fazlasi_adet end, l.birim_maliyet,
       m.ilac_tipi,
       case when l.birim_maliyet is null or l.birim_maliyet = m.karliliga_tabi_birim_maliyet then ''
            when l.birim_maliyet < m.karliliga_tabi_birim_maliyet then 'Artış' else 'Düşüş' end,
       case when l.birim_maliyet is null or l.birim_maliyet = m.karliliga_tabi_birim_maliyet then 0
            when l.birim_maliyet < m.karliliga_tabi_birim_maliyet then 1 else 2 end
from analiz a
join ralsarel_tbl_mustahzar_temel m on m.urun_id = a.urun_id
left join lateral (select f.fatura_tarih, k.mal_adet, k.mal_fazlasi_adet, k.birim_maliyet from ralsarel_view_faturakalemler k
                   join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
                   where k.urun_id = a.urun_id and f.islem_tipi <> 4 order by f.fatura_tarih desc, k.fatura_kalem_id desc limit 1) l on true
where a.gerekli > m.stok_miktari
  and (coalesce(_firma_id, 0) = 0 or m.firma_id = _firma_id)
  and (_stok_miktari is null or m.stok_miktari <= _stok_miktari)
  and (_hareket_gun_adet is null or _hareket_gun_adet < '1980-01-02' or a.son_satis >= _hareket_gun_adet::date)
order by a.gerekli - m.stok_miktari desc, a.urun_id;
$$;

-- UrunStokDokumRaporSelectByIdListTransaction: the listed products with their stock and, one row each, the
-- QR codes they have in stock (a product without any: one row without a code).
create or replace function fun_rpt_stok_dokum_rapor(_urun_id_list integer[])
returns table (urun_id integer, urun_barkod text, urun_adi text, stok_miktari integer, eczane_fiyat numeric, global_ticaret_numarasi text,
    seri_numarasi text, parti_numarasi text, miad timestamp)
language sql stable
as $$
    select m.urun_id, m.urun_barkod::text, m.urun_adi::text, m.stok_miktari, m.eczane_fiyat, q.global_ticaret_numarasi, q.seri_numarasi,
           q.parti_numarasi, q.miad
    from ralsarel_tbl_mustahzar_temel m
    left join ralsarel_tbl_qr_kod q on q.urun_id = m.urun_id and q.stokta_mi
    where m.urun_id = any(coalesce(_urun_id_list, '{}'))
    order by m.urun_adi, m.urun_id, q.miad, q.qr_code_id;
$$;

-- UrunDokumRaporSelectByIdListTransaction: the listed products with their prices, stock, shelf and the stock's
-- value at the pharmacy price.
create or replace function fun_rpt_urun_dokum(_urun_id_list integer[])
returns table (urun_adi text, urun_id integer, urun_barkod text, depocu_fiyat numeric, eczane_fiyat numeric, kamu_fiyat numeric,
    kk_iskontosu numeric, stok_miktari integer, raf_yeri text, toplam_psf numeric)
language sql stable
as $$
    select m.urun_adi::text, m.urun_id, m.urun_barkod::text, m.depocu_fiyat, m.eczane_fiyat, m.kamu_fiyat, m.kk_iskontosu, m.stok_miktari,
           m.raf_yeri, m.stok_miktari * m.eczane_fiyat
    from ralsarel_tbl_mustahzar_temel m
    where m.urun_id = any(coalesce(_urun_id_list, '{}'))
    order by m.urun_adi, m.urun_id;
$$;

-- UrunEnvanterFiyatDegisimSelectTransaction: the price changes dated in the period (ralsarel_tbl_urun_fiyat,
-- each against the product's previous price, else its card): rises (_fiyat_turu 1), falls (2) or both (0),
-- of a maker and a product (0: any), with _sadece_stoktakiler only the products in stock; the difference a
-- unit and on the stock.
create or replace function fun_rpt_fiyat_degisim(_baslangic timestamp, _bitis timestamp, _fiyat_turu integer, _firma integer, _urun_id integer,
    _sadece_stoktakiler boolean)
returns table (urun_id integer, urun_barkod text, urun_adi text, firma text, guncel_psf numeric, guncel_tarih timestamp, yeni_tarih timestamp,
    yeni_psf numeric, depocu_fiyat numeric, stok_miktari integer, birim_fark numeric, toplam_fark numeric, guncel_kamu_fiyati numeric,
    yeni_kamu_fiyati numeric)
language sql stable
as $$
    select m.urun_id, m.urun_barkod::text, m.urun_adi::text, m.uretici_firma, coalesce(p.eczane_fiyat, m.eczane_fiyat),
           coalesce(p.fiyat_tarih, m.fiyat_tarih), f.fiyat_tarih, f.eczane_fiyat, f.depocu_fiyat, m.stok_miktari,
           f.eczane_fiyat - coalesce(p.eczane_fiyat, m.eczane_fiyat), (f.eczane_fiyat - coalesce(p.eczane_fiyat, m.eczane_fiyat)) * m.stok_miktari,
           coalesce(p.kamu_fiyat, m.kamu_fiyat), f.kamu_fiyat
    from ralsarel_tbl_urun_fiyat f
    join ralsarel_tbl_mustahzar_temel m on m.urun_id = f.urun_id
    left join lateral (select x.eczane_fiyat, x.kamu_fiyat, x.fiyat_tarih from ralsarel_tbl_urun_fiyat x
                       where x.urun_id = f.urun_id and not x.pasif and (x.fiyat_tarih < f.fiyat_tarih or (x.fiyat_tarih = f.fiyat_tarih and x.id < f.id))
                       order by x.fiyat_tarih desc, x.id desc limit 1) p on true
    where not f.pasif
      and (_baslangic is null or _baslangic < '1980-01-02' or f.fiyat_tarih >= _baslangic::date)
      and (_bitis is null or _bitis < '1980-01-02' or f.fiyat_tarih < _bitis::date + 1)
      and (coalesce(_fiyat_turu, 0) = 0
           or (_fiyat_turu = 1 and f.eczane_fiyat > coalesce(p.eczane_fiyat, m.eczane_fiyat))
           or (_fiyat_turu = 2 and f.eczane_fiyat < coalesce(p.eczane_fiyat, m.eczane_fiyat)))
      and (coalesce(_firma, 0) = 0 or m.firma_id = _firma)
      and (coalesce(_urun_id, 0) = 0 or m.urun_id = _urun_id)
      and (not coalesce(_sadece_stoktakiler, false) or m.stok_miktari > 0)
    order by f.fiyat_tarih, m.urun_adi, f.id;
$$;

-- GenelEnvanterRaporuSelectTransaction: the products as their inventory stood at _gecerli_tarih (each one's
-- last trail row up to then; a product with none has no stock), with its prices, maker, last purchase cost
-- and group, filtered by: the pharmacy price, warehouse price, discount rate (KKİ) and stock between their
-- bounds (0: open); the VAT rate (0: any; _sifir_KDV_dahil adds the products without VAT); the source of the
-- product (_rx_urunleri from the drug list, _kullanici_urunleri the pharmacy's own, _perakende_urunleri the
-- ones that are not drugs; none asked: all); controlled drugs; only the ones in stock; hiding the ones with
-- or without a public price; the free-market ones (no public code); the public code, SGK active substance
-- code, origin, production and gender (the drug list's flags in uparams: 1 origin, 2 production, 13 gender,
-- by code or name); the prescription type; a text in the name; the kind of product (ilac_tipi, 0: any); the
-- FMG level (and the levels under it); only the ones that moved; the name between _ilk_urun and _son_urun;
-- the place of production (or only the ones without one); the pharmacy's groups and keywords; the ATC code
-- (its start); the shelf; the maker (0: any). _isik_nemden_korunacak has no column to filter on and is not
-- used. Empty and unset filters take every product.
create or replace function rpt_fun_genel_envanter_getir(_gecerli_tarih timestamp, _fiyat_baslangic numeric, _fiyat_bitis numeric,
    "_sifir_KDV_dahil" boolean, _rx_urunleri boolean, _perakende_urunleri boolean, _kullanici_urunleri boolean,
    _depocu_fiyat_baslangic numeric, _depocu_fiyat_bitis numeric, _kdv_oran numeric, _kki_baslangic numeric, _kki_bitis numeric,
    _miktar_baslangic integer, _miktar_bitis integer, _kontrole_tabi boolean, _isik_nemden_korunacak boolean, _sadece_stoktakiler boolean,
    _kamu_fiyati_olmayanlari_gizle boolean, _kamu_fiyati_olanlari_gizle boolean, _serbest_piyasa_urunleri boolean, _kamu_kodu text,
    _sgketkinkod text, _orjin text, _uretim text, _cinsiyet text, _recete_tipi text, _urun_adi_arama_metin text, _ilac_tipi integer,
    _fmg_duzey text, _hareket_gormus_urunler boolean, _ilk_urun text, _son_urun text, _uretim_yeri text, _uretim_yeri_bos boolean,
    _kullanici_grup_list integer[], "_keywordList" integer[], _atc_kod text, _raf_yeri text, _firma_id integer)
returns table (id integer, urun_id integer, islem_tipi integer, alis_kalem_id integer, satis_kalem_id integer, urun_miktar integer,
    urun_birim_maliyet numeric, urun_toplam_maliyet numeric, islem_sonrasi_toplam_envanter_adet integer,
    islem_sonrasi_toplam_envanter_tutar numeric, islem_tarihi timestamp, satis_birim_tutar numeric, satis_toplam_tutar numeric,
    gecerli_kdv_oran numeric, emanet_adet integer, envanter_stok integer, fiili_stok integer, urun_adi text, urun_barkod text,
    kamu_fiyat numeric, eczane_fiyat numeric, depocu_fiyat numeric, ilac_kdv_oran numeric, kk_iskontosu numeric, uretici_firma text,
    firma_id integer, son_alim_maliyet numeric, urun_grup_id integer, grup_adi text)
language sql stable
as $$
    select coalesce(e.id, 0), m.urun_id, coalesce(e.islem_tipi, 0), coalesce(e.alis_kalem_id, 0), coalesce(e.satis_kalem_id, 0),
           coalesce(e.urun_miktar, 0), coalesce(e.urun_birim_maliyet, 0), coalesce(e.urun_toplam_maliyet, 0),
           coalesce(e.islem_sonrasi_toplam_envanter_adet, 0), coalesce(e.islem_sonrasi_toplam_envanter_tutar, 0), e.islem_tarihi,
           coalesce(e.satis_birim_tutar, 0), coalesce(e.satis_toplam_tutar, 0), coalesce(e.gecerli_kdv_oran, 0), coalesce(e.emanet_adet, 0),
           coalesce(e.envanter_stok, 0), coalesce(e.fiili_stok, 0), m.urun_adi::text, m.urun_barkod::text, m.kamu_fiyat, m.eczane_fiyat,
           m.depocu_fiyat, m.ilac_kdv_oran, m.kk_iskontosu, m.uretici_firma, m.firma_id,
           coalesce(a.urun_birim_maliyet, m.karliliga_tabi_birim_maliyet), coalesce(g.urun_grup_id, 0), g.grupadi
    from ralsarel_tbl_mustahzar_temel m
    left join lateral (select x.* from ralsarel_rpt_envanter_takip x where x.urun_id = m.urun_id and x.islem_tarihi <= coalesce(_gecerli_tarih, localtimestamp)
                       order by x.islem_tarihi desc, x.id desc limit 1) e on true
    left join lateral (select x.urun_birim_maliyet from ralsarel_rpt_envanter_takip x
                       where x.urun_id = m.urun_id and x.islem_tipi = 0 and x.islem_tarihi <= coalesce(_gecerli_tarih, localtimestamp)
                       order by x.islem_tarihi desc, x.id desc limit 1) a on true
    left join ralsarel_view_rpt_urun_grup g on g.urun_id = m.urun_id
    where (coalesce(_fiyat_baslangic, 0) = 0 or m.eczane_fiyat >= _fiyat_baslangic)
      and (coalesce(_fiyat_bitis, 0) = 0 or m.eczane_fiyat <= _fiyat_bitis)
      and (coalesce(_depocu_fiyat_baslangic, 0) = 0 or m.depocu_fiyat >= _depocu_fiyat_baslangic)
      and (coalesce(_depocu_fiyat_bitis, 0) = 0 or m.depocu_fiyat <= _depocu_fiyat_bitis)
      and (coalesce(_kdv_oran, 0) = 0 or m.ilac_kdv_oran = _kdv_oran or (coalesce("_sifir_KDV_dahil", false) and m.ilac_kdv_oran = 0))
      and (coalesce(_kki_baslangic, 0) = 0 or m.kk_iskontosu >= _kki_baslangic)
      and (coalesce(_kki_bitis, 0) = 0 or m.kk_iskontosu <= _kki_bitis)
      and (coalesce(_miktar_baslangic, 0) = 0 or coalesce(e.islem_sonrasi_toplam_envanter_adet, 0) >= _miktar_baslangic)
      and (coalesce(_miktar_bitis, 0) = 0 or coalesce(e.islem_sonrasi_toplam_envanter_adet, 0) <= _miktar_bitis)
      and ((not coalesce(_rx_urunleri, false) and not coalesce(_perakende_urunleri, false) and not coalesce(_kullanici_urunleri, false))
           or (coalesce(_rx_urunleri, false) and m.kaynak = 1) or (coalesce(_kullanici_urunleri, false) and m.kaynak = 0)
           or (coalesce(_perakende_urunleri, false) and m.ilac_tipi <> 1))
      and (not coalesce(_kontrole_tabi, false) or coalesce(m.recete_tipi, '') ~* '(kırmızı|kirmizi|yeşil|yesil|mor|turuncu)')
      and (not coalesce(_sadece_stoktakiler, false) or coalesce(e.islem_sonrasi_toplam_envanter_adet, 0) > 0)
      and (not coalesce(_kamu_fiyati_olmayanlari_gizle, false) or m.kamu_fiyat > 0)
      and (not coalesce(_kamu_fiyati_olanlari_gizle, false) or m.kamu_fiyat = 0)
      and (not coalesce(_serbest_piyasa_urunleri, false) or coalesce(m.kamu_kodu, '') = '')
      and (coalesce(_kamu_kodu, '') = '' or m.kamu_kodu = _kamu_kodu)
      and (coalesce(_sgketkinkod, '') = '' or m.sgketkinkod = _sgketkinkod)
      and (coalesce(_orjin, '') = '' or _orjin = substr(m.uparams, 2, 1)
           or _orjin = case substr(m.uparams, 2, 1) when '0' then 'Bilinmiyor' when '1' then 'Yerli' when '2' then 'Yabancı' end)
      and (coalesce(_uretim, '') = '' or _uretim = substr(m.uparams, 3, 1)
           or _uretim = case substr(m.uparams, 3, 1) when '0' then 'Üretilmiyor' when '1' then 'Üretiliyor' when '2' then 'Kullanıma sunulmadı' end)
      and (coalesce(_cinsiyet, '') = '' or _cinsiyet = substr(m.uparams, 14, 1)
           or _cinsiyet = case substr(m.uparams, 14, 1) when '2' then 'Erkek' when '3' then 'Kadın' end)
      and (coalesce(_recete_tipi, '') in ('', '0') or m.recete_tipi = _recete_tipi)
      and (coalesce(_urun_adi_arama_metin, '') = '' or m.urun_adi ilike '%' || _urun_adi_arama_metin || '%')
      and (coalesce(_ilac_tipi, 0) = 0 or m.ilac_tipi = _ilac_tipi)
      and (coalesce(_fmg_duzey, '') = '' or m.olcu in (select f.olcu from fun_urun_olcu_list_with_fmg(_fmg_duzey) f))
      and (not coalesce(_hareket_gormus_urunler, false) or e.id is not null)
      and (coalesce(_ilk_urun, '') = '' or upper(m.urun_adi) >= upper(_ilk_urun))
      and (coalesce(_son_urun, '') = '' or upper(m.urun_adi) <= upper(_son_urun))
      and (coalesce(_uretim_yeri, '') = '' or m.uretimyeri ilike '%' || _uretim_yeri || '%')
      and (not coalesce(_uretim_yeri_bos, false) or coalesce(m.uretimyeri, '') = '')
      and (coalesce(cardinality(_kullanici_grup_list), 0) = 0 or exists (
            select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm join ralsarel_view_rpt_urun_grup_agac t on t.grup_id = gm.urun_grup_id
            where gm.urun_id = m.urun_id and t.ata_id = any(_kullanici_grup_list)))
      and (coalesce(cardinality("_keywordList"), 0) = 0 or exists (
            select 1 from ralsarel_tbl_urun_grup_keyword_match km where km.urun_id = m.urun_id and km.keyword_id = any("_keywordList")))
      and (coalesce(_atc_kod, '') = '' or m.atc like _atc_kod || '%')
      and (coalesce(_raf_yeri, '') = '' or m.raf_yeri = _raf_yeri)
      and (coalesce(_firma_id, 0) = 0 or m.firma_id = _firma_id)
    order by m.urun_adi, m.urun_id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Prescriptions (Reports/ReceteRapor, Cezaevi, ZorunluRecete, DozajTakip)
-- ---------------------------------------------------------------------------------------------

-- FaturaTurSelectTransaction: the Medula invoice types the prescriptions carry.
create or replace function fun_medula_fatura_tur_selectall()
returns table (medula_fatura_tipi text)
language sql stable
as $$
    select distinct r.medula_fatura_tipi from ralsarel_tbl_satis_recete r where coalesce(r.medula_fatura_tipi, '') <> '' order by 1;
$$;

-- ReceteRaporSelectTransaction: the prescriptions written and entered in the periods (unset bounds are
-- open), of an institution (0: any).
create or replace function fun_rpt_recete_kurum_select(_baslangic_recete timestamp, _bitis_recete timestamp, _baslangic_islem timestamp,
    _bitis_islem timestamp, _kurum_id integer)
returns setof ralsarel_view_recete_rapor
language sql stable
as $$
    select * from ralsarel_view_recete_rapor v
    where (_baslangic_recete is null or _baslangic_recete < '1980-01-02' or v.recete_tarihi >= _baslangic_recete::date)
      and (_bitis_recete is null or _bitis_recete < '1980-01-02' or v.recete_tarihi < _bitis_recete::date + 1)
      and (_baslangic_islem is null or _baslangic_islem < '1980-01-02' or v.kayit_tarihi >= _baslangic_islem::date)
      and (_bitis_islem is null or _bitis_islem < '1980-01-02' or v.kayit_tarihi < _bitis_islem::date + 1)
      and (coalesce(_kurum_id, 0) = 0 or v.kurum_id = _kurum_id)
    order by v.kayit_tarihi, v.recete_id;
$$;

-- ReceteRaporUrunSelectTransaction: the drugs of the prescriptions written in the period: given and written,
-- the quantities, prices, what the institution pays (kurum_odenen) and the price difference, whether the
-- line is on a report and when the drug runs out.
create or replace function fun_rpt_recete_urun(_baslangic timestamp, _bitis timestamp)
returns table (satis_fatura_id integer, ilac_id integer, raporlu text, miktar integer, kamu_fiyat numeric, kurum_odenen numeric,
    birim_fiyat numeric, tutar numeric, ilac_farki numeric, psf numeric, ilac_bitis_tarihi timestamp, ilac_id_yazilan integer,
    miktar_yazilan integer, urun_adi text, yazilan_ilac_adi text)
language sql stable
as $$
    select k.satis_fatura_id, k.urun_id, case when k.raporlu then 'Raporlu' else '' end, k.verilen_adet, k.urun_gecerli_kamu_fiyat,
           k.kurum_payi_tutar, k.secilmis_satis_fiyati, k.genel_iskonto_sonrasi_toplam_brut_tutar, k.toplam_fark, k.urun_gecerli_psf_fiyat,
           k.ilac_bitis_tarihi, coalesce(nullif(k.yazili_ilac, 0), k.urun_id), k.yazilan_adet, m.urun_adi::text,
           coalesce(y.urun_adi, m.urun_adi)::text
    from ralsarel_tbl_satis_fatura_kalem k
    join ralsarel_tbl_satis_recete r on r.fatura_id = k.satis_fatura_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    left join ralsarel_tbl_mustahzar_temel y on y.urun_id = k.yazili_ilac and k.yazili_ilac <> 0
    where (_baslangic is null or _baslangic < '1980-01-02' or r.recete_tarihi >= _baslangic::date)
      and (_bitis is null or _bitis < '1980-01-02' or r.recete_tarihi < _bitis::date + 1)
    order by r.recete_tarihi, k.satis_fatura_id, k.id;
$$;

-- MuayeneRaporSelectTransaction: the examination fees (ralsarel_tbl_muayene) of the sales made and followed
-- up in the periods, with the patient and what of the fee was collected in cash and by card (the sale's
-- collections, cash first).
create or replace function fun_rpt_muayene_ucret(_satis_start_date timestamp, _satis_end_date timestamp, _takip_start_date timestamp,
    _takip_end_date timestamp)
returns table (takip_tarihi timestamp, satis_tarih timestamp, recete_no text, takip_no text, tckn text, hasta text, tesis_adi text,
    tesis_bolum text, katilim_ucreti numeric, hasta_id integer, nakit_alinan numeric, kredi_karti_alinan numeric)
language sql stable
as $$
    select mu.takip_tarihi, v.satis_tarih, coalesce(mu.recete_no, v.islem_no), mu.takip_no, h.tckn::text,
           fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text, mu.tesis_adi, mu.tesis_bolum,
           mu.katilim_ucreti, v.hasta_id, least(mu.katilim_ucreti, greatest(v.nakit, 0)),
           least(mu.katilim_ucreti - least(mu.katilim_ucreti, greatest(v.nakit, 0)), greatest(v.kredi_karti, 0))
    from ralsarel_tbl_muayene mu
    join ralsarel_view_rpt_satis v on v.satis_fatura_id = mu.satis_id
    left join ralsarel_tbl_cari_hasta h on h.id = v.hasta_id
    where (_satis_start_date is null or _satis_start_date < '1980-01-02' or v.satis_tarih >= _satis_start_date::date)
      and (_satis_end_date is null or _satis_end_date < '1980-01-02' or v.satis_tarih < _satis_end_date::date + 1)
      and (_takip_start_date is null or _takip_start_date < '1980-01-02' or mu.takip_tarihi >= _takip_start_date::date)
      and (_takip_end_date is null or _takip_end_date < '1980-01-02' or mu.takip_tarihi < _takip_end_date::date + 1)
    order by v.satis_tarih, mu.id;
$$;

-- CezaeviReceteOzetSelectTransaction: the prison prescriptions (cezaevi_recete) written in the period, of an
-- institution (0: any): the total at the pharmacy price, the public institution discount, the drugs the
-- institution pays in full (muaf), the price difference, the pharmacy's discount, what is left after them
-- (kalan) and what the institution pays.
create or replace function fun_cezaevi_farkli_ozet_selectfiltered(_start_date timestamp, _end_date timestamp, _kurum_id integer)
returns table (kurumadi text, kurum_id integer, recete_id integer, hasta_adi text, recete_tarihi timestamp, recete_tutari numeric,
    kamu_iskontosu numeric, muaf_ilaclar_toplami numeric, fiyat_farki numeric, kalan numeric, ecz_indirim_tutari numeric, kurum_odenen numeric,
    protokol_no text, islem_no text, faturalandirilmis boolean, il_katki_payi numeric)
language sql stable
as $$
    select k.kurumadi::text, coalesce(r.kurum_id, 0), r.id,
           coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text, r.recete_tarihi,
           l.psf, l.kki, l.muaf, r.fiyat_farki, l.psf - l.kki - l.muaf - r.fiyat_farki, r.ecz_indirim_tutari, s.kurum_payi, r.protokol_no,
           r.islem_no::text, r.faturalandirilmis, r.il_katki_payi
    from ralsarel_tbl_satis_recete r
    join ralsarel_tbl_satis_fatura s on s.id = r.fatura_id
    left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
    left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
    cross join lateral (select coalesce(sum(x.verilen_adet * x.urun_gecerli_psf_fiyat), 0) as psf, coalesce(sum(x.kki_tutar), 0) as kki,
                               coalesce(sum(x.genel_iskonto_sonrasi_toplam_brut_tutar) filter (where x.kurum_payi_oran >= 100), 0) as muaf
                        from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = s.id) l
    where r.cezaevi_recete
      and (coalesce(_kurum_id, 0) = 0 or r.kurum_id = _kurum_id)
      and (_start_date is null or _start_date < '1980-01-02' or r.recete_tarihi >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or r.recete_tarihi < _end_date::date + 1)
    order by r.recete_tarihi, r.id;
$$;

-- CezaEviReceteKarekodListeTransaction: the QR codes sold on the listed prescriptions, as the code text
-- ("01" trade number, "21" serial, "&17" expiry, "10" batch) the transaction reads back.
create or replace function "fun_ceza_evi_karekod_listesi_yazdır_filtered"(recete_id_list integer[])
returns table (karekod_bilgi text)
language sql stable
as $$
    select '01' || q.global_ticaret_numarasi || '21' || q.seri_numarasi || '&17' || to_char(q.miad, 'YYMMDD') || '10' || q.parti_numarasi
    from ralsarel_tbl_satis_recete r
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.fatura_id
    join ralsarel_tbl_qr_kod q on q.satis_fatura_kalem_id = k.id
    where r.id = any(coalesce(recete_id_list, '{}'))
    order by r.id, k.id, q.qr_code_id;
$$;

-- CezaeviReceteListeTransaction: the lines of the listed prescriptions for the prison list: each line with its
-- prescription's totals (the pharmacy-price total, the drugs the institution pays in full and the rest, the
-- discounts, the institution's share), the drug, quantity, price, VAT and the shares.
create or replace function rpt_fun_cezaevi_liste_getir(_recete_id_list integer[])
returns table (sira_no integer, hasta_adi_soyadi text, recete_tarih timestamp, recete_toplam numeric, muaf_tut numeric, muaf_kalan numeric,
    iskonto_tutar numeric, kurum_karsilanan numeric, ilac_adi text, adet integer, fiyat numeric, tutar numeric, kdv numeric, odeme_tipi integer,
    fiyat_farki numeric, kurum_iskonto_tutari numeric, gecerli_kki_oran numeric, urun_gecerli_psf_fiyat numeric, hasta_katilim_payi numeric,
    kurum_payi numeric, islem_no text, hizmet_bedeli numeric)
language sql stable
as $$
    select (dense_rank() over (order by r.islem_no, r.id))::integer,
           coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text, r.recete_tarihi,
           t.psf, t.muaf, t.psf - t.muaf, r.ecz_indirim_tutari + t.kki, s.kurum_payi, m.urun_adi::text, k.verilen_adet,
           k.urun_gecerli_psf_fiyat, k.genel_iskonto_sonrasi_toplam_brut_tutar,
           k.genel_iskonto_sonrasi_toplam_brut_tutar - k.genel_iskonto_sonrasi_toplam_net_tutar, k.receteli_satis_odeme_secimi, k.toplam_fark,
           k.kki_tutar, k.kki_oran, k.urun_gecerli_psf_fiyat, k.hasta_payi_tutar, k.kurum_payi_tutar, r.islem_no::text,
           coalesce(f.hizmet_bedeli, 0)
    from ralsarel_tbl_satis_recete r
    join ralsarel_tbl_satis_fatura s on s.id = r.fatura_id
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = s.id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
    left join ralsarel_tbl_kurum_fatura f on f.id = r.kurum_fatura_id and r.kurum_fatura_id <> 0
    cross join lateral (select coalesce(sum(x.verilen_adet * x.urun_gecerli_psf_fiyat), 0) as psf, coalesce(sum(x.kki_tutar), 0) as kki,
                               coalesce(sum(x.genel_iskonto_sonrasi_toplam_brut_tutar) filter (where x.kurum_payi_oran >= 100), 0) as muaf
                        from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = s.id) t
    where r.id = any(coalesce(_recete_id_list, '{}'))
    order by r.islem_no, r.id, k.id;
$$;

-- CezaeviReceteListeTransaction (drugs merged): the drugs of the listed prescriptions, one row a drug and
-- price with the quantities and amounts summed over the prescriptions.
create or replace function rpt_fun_cezaevi_liste_getir_ilac(_recete_id_list integer[])
returns table (sira_no integer, hasta_adi_soyadi text, recete_tarih timestamp, recete_toplam numeric, muaf_tut numeric, muaf_kalan numeric,
    iskonto_tutar numeric, kurum_karsilanan numeric, ilac_adi text, adet integer, fiyat numeric, tutar numeric, kdv numeric, odeme_tipi integer,
    fiyat_farki numeric, kurum_iskonto_tutari numeric, gecerli_kki_oran numeric, urun_gecerli_psf_fiyat numeric, hasta_katilim_payi numeric,
    kurum_payi numeric, islem_no text, hizmet_bedeli numeric)
language sql stable
as $$
    select (row_number() over (order by l.ilac_adi, l.fiyat))::integer, null::text, max(l.recete_tarih), sum(l.tutar),
           sum(l.tutar) filter (where l.muaf), coalesce(sum(l.tutar) filter (where not l.muaf), 0), sum(l.kurum_iskonto_tutari),
           sum(l.kurum_payi), l.ilac_adi, sum(l.adet)::integer, l.fiyat, sum(l.tutar), sum(l.kdv), max(l.odeme_tipi), sum(l.fiyat_farki),
           sum(l.kurum_iskonto_tutari), max(l.gecerli_kki_oran), l.fiyat, sum(l.hasta_katilim_payi), sum(l.kurum_payi),
           string_agg(distinct l.islem_no, ', '), 0::numeric
    from (select m.urun_adi::text as ilac_adi, k.urun_gecerli_psf_fiyat as fiyat, r.recete_tarihi as recete_tarih,
                 k.genel_iskonto_sonrasi_toplam_brut_tutar as tutar, k.kurum_payi_oran >= 100 as muaf, k.kki_tutar as kurum_iskonto_tutari,
                 k.kurum_payi_tutar as kurum_payi, k.verilen_adet as adet,
                 k.genel_iskonto_sonrasi_toplam_brut_tutar - k.genel_iskonto_sonrasi_toplam_net_tutar as kdv,
                 k.receteli_satis_odeme_secimi as odeme_tipi, k.toplam_fark as fiyat_farki, k.kki_oran as gecerli_kki_oran,
                 k.hasta_payi_tutar as hasta_katilim_payi, r.islem_no::text as islem_no
          from ralsarel_tbl_satis_recete r
          join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.fatura_id
          left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
          where r.id = any(coalesce(_recete_id_list, '{}'))) l
    group by l.ilac_adi, l.fiyat
    order by l.ilac_adi, l.fiyat;
$$;

-- DozajTakipSelectTransaction: the patients' drugs that run out in the period (verilebilecegi_tarih).
create or replace function fun_rpt_dozaj_takip(_baslangic timestamp, _bitis timestamp)
returns setof ralsarel_view_dozaj_takip
language sql stable
as $$
    select * from ralsarel_view_dozaj_takip d
    where (_baslangic is null or _baslangic < '1980-01-02' or d.verilebilecegi_tarih >= _baslangic::date)
      and (_bitis is null or _bitis < '1980-01-02' or d.verilebilecegi_tarih < _bitis::date + 1)
    order by d.verilebilecegi_tarih, d.hasta_id;
$$;

-- The registers the law asks for (ZorunluRecete): one row a drug given on a prescription, in the order of
-- the register (the prescription's register number, else its date), dated by the prescription
-- (_is_islem_tarihi: by the transaction).

-- YesilKirmiziReceteDefteriSelectTransaction: the red and green prescriptions' drugs (the prescription's
-- colour starting with _recete_turu; empty: both).
create or replace function fun_kirmizi_yesil_recete_select(_start_date timestamp, _end_date timestamp, _is_islem_tarihi boolean,
    _recete_turu text)
returns table (id integer, sira_no integer, recete_seri_no text, kontrol_no text, doktor_adi text, doktor_diploma_no text, hasta_adi text,
    tckn text, recete_tarih timestamp, protokol_no text, yazilan_ilac_adi text, yazilan_miktar integer, verilen_ilac_adi text,
    verilen_miktar integer, erapor_no text, erapor_tarih timestamp, uyari text, recete_turu text, recete_islem_tarih timestamp,
    recete_erecete_no text)
language sql stable
as $$
    select k.satis_fatura_kalem_id, coalesce(nullif(k.recete_defter_numarasi, 0),
                                             row_number() over (order by coalesce(k.recete_tarihi, k.tarih), k.recete_id))::integer,
           k.renkli_recete_seri_no, k.islem_no, k.doktor_adi, k.doktor_diploma_no, k.hasta_adi, k.tckn, k.recete_tarihi, k.protokol_no,
           k.yazilan_ilac_adi, k.yazilan_adet, k.urun_adi, k.verilen_adet, k.erapor_no, k.erapor_tarihi, k.uyarilar, k.recete_turu, k.tarih,
           k.erecete_no
    from ralsarel_view_rpt_recete_kalem k
    where (case when coalesce(_recete_turu, '') = '' then k.recete_turu ~* '^(k[ıiIİ]rm[ıiIİ]z[ıiIİ]|ye[şs][ıiIİ]l)'
                else upper(k.recete_turu) like upper(_recete_turu) || '%' end)
      and (_start_date is null or _start_date < '1980-01-02'
           or case when coalesce(_is_islem_tarihi, false) then k.tarih else coalesce(k.recete_tarihi, k.tarih) end >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02'
           or case when coalesce(_is_islem_tarihi, false) then k.tarih else coalesce(k.recete_tarihi, k.tarih) end < _end_date::date + 1)
    order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id;
$$;

-- AntiTnfSelectTransaction: the anti-TNF drugs (ATC L04AB) given on prescriptions, as the red/green register.
create or replace function fun_anti_tnf_recete_select(_start_date timestamp, _end_date timestamp, _is_islem_tarihi boolean)
returns table (id integer, sira_no integer, recete_seri_no text, kontrol_no text, doktor_adi text, doktor_diploma_no text, hasta_adi text,
    tckn text, recete_tarih timestamp, protokol_no text, yazilan_ilac_adi text, yazilan_miktar integer, verilen_ilac_adi text,
    verilen_miktar integer, erapor_no text, erapor_tarih timestamp, uyari text, recete_turu text, recete_islem_tarih timestamp,
    recete_erecete_no text)
language sql stable
as $$
    select k.satis_fatura_kalem_id, (row_number() over (order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id))::integer,
           k.renkli_recete_seri_no, k.islem_no, k.doktor_adi, k.doktor_diploma_no, k.hasta_adi, k.tckn, k.recete_tarihi, k.protokol_no,
           k.yazilan_ilac_adi, k.yazilan_adet, k.urun_adi, k.verilen_adet, k.erapor_no, k.erapor_tarihi, k.uyarilar, k.recete_turu, k.tarih,
           k.erecete_no
    from ralsarel_view_rpt_recete_kalem k
    where upper(coalesce(k.atc, '')) like 'L04AB%'
      and (_start_date is null or _start_date < '1980-01-02'
           or case when coalesce(_is_islem_tarihi, false) then k.tarih else coalesce(k.recete_tarihi, k.tarih) end >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02'
           or case when coalesce(_is_islem_tarihi, false) then k.tarih else coalesce(k.recete_tarihi, k.tarih) end < _end_date::date + 1)
    order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id;
$$;

-- KanUrunuReceteSelectTransaction: the purple and orange (blood product) prescriptions' drugs written in the
-- period (the colour starting with _recete_turu; empty: both), with the patient's institution, the
-- diagnosis or bleeding site entered for the prescription, the serials of the QR codes sold and the price;
-- id is the prescription's.
create or replace function fun_mor_turuncu_recete_select(_start_date timestamp, _end_date timestamp, _recete_turu text)
returns table (id integer, recete_seri_no text, hasta_adi text, hasta_kurum text, sicil_no text, tckn text, teshis_kanama_yeri text,
    recete_tarih timestamp, protokol_no text, doktor_adi text, diploma_tescil_no text, verilen_ilac_adi text, verilen_miktar integer,
    urun_seri_no text, fiyat numeric, recete_turu text, ilac_alim_tarihi timestamp)
language sql stable
as $$
    select k.recete_id, k.renkli_recete_seri_no, k.hasta_adi, k.hasta_kurum, k.sicil_no, k.tckn,
           (select t.teshis_kanama_yeri from ralsarel_tbl_kan_urunu_teshis_kanama_yeri t where t.recete_id = k.recete_id order by t.id desc limit 1),
           k.recete_tarihi, k.protokol_no, k.doktor_adi, k.doktor_diploma_tescil_no, k.urun_adi, k.verilen_adet,
           (select string_agg(q.seri_numarasi, ', ' order by q.qr_code_id) from ralsarel_tbl_qr_kod q where q.satis_fatura_kalem_id = k.satis_fatura_kalem_id),
           k.fiyat, k.recete_turu, k.ilac_alim_tarihi
    from ralsarel_view_rpt_recete_kalem k
    where (case when coalesce(_recete_turu, '') = '' then k.recete_turu ~* '^(mor|turuncu)' else upper(k.recete_turu) like upper(_recete_turu) || '%' end)
      and (_start_date is null or _start_date < '1980-01-02' or coalesce(k.recete_tarihi, k.tarih) >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or coalesce(k.recete_tarihi, k.tarih) < _end_date::date + 1)
    order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id;
$$;

-- KanUrunuTeshisKanamaYeriInsertTransaction: the diagnosis or bleeding site of a blood-product prescription,
-- written anew or over the one it had. Returns the row's id.
create or replace function fun_teshis_kanama_yeri_insert_update(_recete_id integer, _hasta_adi text, _tckn text, _teshis_kanama_yeri text,
    _recete_tarih timestamp, _protokol_no text, _recete_turu text)
returns integer
language plpgsql
as $$
declare
    _id integer;
begin
    update ralsarel_tbl_kan_urunu_teshis_kanama_yeri set hasta_adi = _hasta_adi, tckn = _tckn, teshis_kanama_yeri = _teshis_kanama_yeri,
        recete_tarih = _recete_tarih, protokol_no = _protokol_no, recete_turu = _recete_turu
    where id = (select t.id from ralsarel_tbl_kan_urunu_teshis_kanama_yeri t where t.recete_id = _recete_id order by t.id desc limit 1)
    returning id into _id;
    if _id is null then
        insert into ralsarel_tbl_kan_urunu_teshis_kanama_yeri (recete_id, hasta_adi, tckn, teshis_kanama_yeri, recete_tarih, protokol_no, recete_turu)
        values (coalesce(_recete_id, 0), _hasta_adi, _tckn, _teshis_kanama_yeri, _recete_tarih, _protokol_no, _recete_turu)
        returning id into _id;
    end if;
    return _id;
end;
$$;

-- YesilKirmiziReceteUpdateTransaction: the e-report number and date on the lines of a sale (a green or red
-- prescription). Returns how many lines took them.
create or replace function fun_yesil_kirmizi_recete_update(_erapor_no text, _erapor_tarihi timestamp, _satis_fatura_id integer)
returns integer
language sql
as $$
    with guncellenen as (
        update ralsarel_tbl_satis_fatura_kalem set erapor_no = _erapor_no,
            erapor_tarihi = case when _erapor_tarihi >= '1980-01-02' then _erapor_tarihi end
        where satis_fatura_id = _satis_fatura_id
        returning 1
    )
    select count(*)::integer from guncellenen;
$$;

-- KontroleTabiIlaclarSelectTransaction: the controlled drugs given on the prescriptions written in the period.
create or replace function fun_kontrole_tabi_ilaclar_select(_start_date timestamp, _end_date timestamp)
returns table (id integer, yil integer, sira_no text, doktor_adi text, doktor_sicil_no text, tarih timestamp, recete_tarih timestamp,
    protokol_no text, ilac_adi text, miktar integer, tutar numeric, hasta_adi text, tckn text, recete_turu text, recete_no text,
    erecete_no text)
language sql stable
as $$
    select k.satis_fatura_kalem_id, extract(year from coalesce(k.recete_tarihi, k.tarih))::integer,
           coalesce(nullif(k.recete_defter_numarasi, 0),
                    row_number() over (partition by extract(year from coalesce(k.recete_tarihi, k.tarih))
                                       order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id))::text,
           k.doktor_adi, k.doktor_diploma_tescil_no, k.tarih, k.recete_tarihi, k.protokol_no, k.urun_adi, k.verilen_adet, k.tutar, k.hasta_adi,
           k.tckn, k.recete_turu, k.islem_no, k.erecete_no
    from ralsarel_view_rpt_recete_kalem k
    where k.kontrole_tabi
      and (_start_date is null or _start_date < '1980-01-02' or coalesce(k.recete_tarihi, k.tarih) >= _start_date::date)
      and (_end_date is null or _end_date < '1980-01-02' or coalesce(k.recete_tarihi, k.tarih) < _end_date::date + 1)
    order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id;
$$;

-- ReceteTakipDefteriSelectTransaction: the prescription register: the drugs of the prescriptions written in the
-- period, or of one prescription (_recete_id, 0: every one).
create or replace function fun_recete_kayit_defter_select(_start_date timestamp, _end_date timestamp, _recete_id integer)
returns table (id integer, recete_id integer, yil integer, sira_no text, doktor_adi text, doktor_sicil_no text, tarih timestamp, ilac_adi text,
    miktar integer, tutar numeric, hasta_adi text, tckn text, recete_turu text)
language sql stable
as $$
    select k.satis_fatura_kalem_id, k.recete_id, extract(year from coalesce(k.recete_tarihi, k.tarih))::integer,
           coalesce(nullif(k.recete_defter_numarasi, 0),
                    dense_rank() over (partition by extract(year from coalesce(k.recete_tarihi, k.tarih))
                                       order by coalesce(k.recete_tarihi, k.tarih), k.recete_id))::text,
           k.doktor_adi, k.doktor_diploma_tescil_no, coalesce(k.recete_tarihi, k.tarih), k.urun_adi, k.verilen_adet, k.tutar, k.hasta_adi,
           k.tckn, k.recete_turu
    from ralsarel_view_rpt_recete_kalem k
    where (coalesce(_recete_id, 0) = 0 or k.recete_id = _recete_id)
      and (coalesce(_recete_id, 0) <> 0 or _start_date is null or _start_date < '1980-01-02' or coalesce(k.recete_tarihi, k.tarih) >= _start_date::date)
      and (coalesce(_recete_id, 0) <> 0 or _end_date is null or _end_date < '1980-01-02' or coalesce(k.recete_tarihi, k.tarih) < _end_date::date + 1)
    order by coalesce(k.recete_tarihi, k.tarih), k.recete_id, k.satis_fatura_kalem_id;
$$;
