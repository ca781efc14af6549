-- The functions of the ITS (drug tracking) and RXWS (drug information) transactions of part 003
-- (RALSAREL.Business.Transactions/src/ITS, src/RXWS). bildirim_tipi is ItsIslemTipleri:
-- 1 sale, 2 sale cancel, 3 purchase, 4 purchase return, 5 transfer, 6 transfer cancel,
-- 7 deactivation, 8 verification, 9 deactivation cancel.

-- ITS: purchase and purchase return notices -----------------------------------------------------

-- The purchase invoices whose ITS purchase notice was made (or not), one flag per invoice.
create or replace function fun_fatura_alim_bildirim_durum_ayarla(_fatura_id_list integer[], _alim_bildirim_durum boolean[])
returns void
language sql
as $$
update ralsarel_tbl_fatura f set alim_bildirimi_yapilmis = coalesce(l.durum, false)
from unnest(_fatura_id_list, _alim_bildirim_durum) l(fatura_id, durum)
where f.fatura_id = l.fatura_id;
$$;

-- The QR codes (GTIN, batch, serial at the same place in the lists) notified to ITS as bought.
create or replace function fun_its_alim_karekod_guncelle(_global_ticaret_no_list text[], _parti_no_list text[], _seri_no_list text[])
returns void
language sql
as $$
update ralsarel_tbl_qr_kod q set alis_bildirimi = true
from unnest(_global_ticaret_no_list, _parti_no_list, _seri_no_list) l(gtin, parti, seri)
where q.global_ticaret_numarasi = l.gtin and upper(q.parti_numarasi) = upper(l.parti) and upper(q.seri_numarasi) = upper(l.seri);
$$;

-- The QR codes notified to ITS as returned to their seller.
create or replace function fun_its_alim_iade_karekod_guncelle(_global_ticaret_no_list text[], _parti_no_list text[], _seri_no_list text[])
returns void
language sql
as $$
update ralsarel_tbl_qr_kod q set alim_iade_bildirimi = true
from unnest(_global_ticaret_no_list, _parti_no_list, _seri_no_list) l(gtin, parti, seri)
where q.global_ticaret_numarasi = l.gtin and upper(q.parti_numarasi) = upper(l.parti) and upper(q.seri_numarasi) = upper(l.seri);
$$;

-- ITS: QR code states ---------------------------------------------------------------------------

-- The ITS answer code of each QR code (GTIN and serial) of a product verification.
create or replace function fun_qr_kod_durum_guncelle(_global_ticaret_no_list text[], _seri_no_list text[], _durum_list integer[])
returns void
language sql
as $$
update ralsarel_tbl_qr_kod q set karekod_durum = l.durum
from unnest(_global_ticaret_no_list, _seri_no_list, _durum_list) l(gtin, seri, durum)
where q.global_ticaret_numarasi = l.gtin and upper(q.seri_numarasi) = upper(l.seri);
$$;

-- The state of each QR code by its id; answers the ids it changed.
create or replace function fun_qr_kod_update_status(_qr_kod_id_list integer[], _qr_kod_status_list integer[])
returns setof integer
language sql
as $$
update ralsarel_tbl_qr_kod q set karekod_durum = l.durum
from unnest(_qr_kod_id_list, _qr_kod_status_list) l(id, durum)
where q.qr_code_id = l.id
returning q.qr_code_id;
$$;

-- ITS: the notification log ----------------------------------------------------------------------

-- One notification row per product (the lists are index-aligned with the serials); the QR code
-- and product are found by GTIN and serial. Answers the new ids.
create or replace function fun_its_bildirim_list_insert(_global_ticaret_numarasi_list text[], _seri_numarasi_list text[], _durum_list text[],
    _succeed_list boolean[], _bildirim_tipi integer, _bildirim_tarih timestamp, _bildirim_tr_no text, _islem_gln_list text[],
    _recete_no_list text[], _satis_id_list integer[], _eczane_kodu text, _parti_numarasi_list text[], _manuel_bildirim_list boolean[],
    _hasta_tckn text)
returns setof integer
language sql
as $$
insert into ralsarel_tbl_its_bildirim (qr_code_id, bildirim_tarih, bildirim_tr_no, status_code, succeed, bildirim_tipi, islem_gln,
    recete_no, satis_id, eczane_kodu, seri_numarasi, global_ticaret_numarasi, parti_numarasi, urun_id, manuel_bildirim, hasta_tckn)
select coalesce(q.qr_code_id, 0), coalesce(_bildirim_tarih, now()), _bildirim_tr_no, _durum_list[l.i], coalesce(_succeed_list[l.i], false),
       coalesce(_bildirim_tipi, 0), _islem_gln_list[l.i], _recete_no_list[l.i], coalesce(_satis_id_list[l.i], 0), _eczane_kodu, l.seri,
       _global_ticaret_numarasi_list[l.i], _parti_numarasi_list[l.i],
       coalesce(q.urun_id, (select m.urun_id from ralsarel_tbl_mustahzar_temel m where m.urun_barkod = right(_global_ticaret_numarasi_list[l.i], 13) limit 1), 0),
       coalesce(_manuel_bildirim_list[l.i], false), _hasta_tckn
from unnest(_seri_numarasi_list) with ordinality l(seri, i)
left join lateral (select k.qr_code_id, k.urun_id from ralsarel_tbl_qr_kod k
                   where k.global_ticaret_numarasi = _global_ticaret_numarasi_list[l.i] and upper(k.seri_numarasi) = upper(l.seri)
                   order by k.qr_code_id desc limit 1) q on true
order by l.i
returning id;
$$;

-- Notifications between two dates (either may be null), of a type (0: all), a product (0: all)
-- and a serial (empty: all), newest first.
create or replace function fun_its_bildirim_select_filtered(_start_date timestamp, _end_date timestamp, _bildirim_tipi integer, _urun_id integer, _seri_numarasi text)
returns setof ralsarel_tbl_its_bildirim
language sql stable
as $$
select * from ralsarel_tbl_its_bildirim
where (_start_date is null or bildirim_tarih >= _start_date) and (_end_date is null or bildirim_tarih <= _end_date)
  and (coalesce(_bildirim_tipi, 0) = 0 or bildirim_tipi = _bildirim_tipi)
  and (coalesce(_urun_id, 0) = 0 or urun_id = _urun_id)
  and (coalesce(_seri_numarasi, '') = '' or upper(seri_numarasi) = upper(_seri_numarasi))
order by bildirim_tarih desc, id desc;
$$;

-- The sale notification of a sale: its latest successful one.
create or replace function fun_its_bildirim_no_select_by_satis_fatura_id(_satis_fatura_id integer)
returns setof ralsarel_tbl_its_bildirim
language sql stable
as $$
select * from ralsarel_tbl_its_bildirim where satis_id = _satis_fatura_id and bildirim_tipi = 1 and succeed order by id desc limit 1;
$$;

-- A sale as it stands now (yeni_: the institution's GLN, or 0000000000000 for a sale over the
-- counter, its code, the prescription number and the patient's TCKN) next to what its latest
-- successful sale notification told ITS (eski_).
create or replace function fun_its_bildirim_getir(_satis_id integer)
returns table (yeni_gln text, yeni_kurum_kodu text, yeni_recete_no text, yeni_hasta_tckn text,
               eski_gln text, eski_kurum_kodu text, eski_recete_no text, eski_hasta_tckn text)
language sql stable
as $$
select coalesce(nullif(k.glnno, ''), '0000000000000'), k.kurumkodu::text, r.erecete_no::text, h.tckn::text,
       b.islem_gln, (select e.kurumkodu::text from ralsarel_tbl_cari_kurum e where e.glnno = b.islem_gln order by e.id limit 1), b.recete_no, b.hasta_tckn
from ralsarel_tbl_satis_fatura s
left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
left join ralsarel_tbl_cari_hasta h on h.id = coalesce(nullif(r.hasta_id, 0), s.hasta_id)
left join lateral (select * from ralsarel_tbl_its_bildirim n where n.satis_id = s.id and n.bildirim_tipi = 1 and n.succeed
                   order by n.id desc limit 1) b on true
where s.id = _satis_id
order by r.id desc nulls last
limit 1;
$$;

-- The failed notifications that are not set aside.
create or replace function fun_its_bildirim_hatali_select_all()
returns setof ralsarel_view_its_bildirim_hatali
language sql stable
as $$
select * from ralsarel_view_its_bildirim_hatali where not ignore order by bildirim_tarih desc, id desc;
$$;

-- The failed notifications of a type (0: all) between two dates (either may be null).
create or replace function fun_its_bildirim_hatali_filter(_bildirim_tipi integer, _start_date timestamp, _end_date timestamp)
returns setof ralsarel_view_its_bildirim_hatali
language sql stable
as $$
select * from ralsarel_view_its_bildirim_hatali
where not ignore and (coalesce(_bildirim_tipi, 0) = 0 or bildirim_tipi = _bildirim_tipi)
  and (_start_date is null or bildirim_tarih >= _start_date) and (_end_date is null or bildirim_tarih <= _end_date)
order by bildirim_tarih desc, id desc;
$$;

-- The failed notifications to send again: not set aside, and no later notification of the same
-- type and QR code succeeded.
create or replace function fun_its_bildirim_hatali_tekrar_bildir_list()
returns setof ralsarel_view_its_bildirim_hatali
language sql stable
as $$
select * from ralsarel_view_its_bildirim_hatali h
where not h.ignore
  and not exists (select 1 from ralsarel_tbl_its_bildirim n
                  where n.succeed and n.id > h.id and n.bildirim_tipi = h.bildirim_tipi
                    and n.global_ticaret_numarasi = h.global_ticaret_numarasi and upper(n.seri_numarasi) = upper(h.seri_numarasi))
order by h.bildirim_tarih, h.id;
$$;

-- The failed notifications of the QR codes (GTIN and serial) are set aside; answers their ids.
create or replace function fun_its_bildirim_pasiflestir(_global_ticaret_numarasi_list text[], _seri_numarasi_list text[])
returns setof integer
language sql
as $$
update ralsarel_tbl_its_bildirim b set ignore = true
from unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) l(gtin, seri)
where not b.succeed and not b.ignore and b.global_ticaret_numarasi = l.gtin and upper(b.seri_numarasi) = upper(l.seri)
returning b.id;
$$;

-- ITS: errors and stock amnesty log ---------------------------------------------------------------

-- An ITS error of a QR code: the row of the same QR code and operation is brought up to date,
-- else a new one is made. Answers its id.
create or replace function fun_qr_kod_its_hata_insert_update(_id integer, _islem_tipi integer, _islem_tarihi timestamp, _hata_kodu text,
    _hata_tipi integer, _qr_kod_id integer, _notification_id text)
returns integer
language plpgsql
as $$
declare
    _kayit integer;
begin
    select id into _kayit from ralsarel_tbl_qr_kod_its_hata
    where (coalesce(_id, 0) > 0 and id = _id) or (coalesce(_id, 0) = 0 and qr_kod_id = _qr_kod_id and islem_tipi = _islem_tipi)
    order by id desc limit 1;
    if _kayit is null then
        insert into ralsarel_tbl_qr_kod_its_hata (islem_tipi, islem_tarihi, hata_kodu, hata_tipi, qr_kod_id, notification_id)
        values (coalesce(_islem_tipi, 0), coalesce(_islem_tarihi, now()), _hata_kodu, coalesce(_hata_tipi, 0), coalesce(_qr_kod_id, 0), _notification_id)
        returning id into _kayit;
    else
        update ralsarel_tbl_qr_kod_its_hata set islem_tarihi = coalesce(_islem_tarihi, now()), hata_kodu = _hata_kodu,
            hata_tipi = coalesce(_hata_tipi, 0), notification_id = _notification_id
        where id = _kayit;
    end if;
    return _kayit;
end;
$$;

-- An ITS error row by its id; answers the id.
create or replace function fun_qr_kod_its_hata_update(_id integer, _islem_tipi integer, _islem_tarihi timestamp, _hata_kodu text,
    _hata_tipi integer, _qr_kod_id integer, _notification_id text)
returns setof integer
language sql
as $$
update ralsarel_tbl_qr_kod_its_hata set islem_tipi = coalesce(_islem_tipi, 0), islem_tarihi = _islem_tarihi, hata_kodu = _hata_kodu,
    hata_tipi = coalesce(_hata_tipi, 0), qr_kod_id = coalesce(_qr_kod_id, 0), notification_id = _notification_id
where id = _id
returning id;
$$;

create or replace function fun_qr_kod_its_hata_selectall()
returns setof ralsarel_tbl_qr_kod_its_hata
language sql stable
as $$
select * from ralsarel_tbl_qr_kod_its_hata order by islem_tarihi desc, id desc;
$$;

-- The ITS errors between two dates (either may be null).
create or replace function fun_qr_kod_its_hata_filtered(_start_date timestamp, _end_date timestamp)
returns setof ralsarel_tbl_qr_kod_its_hata
language sql stable
as $$
select * from ralsarel_tbl_qr_kod_its_hata
where (_start_date is null or islem_tarihi >= _start_date) and (_end_date is null or islem_tarihi <= _end_date)
order by islem_tarihi desc, id desc;
$$;

-- A QR code notified under the stock amnesty; answers the new id.
create or replace function fun_stok_affi_log_insert(_id integer, _islem_tarihi timestamp, _global_ticaret_numarasi text, _miad timestamp,
    _parti_numarasi text, _seri_numarasi text, _bildirim_tipi integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_stok_affi_log (islem_tarihi, global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, bildirim_tipi)
values (coalesce(_islem_tarihi, now()), _global_ticaret_numarasi, _miad, _parti_numarasi, _seri_numarasi, coalesce(_bildirim_tipi, 0))
returning id;
$$;

-- The stock amnesty log between two dates (either may be null) with the product (found by its
-- barcode, the GTIN without its leading digit), the operation's name and the warehouse price.
create or replace function fun_stok_affi_log_select_filtered(_start_date timestamp, _end_date timestamp)
returns table (id integer, islem_tarihi timestamp, global_ticaret_numarasi text, miad timestamp, parti_numarasi text, seri_numarasi text,
               bildirim_tipi integer, "UrunId" integer, "UrunAdi" text, "IslemTipi" text, "DepocuFiyat" numeric)
language sql stable
as $$
select l.id, l.islem_tarihi, l.global_ticaret_numarasi, l.miad, l.parti_numarasi, l.seri_numarasi, l.bildirim_tipi,
       coalesce(m.urun_id, 0), m.urun_adi::text,
       case l.bildirim_tipi when 1 then 'Satış' when 2 then 'Satış İptal' when 3 then 'Mal Alım' when 4 then 'Mal İade'
           when 5 then 'Mal Devir' when 6 then 'Mal Devir İptal' when 7 then 'Deaktivasyon' when 8 then 'Doğrulama'
           when 9 then 'Deaktivasyon İptal' else '' end,
       coalesce(m.depocu_fiyat, 0)
from ralsarel_tbl_stok_affi_log l
left join lateral (select t.urun_id, t.urun_adi, t.depocu_fiyat from ralsarel_tbl_mustahzar_temel t
                   where t.urun_barkod = right(l.global_ticaret_numarasi, 13) order by t.urun_id limit 1) m on true
where (_start_date is null or l.islem_tarihi >= _start_date) and (_end_date is null or l.islem_tarihi <= _end_date)
order by l.islem_tarihi desc, l.id desc;
$$;

-- RXWS: products, groups and prices ---------------------------------------------------------------

-- The equivalence group rows of a product, newest first.
create or replace function fun_mustahzar_esgrup_select_byid(_urun_id integer)
returns setof ralsarel_tbl_mustahzar_esgrup
language sql stable
as $$
select * from ralsarel_tbl_mustahzar_esgrup where urun_id = _urun_id order by tarih desc nulls last, id desc;
$$;

-- The ATC group of an ATC code: its code as the level, and its name.
create or replace function fun_mustahzar_atc_grup_select(_atc text)
returns table (duzey text, ad text)
language sql stable
as $$
select kod, ad from ralsarel_tbl_urun_grup_atc where kod = _atc order by id limit 1;
$$;

-- The FMG groups of a measure: its group and the groups above it, the top one first.
create or replace function fun_mustahzar_fmg_grup_select(_olcu integer)
returns table (duzey text, ad text)
language sql stable
as $$
with recursive ust(kod, duzey, ad, parent_id, derinlik) as (
    select kod, duzey, ad, parent_id, 0 from ralsarel_tbl_urun_grup_fmg where kod = _olcu
    union all
    select g.kod, g.duzey, g.ad, g.parent_id, u.derinlik + 1
    from ralsarel_tbl_urun_grup_fmg g join ust u on g.kod = u.parent_id
    where u.parent_id <> 0 and u.derinlik < 20
)
select duzey, ad from ust order by derinlik desc;
$$;

-- The products of a reimbursement (SGK) active-ingredient code.
create or replace function fun_sgketkinkod_mustahzar_select(_sgketkinkod text)
returns table (urun_id integer)
language sql stable
as $$
select urun_id from ralsarel_tbl_mustahzar_temel where sgketkinkod = _sgketkinkod order by urun_id;
$$;

-- The antibiotics: products whose ATC code is in J01 (antibacterials for systemic use).
create or replace function fun_mustahzar_antibiyotik_select_id_list()
returns table (urun_id integer)
language sql stable
as $$
select urun_id from ralsarel_tbl_mustahzar_temel where atc like 'J01%' order by urun_id;
$$;

-- The products with SUT special cases become the listed ones; answers them.
create or replace function fun_sut_ozel_durum_urunler_hazirla(_urun_id_list integer[])
returns setof integer
language plpgsql
as $$
begin
    delete from ralsarel_tbl_sut_ozel_durum_urun where urun_id <> all(coalesce(_urun_id_list, array[]::integer[]));
    return query
    insert into ralsarel_tbl_sut_ozel_durum_urun (urun_id)
    select distinct u from unnest(_urun_id_list) u where u is not null
    on conflict (urun_id) do update set urun_id = excluded.urun_id
    returning urun_id;
end;
$$;

create or replace function fun_gelecek_fiyatlar_select()
returns setof ralsarel_view_gelecek_fiyatlar
language sql stable
as $$
select * from ralsarel_view_gelecek_fiyatlar order by yeni_tarih, urun_adi;
$$;

create or replace function fun_gelecek_fiyat_emanet_selectall()
returns setof ralsarel_view_gelecek_fiyat_emanet
language sql stable
as $$
select * from ralsarel_view_gelecek_fiyat_emanet order by yeni_tarih, urun_adi, emanet_id;
$$;
