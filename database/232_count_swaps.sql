-- Stock count, swaps between pharmacies, UTS, cash registers and sales targets of part 003:
-- the functions that the transactions of Sayim, Takas, UTS, Yazarkasa and Prim call, directly or
-- through the count, bill, sale and swap SQL of part 001's SayimCodeBuilders and CommandBuilderHelper.
-- Tables are in 000_tables.sql, views and added columns in 015_views_32_count_swaps.sql.
--
-- Counts: an open count (ralsarel_tbl_sayim_ana_sayim) has sub-counts, each with product rows
-- (sayim_urun_bilgi: the counted amount in stok_adet) and counted QR codes (sayim_karekod_bilgi).
-- Closing a count sets each counted product's stock to its counted amount (the number of its codes
-- when codes were counted), puts the counted codes in stock and the product's other codes out
-- (QRKodBulunduguYer 11 SayimdaGirisYapilmis, 10 SayimdaCikisYapilmis); a full count sets every other
-- product to zero, a shelf count clears the shelf place of the products it did not find on the
-- counted shelves; the count then moves to the history tables (ralsarel_tbl_gecmis_sayim_*).
-- A stock change writes a count movement (10 down, 11 up) to ralsarel_rpt_envanter_takip when the
-- product has an inventory trail, so that rebuilding the trail keeps the counted amount.

-- ---------------------------------------------------------------------------------------------
-- Counts, sub-counts, counted products and codes
-- ---------------------------------------------------------------------------------------------

-- SayimInsertTransaction: every column of the row; a count without a date starts now. Returns the id.
create or replace function fun_sayim_ana_sayim_insert(_id integer, _sayim_tarih timestamp, _sayim_kullanici integer,
    _sayim_isim text, _sayim_tipi integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_sayim_ana_sayim (sayim_tarih, sayim_kullanici, sayim_isim, sayim_tipi)
    values (case when _sayim_tarih is null or _sayim_tarih < timestamp '1900-01-01' then localtimestamp else _sayim_tarih end,
            coalesce(_sayim_kullanici, 0), _sayim_isim, coalesce(_sayim_tipi, 0))
    returning id;
$$;

create or replace function fun_sayim_ana_sayim_update(_id integer, _sayim_tarih timestamp, _sayim_kullanici integer,
    _sayim_isim text, _sayim_tipi integer)
returns void
language sql
as $$
    update ralsarel_tbl_sayim_ana_sayim set
        sayim_tarih = case when _sayim_tarih is null or _sayim_tarih < timestamp '1900-01-01' then sayim_tarih else _sayim_tarih end,
        sayim_kullanici = coalesce(_sayim_kullanici, 0), sayim_isim = _sayim_isim, sayim_tipi = coalesce(_sayim_tipi, 0)
    where id = _id;
$$;

create or replace function fun_sayim_ana_sayim_select_all()
returns setof ralsarel_tbl_sayim_ana_sayim
language sql stable
as $$
    select * from ralsarel_tbl_sayim_ana_sayim order by sayim_tarih desc, id desc;
$$;

create or replace function fun_sayim_ana_sayim_select_by_id(_sayim_id integer)
returns setof ralsarel_tbl_sayim_ana_sayim
language sql stable
as $$
    select * from ralsarel_tbl_sayim_ana_sayim where id = _sayim_id;
$$;

-- SayimDeleteTransaction: the count goes with its sub-counts, their products and codes.
create or replace function fun_sayim_ana_sayim_delete(_sayim_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_sayim_karekod_bilgi where sayim_bilgi_id in (
        select u.id from ralsarel_tbl_sayim_urun_bilgi u join ralsarel_tbl_sayim_alt_sayim a on a.id = u.alt_sayim_id
        where a.sayim_id = _sayim_id);
    delete from ralsarel_tbl_sayim_urun_bilgi where alt_sayim_id in (select id from ralsarel_tbl_sayim_alt_sayim where sayim_id = _sayim_id);
    delete from ralsarel_tbl_sayim_alt_sayim where sayim_id = _sayim_id;
    delete from ralsarel_tbl_sayim_ana_sayim where id = _sayim_id;
$$;

-- AltSayimInsertTransaction: a sub-count of an open count (refused when the count does not exist);
-- without a date it is saved now. Returns the id.
create or replace function fun_sayim_alt_sayim_insert(_id integer, _sayim_id integer, _alt_sayim_isim text, _depo_sayimi boolean,
    _son_kayit_tarihi timestamp, _kullanici_id integer, _kullanici_adi text)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    if not exists (select 1 from ralsarel_tbl_sayim_ana_sayim where id = _sayim_id) then
        raise exception 'Sayım bulunamadı: %', _sayim_id;
    end if;
    insert into ralsarel_tbl_sayim_alt_sayim (sayim_id, alt_sayim_isim, depo_sayimi, son_kayit_tarihi, kullanici_id, kullanici_adi)
    values (_sayim_id, _alt_sayim_isim, coalesce(_depo_sayimi, false),
            case when _son_kayit_tarihi is null or _son_kayit_tarihi < timestamp '1900-01-01' then localtimestamp else _son_kayit_tarihi end,
            coalesce(_kullanici_id, 0), _kullanici_adi)
    returning id into _yeni_id;
    return _yeni_id;
end;
$$;

create or replace function fun_sayim_alt_sayim_update(_id integer, _sayim_id integer, _alt_sayim_isim text, _depo_sayimi boolean,
    _son_kayit_tarihi timestamp, _kullanici_id integer, _kullanici_adi text)
returns void
language sql
as $$
    update ralsarel_tbl_sayim_alt_sayim set sayim_id = coalesce(_sayim_id, sayim_id), alt_sayim_isim = _alt_sayim_isim,
        depo_sayimi = coalesce(_depo_sayimi, false),
        son_kayit_tarihi = case when _son_kayit_tarihi is null or _son_kayit_tarihi < timestamp '1900-01-01' then localtimestamp else _son_kayit_tarihi end,
        kullanici_id = coalesce(_kullanici_id, 0), kullanici_adi = _kullanici_adi
    where id = _id;
$$;

create or replace function fun_sayim_alt_sayim_select_all()
returns setof ralsarel_tbl_sayim_alt_sayim
language sql stable
as $$
    select * from ralsarel_tbl_sayim_alt_sayim order by sayim_id, id;
$$;

create or replace function fun_sayim_alt_sayim_select_by_id(_id integer)
returns setof ralsarel_tbl_sayim_alt_sayim
language sql stable
as $$
    select * from ralsarel_tbl_sayim_alt_sayim where id = _id;
$$;

create or replace function fun_sayim_alt_sayim_select_by_sayim_id(_sayim_id integer)
returns setof ralsarel_tbl_sayim_alt_sayim
language sql stable
as $$
    select * from ralsarel_tbl_sayim_alt_sayim where sayim_id = _sayim_id order by id;
$$;

-- AltSayimDeleteTransaction: the sub-count with its products and codes.
create or replace function fun_sayim_alt_sayim_delete(_alt_sayim_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_sayim_karekod_bilgi where sayim_bilgi_id in (select id from ralsarel_tbl_sayim_urun_bilgi where alt_sayim_id = _alt_sayim_id);
    delete from ralsarel_tbl_sayim_urun_bilgi where alt_sayim_id = _alt_sayim_id;
    delete from ralsarel_tbl_sayim_alt_sayim where id = _alt_sayim_id;
$$;

-- A counted product (SayimCodeBuilders: the sub-count comes from the block's alt_sayim_id). Returns the id.
create or replace function fun_sayim_sayim_urun_bilgi_insert(_id integer, _urun_id integer, _alt_sayim_id integer, _urun_barkod text,
    _stok_adet integer, _son_kullanici_id integer, _raf_yeri text, _karekodlu_sayim boolean)
returns integer
language sql
as $$
    insert into ralsarel_tbl_sayim_urun_bilgi (urun_id, alt_sayim_id, urun_barkod, stok_adet, son_kullanici_id, raf_yeri, karekodlu_sayim)
    values (_urun_id, _alt_sayim_id, _urun_barkod, coalesce(_stok_adet, 0), coalesce(_son_kullanici_id, 0), _raf_yeri,
            coalesce(_karekodlu_sayim, false))
    returning id;
$$;

create or replace function fun_sayim_sayim_urun_bilgi_update(_id integer, _urun_id integer, _alt_sayim_id integer, _urun_barkod text,
    _stok_adet integer, _son_kullanici_id integer, _raf_yeri text, _karekodlu_sayim boolean)
returns void
language sql
as $$
    update ralsarel_tbl_sayim_urun_bilgi set urun_id = _urun_id, alt_sayim_id = coalesce(_alt_sayim_id, alt_sayim_id),
        urun_barkod = _urun_barkod, stok_adet = coalesce(_stok_adet, 0), son_kullanici_id = coalesce(_son_kullanici_id, 0),
        raf_yeri = _raf_yeri, karekodlu_sayim = coalesce(_karekodlu_sayim, false)
    where id = _id;
$$;

-- SayimUrunBilgiDeleteTransaction: the counted product with its codes.
create or replace function fun_sayim_sayim_urun_bilgi_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_sayim_karekod_bilgi where sayim_bilgi_id = _id;
    delete from ralsarel_tbl_sayim_urun_bilgi where id = _id;
$$;

create or replace function fun_sayim_sayim_urun_bilgi_select_by_alt_sayim_id(_alt_sayim_id integer)
returns setof ralsarel_tbl_sayim_urun_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_sayim_urun_bilgi where alt_sayim_id = _alt_sayim_id order by id;
$$;

create or replace function fun_sayim_sayim_urun_bilgi_select_by_alt_sayim_idlist(_alt_sayim_id integer[])
returns setof ralsarel_tbl_sayim_urun_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_sayim_urun_bilgi where alt_sayim_id = any(_alt_sayim_id) order by id;
$$;

create or replace function fun_sayim_sayim_urun_bilgi_select_by_id_list(_id_list integer[])
returns setof ralsarel_tbl_sayim_urun_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_sayim_urun_bilgi where id = any(_id_list) order by id;
$$;

-- A counted QR code (SayimCodeBuilders, and the bill SQL for a code that comes in during an open
-- count); a code given without its QR record id takes the id of the record with its GTIN and
-- serial. Returns the id.
create or replace function fun_sayim_sayim_karekod_bilgi_insert(_id integer, _urun_id integer, _sayim_bilgi_id integer,
    _qr_kod_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text,
    _bulundugu_yer integer, _giris_kullanici integer, _durum integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_sayim_karekod_bilgi (urun_id, sayim_bilgi_id, qr_kod_id, global_ticaret_numarasi, miad, parti_numarasi,
        seri_numarasi, bulundugu_yer, giris_kullanici, durum, manuel_karekod)
    values (_urun_id, _sayim_bilgi_id,
            coalesce(nullif(_qr_kod_id, 0), (select q.qr_code_id from ralsarel_tbl_qr_kod q
                                            where q.global_ticaret_numarasi = _global_ticaret_numarasi and q.seri_numarasi = _seri_numarasi
                                            order by q.qr_code_id desc limit 1), 0),
            _global_ticaret_numarasi, _miad, _parti_numarasi, _seri_numarasi, coalesce(_bulundugu_yer, 0), coalesce(_giris_kullanici, 0),
            coalesce(_durum, 0), false)
    returning id;
$$;

-- The bill and sale SQL: a QR record that comes back to the shelf during an open count is counted
-- in the product's count row (once: not when its GTIN and serial are already counted), and the
-- row's amount follows its codes. Returns the id of the counted code.
create or replace function fun_sayim_sayim_karekod_bilgi_insert_qr_id(_urun_id integer, _sayim_bilgi_id integer, _qr_kod_id integer,
    _giris_kullanici integer, _durum integer)
returns integer
language plpgsql
as $$
declare
    _q ralsarel_tbl_qr_kod;
    _yeni_id integer;
begin
    select * into _q from ralsarel_tbl_qr_kod where qr_code_id = _qr_kod_id;
    if not found then
        return 0;
    end if;
    select id into _yeni_id from ralsarel_tbl_sayim_karekod_bilgi
    where global_ticaret_numarasi = _q.global_ticaret_numarasi and seri_numarasi = _q.seri_numarasi limit 1;
    if _yeni_id is null then
        insert into ralsarel_tbl_sayim_karekod_bilgi (urun_id, sayim_bilgi_id, qr_kod_id, global_ticaret_numarasi, miad, parti_numarasi,
            seri_numarasi, bulundugu_yer, giris_kullanici, durum, manuel_karekod)
        values (coalesce(_urun_id, _q.urun_id), _sayim_bilgi_id, _q.qr_code_id, _q.global_ticaret_numarasi, _q.miad, _q.parti_numarasi,
                _q.seri_numarasi, _q.bulundugu_yer, coalesce(_giris_kullanici, 0), coalesce(_durum, 0), _q.manuel_karekod)
        returning id into _yeni_id;
        update ralsarel_tbl_sayim_urun_bilgi set stok_adet = (select count(*) from ralsarel_tbl_sayim_karekod_bilgi b where b.sayim_bilgi_id = _sayim_bilgi_id)
        where id = _sayim_bilgi_id;
    end if;
    return _yeni_id;
end;
$$;

-- A counted code leaves the count (SayimKarekodBilgiDeleteTransaction, SayimCodeBuilders); its
-- product row's amount follows its codes.
create or replace function fun_sayim_sayim_karekod_bilgi_delete(_id integer)
returns void
language plpgsql
as $$
declare
    _sayim_bilgi_id integer;
begin
    delete from ralsarel_tbl_sayim_karekod_bilgi where id = _id returning sayim_bilgi_id into _sayim_bilgi_id;
    if _sayim_bilgi_id is not null then
        update ralsarel_tbl_sayim_urun_bilgi set stok_adet = (select count(*) from ralsarel_tbl_sayim_karekod_bilgi b where b.sayim_bilgi_id = _sayim_bilgi_id)
        where id = _sayim_bilgi_id and karekodlu_sayim;
    end if;
end;
$$;

create or replace function fun_sayim_sayim_karekod_bilgi_select_by_alt_sayim_id(_alt_sayim_id integer)
returns setof ralsarel_tbl_sayim_karekod_bilgi
language sql stable
as $$
    select k.* from ralsarel_tbl_sayim_karekod_bilgi k join ralsarel_tbl_sayim_urun_bilgi u on u.id = k.sayim_bilgi_id
    where u.alt_sayim_id = _alt_sayim_id order by k.id;
$$;

create or replace function fun_sayim_sayim_karekod_bilgi_select_by_sayim_bilgi_id_list(_sayim_bilgi_id_list integer[])
returns setof ralsarel_tbl_sayim_karekod_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_sayim_karekod_bilgi where sayim_bilgi_id = any(_sayim_bilgi_id_list) order by id;
$$;

create or replace function fun_sayim_sayim_view_karekod_bilgi_by_sayim_bilgi_id_list(_sayim_bilgi_id_list integer[])
returns setof ralsarel_view_sayim_karekod_bilgi
language sql stable
as $$
    select * from ralsarel_view_sayim_karekod_bilgi where sayim_bilgi_id = any(_sayim_bilgi_id_list) order by id;
$$;

-- SayimEslesmeyenlerInsertUpdateTransaction: keeps the id of a count item that matched no product.
create or replace function fun_sayim_eslesmeyenler_insert_update(_id integer)
returns void
language sql
as $$
    insert into ralsarel_tbl_sayim_eslesmeyenler (id) values (_id) on conflict (id) do nothing;
$$;

-- What the bill and sale SQL does with a movement of a date (and product) during counts:
-- stok_duzenleme_yap when no count (open or closed) of a later date holds the product (a full count
-- holds every product; without a product only a full count counts), since such a count already
-- fixed the stock; sayim_duzenleme_yap when an open
-- count started by the date, so a code that comes back to the shelf is counted too.
create or replace function fun_sayim_durum_getir(_tarih timestamp, _urun_id integer default null)
returns sayim_kontrol
language sql stable
as $$
    select row(
        not exists (select 1 from ralsarel_tbl_sayim_ana_sayim a where a.sayim_tarih > coalesce(_tarih, localtimestamp)
                    and (a.sayim_tipi = 2
                         or exists (select 1 from ralsarel_tbl_sayim_urun_bilgi u join ralsarel_tbl_sayim_alt_sayim s on s.id = u.alt_sayim_id
                                    where s.sayim_id = a.id and u.urun_id = _urun_id)))
        and not exists (select 1 from ralsarel_tbl_gecmis_sayim_ana_sayim a where a.sayim_tarih > coalesce(_tarih, localtimestamp)
                    and (a.sayim_tipi = 2
                         or exists (select 1 from ralsarel_tbl_gecmis_sayim_urun_bilgi u join ralsarel_tbl_gecmis_sayim_alt_sayim s on s.id = u.alt_sayim_id
                                    where s.sayim_id = a.id and u.urun_id = _urun_id))),
        exists (select 1 from ralsarel_tbl_sayim_ana_sayim a where a.sayim_tarih <= coalesce(_tarih, localtimestamp))
    )::sayim_kontrol;
$$;

-- ---------------------------------------------------------------------------------------------
-- What a count is compared with
-- ---------------------------------------------------------------------------------------------

-- StokTamKarekodTransaction: every QR code in stock.
create or replace function fun_qr_code_stok_select()
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where stokta_mi order by urun_id, qr_code_id;
$$;

-- SayimBilgiGetirTransaction: every QR record of the products (the caller keeps those in stock).
create or replace function fun_qr_code_selectbyurunid_list(_urun_id integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = any(_urun_id) order by urun_id, qr_code_id;
$$;

-- The QR codes given in swaps since the date (units of given swap invoices, and given per-unit swaps).
create or replace function fun_takas_qr_verilen_select_by_date(_baslangic_tarih timestamp)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where q.qr_code_id in (
        select t.qr_code_id from ralsarel_tbl_takas_qr_code t
        join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
        join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
        where f.takas_tipi = 2 and t.qr_code_id > 0 and f.islem_tarihi >= coalesce(_baslangic_tarih, timestamp '1900-01-01')
        union
        select t.qr_code_id from ralsarel_tbl_takas t
        where t.takas_tipi = 2 and t.qr_code_id > 0 and t.islem_tarihi >= coalesce(_baslangic_tarih, timestamp '1900-01-01'))
    order by q.qr_code_id;
$$;

-- SayimSayimdaOlmayanKarekodlariGetirTransaction: the codes in stock of the products of the open
-- counts that no count holds.
create or replace function fun_sayim_sayilmayan_karekodlari_getir()
returns setof ralsarel_view_karekod_bilgi
language sql stable
as $$
    select * from ralsarel_view_karekod_bilgi v
    where v.stokta_mi and v.durum = 0 and v.urun_id in (select urun_id from ralsarel_tbl_sayim_urun_bilgi)
    order by v.urun_id, v.qr_code_id;
$$;

-- SayimMiadiDolanKarekodlarTransaction: the counted codes whose expiry date has passed.
create or replace function fun_sayim_sayilmis_miadi_dolan_urunler()
returns setof ralsarel_view_sayim_karekod_bilgi
language sql stable
as $$
    select * from ralsarel_view_sayim_karekod_bilgi where miad < localtimestamp order by miad, id;
$$;

-- SayimStoktaOlmayanSayilmisKarekodlariGetirTransaction: the counted codes that are not in stock
-- (no QR record in stock with their GTIN and serial).
create or replace function fun_sayim_stokta_olmayip_sayilan_karekodlar()
returns setof ralsarel_view_sayim_karekod_bilgi
language sql stable
as $$
    select * from ralsarel_view_sayim_karekod_bilgi v
    where not exists (select 1 from ralsarel_tbl_qr_kod q where q.global_ticaret_numarasi = v.global_ticaret_numarasi
                      and q.seri_numarasi = v.seri_numarasi and q.stokta_mi)
    order by v.urun_id, v.id;
$$;

-- SayimSonlandirilmamisReceteSelectTransaction: the prescriptions not yet finalised.
create or replace function fun_satis_sonlandirilmamis_recete_select()
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where not sonlandirilmis order by islem_tarihi, id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Closing a count, and a single product's stock entry
-- ---------------------------------------------------------------------------------------------

-- SayimKapatTransaction, SayimCodeBuilders.StokSifirlamaSorguGetir: sets each product's stock to the
-- amount at the same position. The stock before is kept on the product's open count rows (for the
-- history), a product set to zero has no code in stock left, and a product with an inventory trail
-- gets a count movement for the difference.
create or replace function fun_sayim_stok_miktari_ayarla(_urun_id_list integer[], _urun_stok_miktari integer[])
returns void
language plpgsql
as $$
declare
    _i integer;
    _urun integer;
    _yeni integer;
    _m ralsarel_tbl_mustahzar_temel;
    _son ralsarel_rpt_envanter_takip;
    _fark integer;
begin
    for _i in 1 .. coalesce(array_length(_urun_id_list, 1), 0) loop
        _urun := _urun_id_list[_i];
        _yeni := coalesce(_urun_stok_miktari[_i], 0);
        select * into _m from ralsarel_tbl_mustahzar_temel where urun_id = _urun;
        continue when not found;
        update ralsarel_tbl_sayim_urun_bilgi set sistem_stok_adet = coalesce(sistem_stok_adet, _m.stok_miktari) where urun_id = _urun;
        select * into _son from ralsarel_rpt_envanter_takip where urun_id = _urun order by islem_tarihi desc, id desc limit 1;
        if found then
            _fark := _yeni - _son.islem_sonrasi_toplam_envanter_adet;
            if _fark <> 0 then
                insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet,
                    islem_sonrasi_toplam_envanter_adet, islem_sonrasi_toplam_envanter_tutar, islem_tarihi, emanet_adet, envanter_stok, fiili_stok)
                values (_urun, case when _fark > 0 then 11 else 10 end, abs(_fark), _m.karliliga_tabi_birim_maliyet,
                    round(abs(_fark) * _m.karliliga_tabi_birim_maliyet, 4), _yeni, round(_yeni * _m.karliliga_tabi_birim_maliyet, 4),
                    greatest(localtimestamp, _son.islem_tarihi), _son.emanet_adet, _yeni, _yeni - _son.emanet_adet);
            end if;
        end if;
        update ralsarel_tbl_mustahzar_temel set stok_miktari = _yeni where urun_id = _urun;
        if _yeni = 0 then
            update ralsarel_tbl_qr_kod set stokta_mi = false, bulundugu_yer = 10 where urun_id = _urun and stokta_mi;
        end if;
    end loop;
end;
$$;

-- SayimKapatTransaction: the counted codes (parallel lists, expiry dates as dd/MM/yyyy) are in
-- stock: a known code comes back (SayimdaGirisYapilmis when it was out), an unknown one is recorded;
-- each counted product's other codes in stock leave it (SayimdaCikisYapilmis).
create or replace function fun_sayim_qr_kod_sayim_girisi_yap(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _seri_numarasi_list text[], _urun_id_list integer[], _sayim_tipi integer)
returns void
language plpgsql
as $$
declare
    _i integer;
    _qr_id integer;
    _sayilan integer[] := '{}';
begin
    for _i in 1 .. coalesce(array_length(_seri_numarasi_list, 1), 0) loop
        select qr_code_id into _qr_id from ralsarel_tbl_qr_kod
        where global_ticaret_numarasi = _global_ticaret_numarasi_list[_i] and upper(seri_numarasi) = upper(_seri_numarasi_list[_i])
        order by stokta_mi desc, qr_code_id desc limit 1;
        if _qr_id is null then
            insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, urun_id, stokta_mi, bulundugu_yer, aktif)
            values (_global_ticaret_numarasi_list[_i], to_timestamp(_miad_list[_i], 'DD/MM/YYYY')::timestamp, _parti_numarasi_list[_i],
                    _seri_numarasi_list[_i], _urun_id_list[_i], true, 11, true)
            returning qr_code_id into _qr_id;
        else
            update ralsarel_tbl_qr_kod set bulundugu_yer = case when stokta_mi then bulundugu_yer else 11 end, stokta_mi = true, aktif = true
            where qr_code_id = _qr_id;
        end if;
        _sayilan := _sayilan || _qr_id;
    end loop;
    update ralsarel_tbl_qr_kod set stokta_mi = false, bulundugu_yer = 10
    where stokta_mi and urun_id = any(_urun_id_list) and not (qr_code_id = any(_sayilan));
end;
$$;

-- SayimKapatTransaction, shelf count: a product whose card places it on a counted shelf but that the
-- count did not find there has its shelf place cleared (the counted ones got theirs just before).
create or replace function fun_sayim_raf_sayim_duzenle(_raf_yeri text[], _urun_id_list integer[])
returns void
language sql
as $$
    update ralsarel_tbl_mustahzar_temel set raf_yeri = null
    where raf_yeri = any(_raf_yeri) and not (urun_id = any(coalesce(_urun_id_list, '{}')));
$$;

-- SayimKapatTransaction, full count: the products with stock (or codes in stock) that the count
-- does not hold.
create or replace function fun_mustahzar_haric_id_list(sayim_id_list integer[])
returns table (urun_id integer)
language sql stable
as $$
    select m.urun_id from ralsarel_tbl_mustahzar_temel m
    where not (m.urun_id = any(coalesce(sayim_id_list, '{}')))
      and (m.stok_miktari <> 0 or exists (select 1 from ralsarel_tbl_qr_kod q where q.urun_id = m.urun_id and q.stokta_mi))
    order by m.urun_id;
$$;

-- SayimKapatTransaction, shelf count: the product's stock after its inventory is rebuilt.
create or replace function fun_envanter_olustur_dondur(_urun_id integer)
returns table (envanter integer)
language plpgsql
as $$
begin
    perform rpt_fun_envanter_tekrar_olustur(array[_urun_id], array[date '1980-01-01']);
    return query select m.stok_miktari from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id;
end;
$$;

-- SayimKapatTransaction, last step: the count moves to the history tables with the type it was
-- closed as and each product's stock before the count.
create or replace function fun_sayim_sayim_kapat(_sayim_id integer, _sayim_tipi integer)
returns void
language plpgsql
as $$
begin
    if not exists (select 1 from ralsarel_tbl_sayim_ana_sayim where id = _sayim_id) then
        raise exception 'Sayım bulunamadı: %', _sayim_id;
    end if;
    insert into ralsarel_tbl_gecmis_sayim_ana_sayim (id, sayim_tarih, sayim_kullanici, sayim_isim, sayim_tipi)
    select id, sayim_tarih, sayim_kullanici, sayim_isim, coalesce(_sayim_tipi, sayim_tipi) from ralsarel_tbl_sayim_ana_sayim where id = _sayim_id;
    insert into ralsarel_tbl_gecmis_sayim_alt_sayim (id, sayim_id, alt_sayim_isim, depo_sayimi, son_kayit_tarihi, kullanici_id, kullanici_adi)
    select id, sayim_id, alt_sayim_isim, depo_sayimi, son_kayit_tarihi, kullanici_id, kullanici_adi
    from ralsarel_tbl_sayim_alt_sayim where sayim_id = _sayim_id;
    insert into ralsarel_tbl_gecmis_sayim_urun_bilgi (id, urun_id, alt_sayim_id, urun_barkod, stok_adet, son_kullanici_id, raf_yeri,
        karekodlu_sayim, sistem_stok_adet)
    select u.id, u.urun_id, u.alt_sayim_id, u.urun_barkod, u.stok_adet, u.son_kullanici_id, u.raf_yeri, u.karekodlu_sayim,
           coalesce(u.sistem_stok_adet, m.stok_miktari, 0)
    from ralsarel_tbl_sayim_urun_bilgi u
    join ralsarel_tbl_sayim_alt_sayim a on a.id = u.alt_sayim_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = u.urun_id
    where a.sayim_id = _sayim_id;
    insert into ralsarel_tbl_gecmis_sayim_karekod_bilgi (id, urun_id, sayim_bilgi_id, qr_kod_id, global_ticaret_numarasi, miad,
        parti_numarasi, seri_numarasi, bulundugu_yer, giris_kullanici, durum, manuel_karekod)
    select k.id, k.urun_id, k.sayim_bilgi_id, k.qr_kod_id, k.global_ticaret_numarasi, k.miad, k.parti_numarasi, k.seri_numarasi,
           k.bulundugu_yer, k.giris_kullanici, k.durum, k.manuel_karekod
    from ralsarel_tbl_sayim_karekod_bilgi k
    join ralsarel_tbl_sayim_urun_bilgi u on u.id = k.sayim_bilgi_id
    join ralsarel_tbl_sayim_alt_sayim a on a.id = u.alt_sayim_id
    where a.sayim_id = _sayim_id;
    perform fun_sayim_ana_sayim_delete(_sayim_id);
end;
$$;

-- StokIslemeKapatTransaction: a recorded stock entry of one product (CommandBuilderHelper.
-- GenerateStokIslemeSql) sets its stock: with codes, the listed codes are its stock and their count
-- its amount; without, the given amount.
create or replace function fun_mustahzar_stok_isle(_stok_isleme_id integer)
returns void
language plpgsql
as $$
declare
    _isleme ralsarel_tbl_urun_stok_isleme;
    _adet integer;
begin
    select * into _isleme from ralsarel_tbl_urun_stok_isleme where id = _stok_isleme_id;
    if not found then
        raise exception 'Stok işleme bulunamadı: %', _stok_isleme_id;
    end if;
    if _isleme.karekodlu then
        perform fun_sayim_qr_kod_sayim_girisi_yap(
            array_agg(k.global_ticaret_numarasi order by k.id), array_agg(to_char(k.miad, 'DD/MM/YYYY') order by k.id),
            array_agg(k.parti_numarasi order by k.id), array_agg(k.seri_numarasi order by k.id),
            array_agg(_isleme.urun_id order by k.id), 0)
        from ralsarel_tbl_urun_stok_isleme_karekod k where k.stok_isleme_id = _stok_isleme_id;
        select count(*) into _adet from ralsarel_tbl_urun_stok_isleme_karekod where stok_isleme_id = _stok_isleme_id;
    else
        _adet := _isleme.stok_miktar;
    end if;
    perform fun_sayim_stok_miktari_ayarla(array[_isleme.urun_id], array[_adet]);
end;
$$;

-- ---------------------------------------------------------------------------------------------
-- Closed counts
-- ---------------------------------------------------------------------------------------------

create or replace function fun_gecmis_sayim_select_all()
returns setof ralsarel_tbl_gecmis_sayim_ana_sayim
language sql stable
as $$
    select * from ralsarel_tbl_gecmis_sayim_ana_sayim order by sayim_tarih desc, id desc;
$$;

create or replace function fun_gecmis_sayim_ana_sayim_select_by_id(_sayim_id integer)
returns setof ralsarel_tbl_gecmis_sayim_ana_sayim
language sql stable
as $$
    select * from ralsarel_tbl_gecmis_sayim_ana_sayim where id = _sayim_id;
$$;

create or replace function fun_gecmis_sayim_alt_sayim_select_by_sayim_id(_sayim_id integer)
returns setof ralsarel_tbl_gecmis_sayim_alt_sayim
language sql stable
as $$
    select * from ralsarel_tbl_gecmis_sayim_alt_sayim where sayim_id = _sayim_id order by id;
$$;

create or replace function fun_gecmis_sayim_sayim_urun_bilgi_select_by_alt_sayim_idlist(_alt_sayim_id integer[])
returns setof ralsarel_tbl_gecmis_sayim_urun_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_gecmis_sayim_urun_bilgi where alt_sayim_id = any(_alt_sayim_id) order by id;
$$;

create or replace function fun_sayim_view_gecmis_karekod_bilgi_by_sayim_bilgi_id_list(_sayim_bilgi_id_list integer[])
returns setof ralsarel_view_gecmis_sayim_karekod_bilgi
language sql stable
as $$
    select * from ralsarel_view_gecmis_sayim_karekod_bilgi where sayim_bilgi_id = any(_sayim_bilgi_id_list) order by id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Swaps between pharmacies
-- ---------------------------------------------------------------------------------------------
-- A swap invoice (ralsarel_tbl_takas_fatura) is taken (takas_tipi 1) or given (2); CommandBuilderHelper
-- writes it, its lines and a unit row (ralsarel_tbl_takas_qr_code) per unit. A taken QR code is in
-- stock at TakasAlinmis (6); a given one leaves the stock at Takas (4). A settlement (mutabakat)
-- closes unit rows under one id. The per-unit swaps of TakasInsertTransaction are ralsarel_tbl_takas.
-- The products' stock after a swap is the inventory rebuild's (rpt_fun_envanter_tekrar_olustur), which
-- the swap SQL and transactions call: each swap writes its movement to the inventory trail, a taken one
-- (takas_tipi 1) coming in (2, settled 22) at its price less VAT, a given one (2) going out (3, settled
-- 23) at the average cost; a swap invoice by its id (satis_kalem_id, a movement a line), a per-unit swap
-- by its id (alis_kalem_id).

create or replace function fun_takas_envanter_yaz(_urun_id integer, _takas_tipi integer, _mutabik boolean, _alis_kalem_id integer,
    _satis_kalem_id integer, _adet integer, _toplam_tutar numeric, _islem_tarihi timestamp)
returns void
language sql
as $$
    select fun_envanter_hareket_yaz(m.urun_id, case when _takas_tipi = 1 then 2 else 3 end + case when _mutabik then 20 else 0 end,
        _alis_kalem_id, _satis_kalem_id, _adet,
        case when _takas_tipi = 1 then round(_toplam_tutar / nullif(_adet, 0) / (1 + m.ilac_kdv_oran / 100), 4) end, _islem_tarihi, 0, m.ilac_kdv_oran)
    from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id;
$$;

-- The swap invoice SQL (TakasKalemleriSql): the invoice's movements are written again from its lines,
-- each line with its free goods.
create or replace function fun_takas_fatura_envanter_yaz(_takas_fatura_id integer)
returns void
language sql
as $$
    select fun_envanter_hareket_sil(array[2, 3], null, array[_takas_fatura_id]);
    select fun_takas_envanter_yaz(k.urun_id, f.takas_tipi, false, null, f.id, k.adet + k.mf_adet, k.toplam_tutar, f.islem_tarihi)
    from ralsarel_tbl_takas_fatura_kalem k join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
    where f.id = _takas_fatura_id order by k.id;
$$;

-- A QR code taken in a swap (TakasInsertTransaction, the swap invoice SQL): the record with its GTIN
-- and serial (or a new one) is in stock as taken in the swap. Returns its id.
create or replace function fun_alinan_takas_qr_kod_insert(_qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp,
    _parti_numarasi text, _seri_numarasi text, _karekod_durum integer, _alis_fatura_kalem_id integer, _urun_id integer,
    _alis_bildirimi boolean, _satis_fatura_kalem_id integer, _satis_bildirimi boolean, _takas_id integer, _takas_tipi integer,
    _takas_bildirimi boolean, _emanet_id integer, _stokta_mi boolean, _bulundugu_yer integer, _son_islem_its_kod integer,
    _aktif boolean, _alim_iade_kalem_id integer, _alim_iade_bildirimi boolean, _its_sonuc text, _manuel_karekod boolean)
returns integer
language plpgsql
as $$
declare
    _qr_id integer;
begin
    select qr_code_id into _qr_id from ralsarel_tbl_qr_kod
    where global_ticaret_numarasi = _global_ticaret_numarasi and upper(seri_numarasi) = upper(_seri_numarasi)
    order by qr_code_id desc limit 1;
    if _qr_id is null then
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, karekod_durum, alis_fatura_kalem_id,
            urun_id, alis_bildirimi, satis_fatura_kalem_id, satis_bildirimi, takas_id, takas_tipi, takas_bildirimi, emanet_id, stokta_mi,
            bulundugu_yer, son_islem_its_kod, aktif, alim_iade_kalem_id, alim_iade_bildirimi, its_sonuc, manuel_karekod)
        values (_global_ticaret_numarasi, _miad, _parti_numarasi, upper(_seri_numarasi), coalesce(_karekod_durum, 0), 0, _urun_id,
            coalesce(_alis_bildirimi, false), 0, false, coalesce(_takas_id, 0), 1, coalesce(_takas_bildirimi, false),
            coalesce(_emanet_id, 0), true, 6, coalesce(_son_islem_its_kod, 0), true, 0, false, _its_sonuc, coalesce(_manuel_karekod, false))
        returning qr_code_id into _qr_id;
    else
        update ralsarel_tbl_qr_kod set urun_id = _urun_id, miad = coalesce(_miad, miad), parti_numarasi = coalesce(_parti_numarasi, parti_numarasi),
            takas_id = coalesce(_takas_id, 0), takas_tipi = 1, takas_bildirimi = coalesce(_takas_bildirimi, false), satis_fatura_kalem_id = 0,
            stokta_mi = true, bulundugu_yer = 6, aktif = true
        where qr_code_id = _qr_id;
    end if;
    return _qr_id;
end;
$$;

-- A QR code given in a swap: the record (by id, else by GTIN and serial) leaves the stock as given in
-- the swap. Returns its id, 0 when the code is unknown.
create or replace function fun_verilen_takas_qr_kod_insert(_qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp,
    _parti_numarasi text, _seri_numarasi text, _karekod_durum integer, _alis_fatura_kalem_id integer, _urun_id integer,
    _alis_bildirimi boolean, _satis_fatura_kalem_id integer, _satis_bildirimi boolean, _takas_id integer, _takas_tipi integer,
    _takas_bildirimi boolean, _emanet_id integer, _stokta_mi boolean, _bulundugu_yer integer, _son_islem_its_kod integer,
    _aktif boolean, _alim_iade_kalem_id integer, _alim_iade_bildirimi boolean, _its_sonuc text, _manuel_karekod boolean)
returns integer
language sql
as $$
    update ralsarel_tbl_qr_kod set takas_id = coalesce(_takas_id, 0), takas_tipi = 2, takas_bildirimi = coalesce(_takas_bildirimi, false),
        stokta_mi = false, bulundugu_yer = 4
    where qr_code_id = coalesce((select q.qr_code_id from ralsarel_tbl_qr_kod q where q.qr_code_id = _qr_code_id),
                                (select q.qr_code_id from ralsarel_tbl_qr_kod q where q.global_ticaret_numarasi = _global_ticaret_numarasi
                                 and upper(q.seri_numarasi) = upper(_seri_numarasi) order by q.stokta_mi desc, q.qr_code_id desc limit 1))
    returning qr_code_id;
$$;

-- TakasInsertTransaction: a per-unit swap (every column of the row) with its movement. Returns the id.
create or replace function fun_takas_insert(_id integer, _eczane_id integer, _urun_id integer, _takas_tipi integer, _islem_tarihi timestamp,
    _adet integer, _birim_tutar numeric, _toplam_tutar numeric, _mutabik boolean, _islem_sahibi text, _depocu_fiyat numeric,
    _psf_tutar numeric, _mutabakat_tipi integer, _qr_code_id integer, _mutabakat_id integer)
returns integer
language plpgsql
as $$
declare
    _t ralsarel_tbl_takas;
begin
    insert into ralsarel_tbl_takas (eczane_id, urun_id, takas_tipi, islem_tarihi, adet, birim_tutar, toplam_tutar, mutabik, islem_sahibi,
        depocu_fiyat, psf_tutar, mutabakat_tipi, qr_code_id, mutabakat_id)
    values (coalesce(_eczane_id, 0), coalesce(_urun_id, 0), coalesce(_takas_tipi, 0),
            case when _islem_tarihi is null or _islem_tarihi < timestamp '1900-01-01' then localtimestamp else _islem_tarihi end,
            coalesce(_adet, 0), coalesce(_birim_tutar, 0), coalesce(_toplam_tutar, coalesce(_birim_tutar, 0) * coalesce(_adet, 0)),
            coalesce(_mutabik, false), _islem_sahibi, coalesce(_depocu_fiyat, 0), coalesce(_psf_tutar, 0), coalesce(_mutabakat_tipi, 0),
            coalesce(_qr_code_id, 0), coalesce(_mutabakat_id, 0))
    returning * into _t;
    perform fun_takas_envanter_yaz(_t.urun_id, _t.takas_tipi, _t.mutabik, _t.id, null, _t.adet, _t.toplam_tutar, _t.islem_tarihi);
    return _t.id;
end;
$$;

-- TakasUpdateTransaction: every column of a per-unit swap; its movement is written again. Returns the id.
create or replace function fun_takas_update(_id integer, _eczane_id integer, _urun_id integer, _takas_tipi integer, _islem_tarihi timestamp,
    _adet integer, _birim_tutar numeric, _toplam_tutar numeric, _mutabik boolean, _islem_sahibi text, _depocu_fiyat numeric,
    _psf_tutar numeric, _mutabakat_tipi integer, _qr_code_id integer, _mutabakat_id integer)
returns integer
language plpgsql
as $$
declare
    _t ralsarel_tbl_takas;
begin
    update ralsarel_tbl_takas set eczane_id = coalesce(_eczane_id, 0), urun_id = coalesce(_urun_id, 0), takas_tipi = coalesce(_takas_tipi, 0),
        islem_tarihi = case when _islem_tarihi is null or _islem_tarihi < timestamp '1900-01-01' then islem_tarihi else _islem_tarihi end,
        adet = coalesce(_adet, 0), birim_tutar = coalesce(_birim_tutar, 0), toplam_tutar = coalesce(_toplam_tutar, 0),
        mutabik = coalesce(_mutabik, false), islem_sahibi = _islem_sahibi, depocu_fiyat = coalesce(_depocu_fiyat, 0),
        psf_tutar = coalesce(_psf_tutar, 0), mutabakat_tipi = coalesce(_mutabakat_tipi, 0), qr_code_id = coalesce(_qr_code_id, 0),
        mutabakat_id = coalesce(_mutabakat_id, 0)
    where id = _id
    returning * into _t;
    perform fun_envanter_hareket_sil(array[2, 3, 22, 23], array[_id], null);
    perform fun_takas_envanter_yaz(_t.urun_id, _t.takas_tipi, _t.mutabik, _t.id, null, _t.adet, _t.toplam_tutar, _t.islem_tarihi);
    return _t.id;
end;
$$;

create or replace function fun_takas_select_by_id_list(_takas_id_list integer[])
returns setof ralsarel_tbl_takas
language sql stable
as $$
    select * from ralsarel_tbl_takas where id = any(_takas_id_list) order by id;
$$;

-- TakasDeleteTransaction: a swap invoice is deleted (kept in the *_silinen tables) unless a unit of it
-- is settled; its taken codes are no longer active, its given codes are back in stock, its movements go.
create or replace function fun_takas_delete(_id integer)
returns void
language plpgsql
as $$
declare
    _tipi integer;
    _urunler integer[];
begin
    select takas_tipi into _tipi from ralsarel_tbl_takas_fatura where id = _id;
    if not found then
        raise exception 'Takas bulunamadı: %', _id;
    end if;
    if exists (select 1 from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
               where k.takas_fatura_id = _id and t.mutabakat_id > 0) then
        raise exception 'Mutabakatı yapılmış takas silinemez: %', _id;
    end if;
    select array_agg(distinct urun_id) into _urunler from ralsarel_tbl_takas_fatura_kalem where takas_fatura_id = _id;
    insert into ralsarel_tbl_takas_fatura_silinen (id, eczane_id, takas_tipi, islem_tarihi, islem_sahibi, toplam_brut_takas_tutar,
        toplam_net_takas_tutar, user_id, takas_fatura_no, silinme_tarihi, takas_aktarim_id)
    select id, eczane_id, takas_tipi, islem_tarihi, islem_sahibi, toplam_brut_takas_tutar, toplam_net_takas_tutar, user_id,
           takas_fatura_no, localtimestamp, takas_aktarim_id
    from ralsarel_tbl_takas_fatura where id = _id;
    insert into ralsarel_tbl_takas_fatura_kalem_silinen (id, takas_fatura_id, urun_id, adet, birim_tutar, toplam_tutar, birim_depocu_fiyat,
        birim_psf_tutar, mf_adet, birim_kamu_fiyat)
    select id, takas_fatura_id, urun_id, adet, birim_tutar, toplam_tutar, birim_depocu_fiyat, birim_psf_tutar, mf_adet, birim_kamu_fiyat
    from ralsarel_tbl_takas_fatura_kalem where takas_fatura_id = _id;
    insert into ralsarel_tbl_takas_qr_code_silinen (id, takas_fatura_kalem_id, urun_id, mutabakat_tipi, qr_code_id, mutabakat_id,
        mutabakat_fiyat_tipi)
    select t.id, t.takas_fatura_kalem_id, t.urun_id, t.mutabakat_tipi, t.qr_code_id, t.mutabakat_id, t.mutabakat_fiyat_tipi
    from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
    where k.takas_fatura_id = _id;
    if _tipi = 1 then
        update ralsarel_tbl_qr_kod set aktif = false, stokta_mi = false
        where qr_code_id in (select t.qr_code_id from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
                             where k.takas_fatura_id = _id and t.qr_code_id > 0);
    else
        update ralsarel_tbl_qr_kod set stokta_mi = true, bulundugu_yer = 1, takas_id = 0, takas_tipi = 0
        where qr_code_id in (select t.qr_code_id from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
                             where k.takas_fatura_id = _id and t.qr_code_id > 0);
    end if;
    delete from ralsarel_tbl_takas_qr_code where takas_fatura_kalem_id in (select id from ralsarel_tbl_takas_fatura_kalem where takas_fatura_id = _id);
    delete from ralsarel_tbl_takas_fatura_kalem where takas_fatura_id = _id;
    delete from ralsarel_tbl_takas_fatura where id = _id;
    perform fun_envanter_hareket_sil(array[2, 3], null, array[_id]);
    if _urunler is not null then
        perform rpt_fun_envanter_tekrar_olustur(_urunler, array_fill(date '1980-01-01', array[array_length(_urunler, 1)]));
    end if;
end;
$$;

create or replace function fun_takas_select(_id integer)
returns setof ralsarel_tbl_takas_fatura
language sql stable
as $$
    select * from ralsarel_tbl_takas_fatura where id = _id;
$$;

create or replace function fun_takas_select_by_fatura_kalem_id(_id integer)
returns setof ralsarel_tbl_takas_fatura
language sql stable
as $$
    select f.* from ralsarel_tbl_takas_fatura f join ralsarel_tbl_takas_fatura_kalem k on k.takas_fatura_id = f.id where k.id = _id;
$$;

-- TakasDetailSelectTransaction: the lines of a swap invoice with the product's prices and costs (the
-- last purchase cost, the last price a swap took it at), net amounts without VAT and whether the
-- line has QR codes.
create or replace function fun_takas_detay_getir(_takas_fatura_id integer)
returns table (takas_fatura_kalem_id integer, urun_id integer, urun_adi text, adet integer, mf_adet integer, takas_tutar numeric,
    takas_toplam_tutar numeric, son_alim_maliyet numeric, birim_depocu_fiyat numeric, birim_psf_tutar numeric,
    son_takas_alim_maliyet numeric, ozel_fiyat numeric, birim_kamu_fiyat numeric, kullanici_fiyat_1 numeric, kullanici_fiyat_2 numeric,
    ilac_kdv_oran integer, net_takas_tutar numeric, net_takas_toplam_tutar numeric, uts_urun boolean)
language sql stable
as $$
    select k.id, k.urun_id, m.urun_adi::text, k.adet, k.mf_adet, k.birim_tutar, k.toplam_tutar,
           coalesce((select e.urun_birim_maliyet from ralsarel_rpt_envanter_takip e where e.urun_id = k.urun_id and e.islem_tipi = 0
                     order by e.islem_tarihi desc, e.id desc limit 1), m.karliliga_tabi_birim_maliyet),
           k.birim_depocu_fiyat, k.birim_psf_tutar,
           (select k2.birim_tutar from ralsarel_tbl_takas_fatura_kalem k2 join ralsarel_tbl_takas_fatura f2 on f2.id = k2.takas_fatura_id
            where k2.urun_id = k.urun_id and f2.takas_tipi = 1 and k2.id <> k.id order by f2.islem_tarihi desc, k2.id desc limit 1),
           m.ozel_fiyat, k.birim_kamu_fiyat, m.kullanici_fiyat_1, m.kullanici_fiyat_2, round(coalesce(m.ilac_kdv_oran, 0))::integer,
           round(k.birim_tutar / (1 + coalesce(m.ilac_kdv_oran, 0) / 100), 4), round(k.toplam_tutar / (1 + coalesce(m.ilac_kdv_oran, 0) / 100), 4),
           exists (select 1 from ralsarel_tbl_takas_qr_code t where t.takas_fatura_kalem_id = k.id and t.qr_code_id > 0)
    from ralsarel_tbl_takas_fatura_kalem k
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    where k.takas_fatura_id = _takas_fatura_id
    order by k.id;
$$;

create or replace function fun_takas_fatura_kalem_select_by_fatura_id(_takas_fatura_id integer)
returns setof ralsarel_view_takas_fatura_kalem
language sql stable
as $$
    select * from ralsarel_view_takas_fatura_kalem where fatura_id = _takas_fatura_id order by id;
$$;

-- TakasListeVeriTransaction: the swap lines of a type (0 every type) and pharmacy (0 every pharmacy)
-- in the dates (either end may be open); unless _mutabik (0 hides them), fully settled lines are left out.
create or replace function fun_takas_fatura_kalem_selectbyfilter(_takas_tipi integer, _eczane_id integer, _mutabik integer,
    _baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns setof ralsarel_view_takas_fatura_kalem
language sql stable
as $$
    select * from ralsarel_view_takas_fatura_kalem v
    where (coalesce(_takas_tipi, 0) = 0 or v.takas_tipi = _takas_tipi)
      and (coalesce(_eczane_id, 0) = 0 or v.eczane_id = _eczane_id)
      and (coalesce(_mutabik, 0) <> 0 or v.toplam_mutabakat < v.toplam_adet)
      and (_baslangic_tarihi is null or v.islem_tarihi >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or v.islem_tarihi < _bitis_tarihi::date + 1)
    order by v.islem_tarihi, v.id;
$$;

-- TakasListeVeriTransaction: the unit rows under the same filter; unless _mutabik, settled ones are left out.
create or replace function fun_takas_fatura_tekil_selectbyfilter(_takas_tipi integer, _eczane_id integer, _mutabik integer,
    _baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns setof ralsarel_view_takas_fatura_kalem_tekil
language sql stable
as $$
    select * from ralsarel_view_takas_fatura_kalem_tekil v
    where (coalesce(_takas_tipi, 0) = 0 or v.takas_tipi = _takas_tipi)
      and (coalesce(_eczane_id, 0) = 0 or v.eczane_id = _eczane_id)
      and (coalesce(_mutabik, 0) <> 0 or not v.mutabik)
      and (_baslangic_tarihi is null or v.islem_tarihi >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or v.islem_tarihi < _bitis_tarihi::date + 1)
    order by v.islem_tarihi, v.id;
$$;

-- TakasSelectByFilterTransaction: swap invoices by type and pharmacy (null or 0: all), dates and
-- product (0: all); unless _mutabik, fully settled invoices are left out. Every row carries uts_bilgi.
create or replace function fun_takas_fatura_selectbyfilter(_takas_tipi integer, _eczane_id integer, _mutabik boolean,
    _baslangic_tarihi timestamp, _bitis_tarihi timestamp, _urun_id integer, _uts_bilgi boolean)
returns setof ralsarel_view_takas_fatura
language sql stable
as $$
    select * from ralsarel_view_takas_fatura v
    where (coalesce(_takas_tipi, 0) = 0 or v.takas_tipi = _takas_tipi)
      and (coalesce(_eczane_id, 0) = 0 or v.eczane_id = _eczane_id)
      and (coalesce(_mutabik, false) or not v.mutabik_durum)
      and (_baslangic_tarihi is null or v.islem_tarihi >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or v.islem_tarihi < _bitis_tarihi::date + 1)
      and (coalesce(_urun_id, 0) = 0 or exists (select 1 from ralsarel_tbl_takas_fatura_kalem k where k.takas_fatura_id = v.id and k.urun_id = _urun_id))
    order by v.islem_tarihi desc, v.id desc;
$$;

-- TakasViewSelectByFilterTransaction: the swap units under the same filter; unless _mutabik, settled
-- units are left out.
create or replace function fun_takas_view_selectbyfilter(_takas_tipi integer, _eczane_id integer, _mutabik boolean,
    _baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns setof ralsarel_view_takas
language sql stable
as $$
    select * from ralsarel_view_takas v
    where (coalesce(_takas_tipi, 0) = 0 or v.takas_tipi = _takas_tipi)
      and (coalesce(_eczane_id, 0) = 0 or v.eczane_id = _eczane_id)
      and (coalesce(_mutabik, false) or not v.mutabik)
      and (_baslangic_tarihi is null or v.islem_tarihi >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or v.islem_tarihi < _bitis_tarihi::date + 1)
    order by v.islem_tarihi, v.id;
$$;

-- TakasListDetailSelectTransaction: the lines of the listed swap invoices.
create or replace function fun_takas_list_detay_list_getir(_takas_fatura_id_list integer[])
returns table (takas_id integer, urun_adi text, urun_adet integer, mf_adet integer)
language sql stable
as $$
    select k.takas_fatura_id, m.urun_adi::text, k.adet, k.mf_adet
    from ralsarel_tbl_takas_fatura_kalem k left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    where k.takas_fatura_id = any(_takas_fatura_id_list)
    order by k.takas_fatura_id, k.id;
$$;

-- The QR records of a swap invoice's units.
create or replace function fun_takas_fatura_qr_code_select_by_fatura_id(_takas_fatura_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where q.qr_code_id in (select t.qr_code_id from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
                           where k.takas_fatura_id = _takas_fatura_id and t.qr_code_id > 0)
    order by q.qr_code_id;
$$;

-- TakasQrCodeSelectByFaturaNoTransactions: the QR codes of the listed swap invoices.
create or replace function fun_takas_qr_kod_selectbyfatura_id(_takas_fatura_id integer[])
returns setof ralsarel_view_takas_qr_kod
language sql stable
as $$
    select * from ralsarel_view_takas_qr_kod where takas_fatura_id = any(_takas_fatura_id) order by takas_fatura_id, takas_qr_code_id;
$$;

-- TakasOzetQrCodeSelectTransaction: the first QR code of a swap line (none: the line has no code).
create or replace function fun_takas_ozet_liste_kk_select(_takas_fatura_kalem_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_qr_kod q on q.qr_code_id = t.qr_code_id
    where t.takas_fatura_kalem_id = _takas_fatura_kalem_id order by t.id limit 1;
$$;

-- TakasQrCodeIdSelectByTakasTransaction: the unit rows of a swap line.
create or replace function fun_takas_qr_code_selectby_takas_id(_takas_id integer)
returns setof ralsarel_tbl_takas_qr_code
language sql stable
as $$
    select * from ralsarel_tbl_takas_qr_code where takas_fatura_kalem_id = _takas_id order by id;
$$;

create or replace function fun_takas_tekil_select_by_id_list(_takas_id_list integer[])
returns setof ralsarel_tbl_takas_qr_code
language sql stable
as $$
    select * from ralsarel_tbl_takas_qr_code where id = any(_takas_id_list) order by id;
$$;

-- TakasQrSelectTransaction: the QR record of a swap unit row.
create or replace function fun_takas_qr_selectby_takas_tekil_id(_takas_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_takas_qr_code t join ralsarel_tbl_qr_kod q on q.qr_code_id = t.qr_code_id where t.id = _takas_id;
$$;

-- TakasQrCodeListUpdateTransaction: writes the unit rows (parallel lists; a row without an id is
-- added) and returns them as stored.
create or replace function fun_takas_qr_code_update_list(_id_list integer[], _takas_fatura_kalem_id_list integer[], _urun_id_list integer[],
    _mutabakat_tipi_list integer[], _qr_code_id_list integer[], _mutabakat_id_list integer[], _mutabakat_fiyat_tipi_list integer[])
returns setof ralsarel_tbl_takas_qr_code
language plpgsql
as $$
declare
    _i integer;
    _satir_id integer;
    _yazilan integer[] := '{}';
begin
    for _i in 1 .. coalesce(array_length(_id_list, 1), 0) loop
        update ralsarel_tbl_takas_qr_code set takas_fatura_kalem_id = coalesce(_takas_fatura_kalem_id_list[_i], 0),
            urun_id = coalesce(_urun_id_list[_i], 0), mutabakat_tipi = coalesce(_mutabakat_tipi_list[_i], 0),
            qr_code_id = coalesce(_qr_code_id_list[_i], 0), mutabakat_id = coalesce(_mutabakat_id_list[_i], 0),
            mutabakat_fiyat_tipi = coalesce(_mutabakat_fiyat_tipi_list[_i], 0)
        where id = _id_list[_i]
        returning id into _satir_id;
        if _satir_id is null then
            insert into ralsarel_tbl_takas_qr_code (takas_fatura_kalem_id, urun_id, mutabakat_tipi, qr_code_id, mutabakat_id, mutabakat_fiyat_tipi)
            values (coalesce(_takas_fatura_kalem_id_list[_i], 0), coalesce(_urun_id_list[_i], 0), coalesce(_mutabakat_tipi_list[_i], 0),
                    coalesce(_qr_code_id_list[_i], 0), coalesce(_mutabakat_id_list[_i], 0), coalesce(_mutabakat_fiyat_tipi_list[_i], 0))
            returning id into _satir_id;
        end if;
        _yazilan := _yazilan || _satir_id;
    end loop;
    return query select * from ralsarel_tbl_takas_qr_code where id = any(_yazilan) order by id;
end;
$$;

-- TakasTutarUpdateTransaction: a new unit price of a swap line; the line's and the invoice's totals
-- follow (gross with VAT, net without). Returns the line's id.
create or replace function fun_takas_tutar_update(_id integer, _birim_tutar numeric)
returns integer
language plpgsql
as $$
declare
    _fatura_id integer;
begin
    update ralsarel_tbl_takas_fatura_kalem set birim_tutar = coalesce(_birim_tutar, 0), toplam_tutar = coalesce(_birim_tutar, 0) * adet
    where id = _id returning takas_fatura_id into _fatura_id;
    if _fatura_id is null then
        raise exception 'Takas kalemi bulunamadı: %', _id;
    end if;
    update ralsarel_tbl_takas_fatura f set toplam_brut_takas_tutar = s.brut, toplam_net_takas_tutar = s.net
    from (select coalesce(sum(k.toplam_tutar), 0) as brut,
                 coalesce(round(sum(k.toplam_tutar / (1 + coalesce(m.ilac_kdv_oran, 0) / 100)), 4), 0) as net
          from ralsarel_tbl_takas_fatura_kalem k left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
          where k.takas_fatura_id = _fatura_id) s
    where f.id = _fatura_id;
    return _id;
end;
$$;

-- The settlement summary of the listed swap invoices' unsettled units: how many were taken and
-- given and what they are worth at the price type (TakasFiyatTipleri: 1 PSF, 2 and 3 the user
-- prices, 4 public price, 5 special price, 6 warehouse price, 7 unit cost, else the swap's own
-- price), net without VAT or gross with it; the difference is what was given less what was taken.
create or replace function fun_takas_mutabik_bilgi_getir(_takas_fatura_list integer[], _takas_fiyat_tipi integer, _net_maliyet_calis boolean)
returns table (alinan_adet integer, verilen_adet integer, alinan_mal_tutar numeric, verilen_mal_tutar numeric, mutabakat_farki numeric)
language sql stable
as $$
    with birim as (
        select f.takas_tipi, 1 + coalesce(m.ilac_kdv_oran, 0) / 100 as kdv,
               case _takas_fiyat_tipi when 6 then k.birim_depocu_fiyat when 7 then coalesce(m.karliliga_tabi_birim_maliyet, 0) end as net_fiyat,
               case _takas_fiyat_tipi when 1 then k.birim_psf_tutar when 2 then coalesce(m.kullanici_fiyat_1, 0)
                    when 3 then coalesce(m.kullanici_fiyat_2, 0) when 4 then k.birim_kamu_fiyat when 5 then coalesce(m.ozel_fiyat, 0)
                    when 6 then null when 7 then null else k.birim_tutar end as brut_fiyat
        from ralsarel_tbl_takas_qr_code t
        join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
        join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
        left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
        where f.id = any(_takas_fatura_list) and t.mutabakat_id = 0),
    deger as (
        select takas_tipi,
               case when coalesce(_net_maliyet_calis, false) then coalesce(net_fiyat, brut_fiyat / kdv)
                    else coalesce(brut_fiyat, net_fiyat * kdv) end as tutar
        from birim)
    select count(*) filter (where takas_tipi = 1)::integer, count(*) filter (where takas_tipi = 2)::integer,
           round(coalesce(sum(tutar) filter (where takas_tipi = 1), 0), 2), round(coalesce(sum(tutar) filter (where takas_tipi = 2), 0), 2),
           round(coalesce(sum(tutar) filter (where takas_tipi = 2), 0) - coalesce(sum(tutar) filter (where takas_tipi = 1), 0), 2)
    from deger;
$$;

-- Cancelling a settlement (TakasMutabakatDeleteTransaction, TakasMutabakatIptalTransaction): its unit
-- rows are unsettled again, its lines and the difference it booked to the pharmacy's account go.
-- Returns how many unit rows it freed.
create or replace function fun_takas_mutabakat_delete(_id integer)
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    if coalesce(_id, 0) <= 0 then
        return 0;
    end if;
    update ralsarel_tbl_takas_qr_code set mutabakat_id = 0, mutabakat_tipi = 0, mutabakat_fiyat_tipi = 0 where mutabakat_id = _id;
    get diagnostics _adet = row_count;
    delete from ralsarel_tbl_takas_mutabakat_kalem where mutabakat_id = _id;
    delete from ralsarel_tbl_cari_hareket_v2 where islem_tipi = 4 and islem_id = _id and aciklama = 'Takas Mütabakat Farkı';
    return _adet;
end;
$$;

create or replace function fun_takas_mutabakat_iptal(_mutabakat_id integer)
returns integer
language sql
as $$
    select fun_takas_mutabakat_delete(_mutabakat_id);
$$;

-- TakasMutabakatSelectFilteredTransaction: the settlements of a pharmacy (0: all) whose swaps and whose
-- settlement fall in the two date ranges (a date before 1900 leaves its end open), or one settlement.
create or replace function fun_takas_mutabakat_select_filtered(_eczane_id integer, _start_date timestamp, _end_date timestamp,
    _mut_start_date timestamp, _mut_end_date timestamp, _mutabakat_id integer)
returns setof ralsarel_view_takas_mutabakat
language sql stable
as $$
    select * from ralsarel_view_takas_mutabakat v
    where (coalesce(_eczane_id, 0) = 0 or v.eczane_id = _eczane_id)
      and (coalesce(_mutabakat_id, 0) = 0 or v.mutabakat_id = _mutabakat_id)
      and (_start_date is null or _start_date < timestamp '1900-01-01' or v.islem_tarihi >= _start_date::date)
      and (_end_date is null or _end_date < timestamp '1900-01-01' or v.islem_tarihi < _end_date::date + 1)
      and (_mut_start_date is null or _mut_start_date < timestamp '1900-01-01' or v.mutabakat_tarih >= _mut_start_date::date)
      and (_mut_end_date is null or _mut_end_date < timestamp '1900-01-01' or v.mutabakat_tarih < _mut_end_date::date + 1)
    order by v.mutabakat_id, v.takas_fatura_kalem_id;
$$;

-- TakasEczaneSelectFirstDateTransaction: the date of a pharmacy's oldest unsettled swap (null when none).
create or replace function fun_eczane_uygun_tarih_select(_eczane_id integer)
returns table (tarih timestamp)
language sql stable
as $$
    select min(f.islem_tarihi) from ralsarel_tbl_takas_fatura f
    where f.eczane_id = _eczane_id
      and exists (select 1 from ralsarel_tbl_takas_fatura_kalem k join ralsarel_tbl_takas_qr_code t on t.takas_fatura_kalem_id = k.id
                  where k.takas_fatura_id = f.id and t.mutabakat_id = 0);
$$;

-- TakasOzetSelectByUrunIdTransaction: a product's swaps.
create or replace function fun_urun_takas_hareket_ozet_getir(_urun_id integer)
returns setof ralsarel_view_urun_takas_hareket_bilgi
language sql stable
as $$
    select * from ralsarel_view_urun_takas_hareket_bilgi where urun_id = _urun_id order by islem_tarihi desc;
$$;

-- ---------------------------------------------------------------------------------------------
-- UTS (medical device tracking) records and branches
-- ---------------------------------------------------------------------------------------------

-- UTSBildirimEkleTransaction: every column of the row. Returns the id.
create or replace function fun_uts_bildirimler_insert(_id integer, _urun_id integer, _urun_barkod text, _lot_no text, _seri_no text,
    _adet integer, _tckn text, _kurum_no text, _belge_no text, _islem_tarihi timestamp, _bildirim_tipi text, _islem_tipi integer,
    _islem_id integer, _user_id integer, _bildirim_id text, _eski_bildirim_id text, _bildirim_cevap_tipi text,
    _bildirim_cevap_mesaji text, _son_kullanma_tarihi timestamp)
returns integer
language sql
as $$
    insert into ralsarel_tbl_uts_bildirimler (urun_id, urun_barkod, lot_no, seri_no, adet, tckn, kurum_no, belge_no, islem_tarihi,
        bildirim_tipi, islem_tipi, islem_id, user_id, bildirim_id, eski_bildirim_id, bildirim_cevap_tipi, bildirim_cevap_mesaji,
        son_kullanma_tarihi)
    values (coalesce(_urun_id, 0), _urun_barkod, _lot_no, _seri_no, coalesce(_adet, 0), _tckn, _kurum_no, _belge_no,
            coalesce(_islem_tarihi, localtimestamp), _bildirim_tipi, coalesce(_islem_tipi, 0), coalesce(_islem_id, 0), coalesce(_user_id, 0),
            _bildirim_id, _eski_bildirim_id, _bildirim_cevap_tipi, _bildirim_cevap_mesaji,
            case when _son_kullanma_tarihi < timestamp '1900-01-01' then null else _son_kullanma_tarihi end)
    returning id;
$$;

-- UTSBildirimSorgulamaTransaction: the records matching every filter given (null, empty text or 0
-- leaves a filter out; a date before 1900 leaves its end of the range open), newest first.
create or replace function fun_uts_bildirimleri_select_filtered(_urun_id integer, _urun_barkod text, _lot_no text, _seri_no text,
    _tckn text, _kurum_no text, _belge_no text, _bildirim_tipi text, _bas_islem_tarihi timestamp, _bit_islem_tarihi timestamp,
    _islem_id integer, _islem_tipi integer)
returns setof ralsarel_tbl_uts_bildirimler
language sql stable
as $$
    select * from ralsarel_tbl_uts_bildirimler b
    where (coalesce(_urun_id, 0) = 0 or b.urun_id = _urun_id)
      and (coalesce(_urun_barkod, '') = '' or b.urun_barkod = _urun_barkod)
      and (coalesce(_lot_no, '') = '' or b.lot_no = _lot_no)
      and (coalesce(_seri_no, '') = '' or b.seri_no = _seri_no)
      and (coalesce(_tckn, '') = '' or b.tckn = trim(_tckn))
      and (coalesce(_kurum_no, '') = '' or b.kurum_no = _kurum_no)
      and (coalesce(_belge_no, '') = '' or b.belge_no = _belge_no)
      and (coalesce(_bildirim_tipi, '') = '' or b.bildirim_tipi = _bildirim_tipi)
      and (_bas_islem_tarihi is null or _bas_islem_tarihi < timestamp '1900-01-01' or b.islem_tarihi >= _bas_islem_tarihi::date)
      and (_bit_islem_tarihi is null or _bit_islem_tarihi < timestamp '1900-01-01' or b.islem_tarihi < _bit_islem_tarihi::date + 1)
      and (coalesce(_islem_id, 0) = 0 or b.islem_id = _islem_id)
      and (coalesce(_islem_tipi, 0) = 0 or b.islem_tipi = _islem_tipi)
    order by b.islem_tarihi desc, b.id desc;
$$;

-- UTSSubeEkleTransaction: a branch of an account by its id, else by the account and UTS institution
-- code, is updated; otherwise it is added. Returns the id.
create or replace function fun_cari_sube_insert_or_update(_id integer, _cari_id integer, _uts_kurum_kodu text, _sube_unvan text, _aktif boolean)
returns integer
language plpgsql
as $$
declare
    _sube_id integer;
begin
    select id into _sube_id from ralsarel_tbl_cari_sube
    where id = _id or (coalesce(_id, 0) <= 0 and cari_id = _cari_id and uts_kurum_kodu = _uts_kurum_kodu)
    order by id = _id desc limit 1;
    if _sube_id is null then
        insert into ralsarel_tbl_cari_sube (cari_id, uts_kurum_kodu, sube_unvan, aktif)
        values (coalesce(_cari_id, 0), _uts_kurum_kodu, _sube_unvan, coalesce(_aktif, false))
        returning id into _sube_id;
    else
        update ralsarel_tbl_cari_sube set cari_id = coalesce(_cari_id, 0), uts_kurum_kodu = _uts_kurum_kodu, sube_unvan = _sube_unvan,
            aktif = coalesce(_aktif, false)
        where id = _sube_id;
    end if;
    return _sube_id;
end;
$$;

-- ---------------------------------------------------------------------------------------------
-- Cash registers (ÖKC) and the EczacıPOS queue
-- ---------------------------------------------------------------------------------------------

-- EczaciPosQueueAddTransaction: queues a sale for the register. Returns the id.
create or replace function fun_eczacipos_queue_list_insert(_satis_fatura_id integer, _paraustu numeric, _date_post timestamp, _status text,
    _finished boolean, _totalamount numeric, _currentidentifier text, _currentfirstname text, _currentlastname text, _currentcity text,
    _currentdistrict text, _currentemail text, _currenttitle text, _currenttaxofficecode text, _recsource text, _cashamount numeric,
    _creditcardfirstamount numeric, _creditcardsecondamount numeric, _openaccountamount numeric, _efttransferamount numeric,
    _updatedate timestamp, _pospaymentid_post bigint, _documentno text, _cari_id integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_eczacipos_queue_list (satis_fatura_id, paraustu, date_post, status, finished, totalamount, currentidentifier,
        currentfirstname, currentlastname, currentcity, currentdistrict, currentemail, currenttitle, currenttaxofficecode, recsource,
        cashamount, creditcardfirstamount, creditcardsecondamount, openaccountamount, efttransferamount, updatedate, pospaymentid_post,
        documentno, cari_id)
    values (coalesce(_satis_fatura_id, 0), coalesce(_paraustu, 0),
            case when _date_post is null or _date_post < timestamp '1900-01-01' then localtimestamp else _date_post end,
            _status, coalesce(_finished, false), coalesce(_totalamount, 0), _currentidentifier, _currentfirstname, _currentlastname,
            _currentcity, _currentdistrict, _currentemail, _currenttitle, _currenttaxofficecode, _recsource, _cashamount,
            _creditcardfirstamount, _creditcardsecondamount, _openaccountamount, coalesce(_efttransferamount, 0),
            case when _updatedate is null or _updatedate < timestamp '1900-01-01' then localtimestamp else _updatedate end,
            coalesce(_pospaymentid_post, 0), _documentno, coalesce(_cari_id, 0))
    returning id;
$$;

-- EczaciPosQueueListSelectAllTransaction: the queue under every filter given (null leaves it out):
-- the dates are the day the sale was queued; hasta_id and odeme_tipi are the sale's patient and a
-- payment type of its account movements; veresiye is whether part went on account (open account
-- amount); faturagonderimtipi whether it was sent for an account (cari_id).
create or replace function fun_eczacipos_queue_list_select(_id integer, _satis_fatura_id integer, _invoiceid bigint, _pospaymentid bigint,
    _status text, _finished boolean, _startdate timestamp, _enddate timestamp, _hasta_id integer, _odeme_tipi integer, _veresiye boolean,
    _faturagonderimtipi boolean)
returns setof ralsarel_tbl_eczacipos_queue_list
language sql stable
as $$
    select q.* from ralsarel_tbl_eczacipos_queue_list q
    left join ralsarel_tbl_satis_fatura s on s.id = q.satis_fatura_id
    where (_id is null or q.id = _id)
      and (_satis_fatura_id is null or q.satis_fatura_id = _satis_fatura_id)
      and (_invoiceid is null or q.invoiceid_post = _invoiceid)
      and (_pospaymentid is null or q.pospaymentid_post = _pospaymentid)
      and (_status is null or q.status = _status)
      and (_finished is null or q.finished = _finished)
      and (_startdate is null or q.date_post >= _startdate::date)
      and (_enddate is null or q.date_post < _enddate::date + 1)
      and (_hasta_id is null or s.hasta_id = _hasta_id)
      and (_odeme_tipi is null or exists (select 1 from ralsarel_tbl_cari_hareket_v2 h where h.islem_tipi = 2 and h.islem_id = q.satis_fatura_id
                                           and h.odeme_tipi = _odeme_tipi))
      and (_veresiye is null or (coalesce(q.openaccountamount, 0) > 0) = _veresiye)
      and (_faturagonderimtipi is null or (q.cari_id > 0) = _faturagonderimtipi)
    order by q.date_post desc, q.id desc;
$$;

-- EczaciPosQueueUpdateLockedTransaction: a register takes a queued sale (locked) or lets it go. A sale
-- that another register holds, or that is finished, is not taken: no row comes back.
create or replace function fun_eczacipos_queue_list_locked_update(_id integer, _locked boolean)
returns setof integer
language sql
as $$
    update ralsarel_tbl_eczacipos_queue_list set locked = coalesce(_locked, false), updatedate = localtimestamp
    where id = _id and (not coalesce(_locked, false) or (not locked and not finished))
    returning id;
$$;

-- EczaciPosQueueUpdateStatusTransaction: the register's state of a queued sale and what was paid; a
-- finished sale is no longer locked. Returns the id (no row when there is none).
create or replace function fun_eczacipos_queue_list_status_update(_id integer, _status text, _finished boolean, _terminalserialnumber text,
    _updatedate timestamp, _documentno text, _aciklama text, _cashamount numeric, _creditcardfirstamount numeric,
    _creditcardsecondamount numeric, _openaccountamount numeric, _efttransferamount numeric)
returns setof integer
language sql
as $$
    update ralsarel_tbl_eczacipos_queue_list set status = _status, finished = coalesce(_finished, false),
        locked = locked and not coalesce(_finished, false),
        terminalserialnumber = coalesce(_terminalserialnumber, terminalserialnumber),
        updatedate = case when _updatedate is null or _updatedate < timestamp '1900-01-01' then localtimestamp else _updatedate end,
        documentno = coalesce(_documentno, documentno), islemaciklama = _aciklama,
        cashamount = coalesce(_cashamount, cashamount), creditcardfirstamount = coalesce(_creditcardfirstamount, creditcardfirstamount),
        creditcardsecondamount = coalesce(_creditcardsecondamount, creditcardsecondamount),
        openaccountamount = coalesce(_openaccountamount, openaccountamount), efttransferamount = coalesce(_efttransferamount, efttransferamount)
    where id = _id
    returning id;
$$;

-- EczaciPosQueueSendUpdateTransaction: what the register posted for a queued sale (invoice, payment,
-- customer, amounts); the sale's register number becomes the document number. Returns the id, 0
-- when there is no such queued sale.
create or replace function fun_eczacipos_queue_list_after_post_update(_id integer, _satis_fatura_id integer, _invoiceid_post bigint,
    _date_post timestamp, _pospaymentid_post bigint, _status text, _finished boolean, _totalamount numeric, _currentidentifier text,
    _currentfirstname text, _currentlastname text, _currentcity text, _currentdistrict text, _currentemail text, _currenttitle text,
    _currenttaxofficecode text, _recsource text, _cashamount numeric, _creditcardfirstamount numeric, _creditcardsecondamount numeric,
    _openaccountamount numeric, _efttransferamount numeric, _explanation text, _currentidentifier_post text, _currentfirstname_post text,
    _currentlastname_post text, _totalamount_post numeric, _updatedate timestamp, _aciklama text, _terminalserialnumber text)
returns integer
language plpgsql
as $$
declare
    _satir ralsarel_tbl_eczacipos_queue_list;
begin
    update ralsarel_tbl_eczacipos_queue_list set
        satis_fatura_id = coalesce(nullif(_satis_fatura_id, 0), satis_fatura_id), invoiceid_post = coalesce(_invoiceid_post, 0),
        date_post = case when _date_post is null or _date_post < timestamp '1900-01-01' then date_post else _date_post end,
        pospaymentid_post = coalesce(_pospaymentid_post, 0), status = _status, finished = coalesce(_finished, false),
        locked = locked and not coalesce(_finished, false),
        totalamount = coalesce(_totalamount, totalamount), currentidentifier = coalesce(_currentidentifier, currentidentifier),
        currentfirstname = coalesce(_currentfirstname, currentfirstname), currentlastname = coalesce(_currentlastname, currentlastname),
        currentcity = coalesce(_currentcity, currentcity), currentdistrict = coalesce(_currentdistrict, currentdistrict),
        currentemail = coalesce(_currentemail, currentemail), currenttitle = coalesce(_currenttitle, currenttitle),
        currenttaxofficecode = coalesce(_currenttaxofficecode, currenttaxofficecode), recsource = coalesce(_recsource, recsource),
        cashamount = coalesce(_cashamount, cashamount), creditcardfirstamount = coalesce(_creditcardfirstamount, creditcardfirstamount),
        creditcardsecondamount = coalesce(_creditcardsecondamount, creditcardsecondamount),
        openaccountamount = coalesce(_openaccountamount, openaccountamount), efttransferamount = coalesce(_efttransferamount, efttransferamount),
        explanation = _explanation, currentidentifier_post = _currentidentifier_post, currentfirstname_post = _currentfirstname_post,
        currentlastname_post = _currentlastname_post, totalamount_post = coalesce(_totalamount_post, 0),
        updatedate = case when _updatedate is null or _updatedate < timestamp '1900-01-01' then localtimestamp else _updatedate end,
        islemaciklama = _aciklama, terminalserialnumber = _terminalserialnumber
    where id = _id
    returning * into _satir;
    if _satir.id is null then
        return 0;
    end if;
    if coalesce(_satir.documentno, '') <> '' then
        update ralsarel_tbl_satis_fatura set yazarkasa_no = _satir.documentno where id = _satir.satis_fatura_id;
    end if;
    return _satir.id;
end;
$$;

-- OkcFisSaveTransaction: a receipt a register printed. Returns the id.
create or replace function fun_ralsarel_tbl_fis_insert(_fis_no integer, _z_no integer, _fis_tarihi timestamp, _fis_turu integer, _okc_id integer,
    _islem_id integer, _islem_tipi integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_fis (fis_no, z_no, fis_tarihi, fis_turu, okc_id, islem_id, islem_tipi)
    values (coalesce(_fis_no, 0), coalesce(_z_no, 0),
            case when _fis_tarihi is null or _fis_tarihi < timestamp '1900-01-01' then localtimestamp else _fis_tarihi end,
            coalesce(_fis_turu, 0), coalesce(_okc_id, 0), coalesce(_islem_id, 0), coalesce(_islem_tipi, 0))
    returning id;
$$;

-- OKCListSaveTransaction: a register (no id: a new one). A new or re-activated register is refused
-- when its device type already has as many active registers as it allows (max_device_count above 0).
-- Returns the id.
create or replace function fun_okc_list_save(_id integer, _okc_name text, _conected_pc_name text, _shared boolean, _active boolean,
    _okc_setting text, _okc_types_id integer, _deleted boolean)
returns integer
language plpgsql
as $$
declare
    _okc_id integer := nullif(_id, 0);
    _en_fazla integer;
begin
    if coalesce(_active, false) and not coalesce(_deleted, false) then
        select max_device_count into _en_fazla from ralsarel_tbl_okc_types where id = _okc_types_id;
        if coalesce(_en_fazla, 0) > 0 and (select count(*) from ralsarel_tbl_okc o where o.okc_types_id = _okc_types_id and o.active
                                           and not o.deleted and o.id <> coalesce(_okc_id, 0)) >= _en_fazla then
            raise exception 'Bu cihaz tipi için en fazla % yazarkasa tanımlanabilir.', _en_fazla;
        end if;
    end if;
    if _okc_id is null then
        insert into ralsarel_tbl_okc (okc_name, connected_pc_name, shared, active, okc_setting, okc_types_id, deleted)
        values (_okc_name, _conected_pc_name, coalesce(_shared, false), coalesce(_active, false), _okc_setting, coalesce(_okc_types_id, 0),
                coalesce(_deleted, false))
        returning id into _okc_id;
    else
        update ralsarel_tbl_okc set okc_name = coalesce(_okc_name, okc_name), connected_pc_name = coalesce(_conected_pc_name, connected_pc_name),
            shared = coalesce(_shared, shared), active = coalesce(_active, active), okc_setting = coalesce(_okc_setting, okc_setting),
            okc_types_id = coalesce(nullif(_okc_types_id, 0), okc_types_id), deleted = coalesce(_deleted, deleted)
        where id = _okc_id;
        if not found then
            raise exception 'Yazarkasa bulunamadı: %', _okc_id;
        end if;
    end if;
    return _okc_id;
end;
$$;

-- OKCListTransaction: the registers under every filter given (null leaves it out; the name matches in part).
create or replace function fun_okc_list_select(_id integer, _okc_name text, _connected_pc_name text, _shared boolean, _active boolean,
    _status integer, _deleted boolean, _okc_types_id integer)
returns setof ralsarel_view_okc_list
language sql stable
as $$
    select * from ralsarel_view_okc_list v
    where (_id is null or v.id = _id)
      and (_okc_name is null or v.okc_name ilike '%' || _okc_name || '%')
      and (_connected_pc_name is null or v.connected_pc_name = _connected_pc_name)
      and (_shared is null or v.shared = _shared)
      and (_active is null or v.active = _active)
      and (_status is null or v.status = _status)
      and (_deleted is null or v.deleted = _deleted)
      and (_okc_types_id is null or v.okc_types_id = _okc_types_id)
    order by v.id;
$$;

-- OKCDeleteControlTransaction: a register can be deleted when no receipt waits in its queue (state 0).
create or replace function fun_okc_delete_control(_id integer)
returns table (silinebilir boolean)
language sql stable
as $$
    select not exists (select 1 from ralsarel_tbl_okc_queue q where q.okc_id = _id and q.durum = 0);
$$;

create or replace function fun_okc_device_model_document_selectall()
returns setof ralsarel_tbl_okc_device_model_document
language sql stable
as $$
    select * from ralsarel_tbl_okc_device_model_document order by device_mark, model, id;
$$;

-- OKCTypesListTransaction: the register device types under every filter given.
create or replace function fun_okc_types_list_select(_id integer, _device_mark text, _device_active boolean, _max_device_count integer,
    _device_type integer)
returns setof ralsarel_tbl_okc_types
language sql stable
as $$
    select * from ralsarel_tbl_okc_types t
    where (_id is null or t.id = _id)
      and (_device_mark is null or t.device_mark = _device_mark)
      and (_device_active is null or t.device_active = _device_active)
      and (_max_device_count is null or t.max_device_count = _max_device_count)
      and (_device_type is null or t.device_type = _device_type)
    order by t.id;
$$;

-- OKCStatusUpdateTransaction: a register's state; its queue count is the receipts waiting for it.
-- Returns the register's id.
create or replace function fun_okc_status_update(_okc_id integer, _status integer)
returns integer
language plpgsql
as $$
declare
    _kuyruk integer;
begin
    select count(*) into _kuyruk from ralsarel_tbl_okc_queue where okc_id = _okc_id and durum = 0;
    update ralsarel_tbl_okc_status set status = coalesce(_status, 0), last_update_time = localtimestamp,
        last_connected_time = case when coalesce(_status, 0) > 0 then localtimestamp else last_connected_time end, queue_count = _kuyruk
    where okc_id = _okc_id;
    if not found then
        insert into ralsarel_tbl_okc_status (okc_id, status, last_update_time, last_connected_time, queue_count)
        values (_okc_id, coalesce(_status, 0), localtimestamp, case when coalesce(_status, 0) > 0 then localtimestamp end, _kuyruk);
    end if;
    return _okc_id;
end;
$$;

-- The order in which a computer uses the registers: one row a register and computer.
create or replace function fun_okc_pc_order_list_save(_okc_id integer, _pc_name text, _order_no integer)
returns integer
language plpgsql
as $$
declare
    _sira_id integer;
begin
    update ralsarel_tbl_okc_pc_order set order_no = coalesce(_order_no, 0) where okc_id = _okc_id and pc_name = _pc_name
    returning id into _sira_id;
    if _sira_id is null then
        insert into ralsarel_tbl_okc_pc_order (okc_id, pc_name, order_no) values (_okc_id, _pc_name, coalesce(_order_no, 0))
        returning id into _sira_id;
    end if;
    return _sira_id;
end;
$$;

create or replace function fun_okc_pc_order_list_delete(_pc_name text)
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    delete from ralsarel_tbl_okc_pc_order where pc_name = _pc_name;
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

create or replace function fun_okc_pc_order_list_select(_pc_name text)
returns setof ralsarel_view_okc_order_list
language sql stable
as $$
    select * from ralsarel_view_okc_order_list where pc_name = _pc_name and not deleted order by order_no, id;
$$;

-- YazarkasaSettingTransaction: the settings of a register type (0: every type).
create or replace function fun_yazarkasa_bilgi_getir(_yazarkasa_turu integer)
returns setof ralsarel_sys_yazarkasa_settings
language sql stable
as $$
    select * from ralsarel_sys_yazarkasa_settings where coalesce(_yazarkasa_turu, 0) = 0 or yazarkasa_turu = _yazarkasa_turu;
$$;

-- ---------------------------------------------------------------------------------------------
-- A sale's receipt (YazarkasaSendSellTransaction, EczaciPOSSendSaleTransaction)
-- ---------------------------------------------------------------------------------------------

-- The sale is sent to the register: it is marked "-" (sent, no receipt number yet) unless the
-- register already gave it a number. Returns the id.
create or replace function fun_satis_fatura_yazarkasa_gonder(_satis_fatura_id integer)
returns setof integer
language sql
as $$
    update ralsarel_tbl_satis_fatura set yazarkasa_no = coalesce(nullif(yazarkasa_no, ''), '-') where id = _satis_fatura_id returning id;
$$;

-- The sale's lines as the receipt prints them: the amount after every discount and before it, VAT,
-- the register department of the VAT rate (1 up to 1%, 2 up to 10%, 3 above), the kind (0 drug:
-- Rx list ids under 500000, 1 other), and for a prescription the patient's price difference (with
-- the pharmacy's share), the patient's contribution and the line's own discounts.
create or replace function fun_satis_pos_kalem_bilgi_getir(_satis_fatura_id integer)
returns table (satis_fatura_id integer, urunid integer, urunadi text, urunplu text, urun_barkod text, urunadet integer, toplamtutar numeric,
    indirimsiztutar numeric, kdvoran numeric, departmentno integer, uruntipi integer, hastafark numeric, eczane_farki numeric,
    hastakatilim numeric, kalemiskontotutari numeric, majistral_icerik boolean)
language sql stable
as $$
    select k.satis_fatura_id, k.urun_id, m.urun_adi::text, m.plu_numarasi, m.urun_barkod::text, k.verilen_adet,
           k.genel_iskonto_sonrasi_toplam_brut_tutar, k.toplam_iskontosuz_tutar, k.gecerli_kdv_orani,
           case when k.gecerli_kdv_orani <= 1 then 1 when k.gecerli_kdv_orani <= 10 then 2 else 3 end,
           case when k.urun_id < 500000 then 0 else 1 end,
           k.toplam_fark, k.eczane_farki, k.hasta_payi_tutar,
           k.satir_iskontosu_tutar + k.kampanya_iskontosu_tutar + k.kofre_iskontosu_tutar, k.majistral_icerik
    from ralsarel_tbl_satis_fatura_kalem k
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    where k.satis_fatura_id = _satis_fatura_id
    order by k.id;
$$;

-- The sale's payments as the receipt groups them (1 cash, 2 card with its POS, 3 on account, 4
-- promotion: the patient discount, 6 transfer), from the sale's account movements (CariDefines:
-- 1 cash, 2 card, 3 open account, 4 transfer, 5 patient discount).
create or replace function fun_satis_pos_odeme_bilgi_getir(_satis_fatura_id integer)
returns table (odeme_tipi integer, tutar numeric, pos_banka_no integer)
language sql stable
as $$
    select case h.odeme_tipi when 4 then 6 when 5 then 4 else h.odeme_tipi end,
           case when h.tutar <> 0 then h.tutar else h.alacak end, h.banka_pos_id
    from ralsarel_tbl_cari_hareket_v2 h
    where h.islem_tipi = 2 and h.islem_id = _satis_fatura_id and h.odeme_tipi between 1 and 5
    order by h.id;
$$;

-- The sale's prescription: the patient's shares paid by hand, the price difference and the drug
-- contribution (and whether it is paid by hand).
create or replace function fun_satis_pos_recete_bilgi_getir(_satis_fatura_id integer)
returns table (fatura_id integer, islem_no text, erecete_no text, recete_tarihi timestamp, il_katki_payi numeric, fiyat_farki numeric,
    mua_kat_payi_elden numeric, rec_kat_payi_elden numeric, ilac_katilim_payi_elden boolean)
language sql stable
as $$
    select r.fatura_id, r.islem_no::text, r.erecete_no::text, r.recete_tarihi, r.il_katki_payi, r.fiyat_farki, r.mua_kat_payi_elden,
           r.rec_kat_payi_elden, r.ilac_katilim_payi_elden
    from ralsarel_tbl_satis_recete r where r.fatura_id = _satis_fatura_id order by r.id;
$$;

-- The patient of the sale (its prescription's patient, else the sale's).
create or replace function fun_satis_pos_hasta_bilgi_getir(_satis_fatura_id integer)
returns table (id integer, tckn text)
language sql stable
as $$
    select h.id, h.tckn::text from ralsarel_tbl_satis_fatura s
    left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
    join ralsarel_tbl_cari_hasta h on h.id = coalesce(nullif(r.hasta_id, 0), nullif(s.hasta_id, 0), s.cari_id)
    where s.id = _satis_fatura_id limit 1;
$$;

create or replace function fun_satis_eczacipos_hasta_bilgi_getir(_satis_fatura_id integer)
returns table (id integer, tckn text, adi text, soyadi text, sehir text, ilce text, email text)
language sql stable
as $$
    select h.id, h.tckn::text, h.adi::text, h.soyadi::text, h.sehir, h.ilce, h.email from ralsarel_tbl_satis_fatura s
    left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
    join ralsarel_tbl_cari_hasta h on h.id = coalesce(nullif(r.hasta_id, 0), nullif(s.hasta_id, 0), s.cari_id)
    where s.id = _satis_fatura_id limit 1;
$$;

-- What the sale leaves its account owing: its own movements' debt less what was paid for it (cash,
-- card, cheque or bond, as the account statement counts them), 0 when nothing.
create or replace function fun_satis_pos_borc_bilgi_getir(_satis_fatura_id integer)
returns table (kalan_borc numeric)
language sql stable
as $$
    select greatest(coalesce(sum(h.borc - h.alacak
                                 - case when h.borc = 0 and h.alacak = 0 and h.odeme_tipi between 1 and 4 then h.tutar else 0 end), 0), 0)
    from ralsarel_tbl_cari_hareket_v2 h
    where h.islem_tipi = 2 and h.islem_id = _satis_fatura_id
      and h.cari_id = (select coalesce(nullif(s.cari_id, 0), s.hasta_id) from ralsarel_tbl_satis_fatura s where s.id = _satis_fatura_id);
$$;

-- ---------------------------------------------------------------------------------------------
-- Sales bonus targets (Prim)
-- ---------------------------------------------------------------------------------------------
-- A target is kept as one XML text (ralsarel_tbl_prim_hedef); the analyses of turnover, products and
-- credit against the targets are the SQL of CommandBuilderHelper.

create or replace function fun_prim_hedef_insert(_id integer, _xml text)
returns integer
language sql
as $$
    insert into ralsarel_tbl_prim_hedef (xml) values (_xml) returning id;
$$;

create or replace function fun_prim_hedef_update(_id integer, _xml text)
returns setof integer
language sql
as $$
    update ralsarel_tbl_prim_hedef set xml = _xml where id = _id returning id;
$$;

create or replace function fun_prim_hedef_delete(_id integer)
returns setof integer
language sql
as $$
    delete from ralsarel_tbl_prim_hedef where id = _id returning id;
$$;

create or replace function fun_prim_hedef_select_all()
returns setof ralsarel_tbl_prim_hedef
language sql stable
as $$
    select * from ralsarel_tbl_prim_hedef order by id;
$$;

-- The sales a prim target counts (PrimHedefDataSelectTransaction, through fun_prim_hedef_select and
-- fun_prim_hedef_hafta_select), per user (the user who logged the sale, operation type 7) and period
-- (_donem as date_trunc takes it: 'month', or 'week' from the week's Monday), or for every user together
-- (_tum_kullanicilar): the amount after discounts and the units sold. Filters: the sale type
-- (_prim_secenek_tipi 2 retail, 3 prescription, else all), the products (none: all), the working days
-- (.NET DayOfWeek, 0 Sunday; none: all), the duty hours from _nobet_baslangic to _nobet_bitis left out
-- (_nobetleri_dahil_etme), the prescription's institution (_kurum_id) or its parent (_ana_kurum_id),
-- Medula invoice type ('-1': all), prescription type and the highest general discount (0: none).
create or replace function fun_prim_hedef_donem_select(_donem text, _user_id integer[], _prim_secenek_tipi integer,
    _urun_id_list integer[], _tum_kullanicilar boolean, _days integer[], _nobetleri_dahil_etme boolean,
    _nobet_baslangic timestamp, _nobet_bitis timestamp, _ana_kurum_id integer, _kurum_id integer, _medula_fatura_turu text,
    _recete_tipi text, _max_iskonto numeric)
returns table (hedef_secenek text, donem timestamp, toplam_fiyat numeric, toplam_adet numeric)
language sql stable
as $$
    select case when coalesce(_tum_kullanicilar, false) then 'Tüm Kullanıcılar' else coalesce(u.kullanici_adi::text, l.user_id::text) end,
           date_trunc(_donem, s.satis_tarih), coalesce(sum(k.genel_iskonto_sonrasi_toplam_brut_tutar), 0),
           coalesce(sum(k.verilen_adet), 0)::numeric
    from ralsarel_tbl_satis_fatura s
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = s.id
    join lateral (select min(x.user_id) as user_id from ralsarel_tbl_user_log x where x.target_id = s.id and x.operation_type = 7) l on l.user_id is not null
    left join ralsarel_tbl_kullanicilar u on u.id = l.user_id
    left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
    left join ralsarel_tbl_cari_kurum kr on kr.id = r.kurum_id
    where (coalesce(_tum_kullanicilar, false) or coalesce(cardinality(_user_id), 0) = 0 or l.user_id = any(_user_id))
      and (coalesce(_prim_secenek_tipi, 0) < 2 or s.islem_tipi = case when _prim_secenek_tipi = 2 then 1 else 4 end)
      and (coalesce(cardinality(_urun_id_list), 0) = 0 or k.urun_id = any(_urun_id_list))
      and (coalesce(cardinality(_days), 0) = 0 or extract(dow from s.satis_tarih)::integer = any(_days))
      and (not coalesce(_nobetleri_dahil_etme, false) or _nobet_baslangic is null or _nobet_bitis is null
           or not (s.satis_tarih between _nobet_baslangic and _nobet_bitis))
      and (coalesce(_kurum_id, 0) = 0 or r.kurum_id = _kurum_id)
      and (coalesce(_ana_kurum_id, 0) = 0 or (kr.ana_kurum and r.kurum_id = _ana_kurum_id))
      and (coalesce(_medula_fatura_turu, '-1') = '-1' or r.medula_fatura_tipi = _medula_fatura_turu)
      and (coalesce(_recete_tipi, '') = '' or r.recete_turu = _recete_tipi)
      and (coalesce(_max_iskonto, 0) <= 0 or s.satis_oran_iskonto <= _max_iskonto)
    group by 1, 2
    order by 1, 2;
$$;

-- PrimHedefDataSelectTransaction: the sales a target counts per month (fun_prim_hedef_donem_select).
-- _sirali_dagitim and _aciklama concern how the target is shared out and named, not which sales count.
create or replace function fun_prim_hedef_select(_user_id integer[], _prim_secenek_tipi integer, _sirali_dagitim boolean, _urun_id_list integer[],
    _aciklama text, _tum_kullanicilar boolean, _days integer[], _nobetleri_dahil_etme boolean, _nobet_baslangic timestamp,
    _nobet_bitis timestamp, _ana_kurum_id integer, _kurum_id integer, _medula_fatura_turu text, _recete_tipi text, _max_iskonto numeric)
returns table (hedef_secenek text, donem timestamp, toplam_fiyat numeric, toplam_adet numeric)
language sql stable
as $$
    select * from fun_prim_hedef_donem_select('month', _user_id, _prim_secenek_tipi, _urun_id_list, _tum_kullanicilar, _days,
        _nobetleri_dahil_etme, _nobet_baslangic, _nobet_bitis, _ana_kurum_id, _kurum_id, _medula_fatura_turu, _recete_tipi,
        _max_iskonto);
$$;

-- The same per week (from the week's Monday).
create or replace function fun_prim_hedef_hafta_select(_user_id integer[], _prim_secenek_tipi integer, _sirali_dagitim boolean, _urun_id_list integer[],
    _aciklama text, _tum_kullanicilar boolean, _days integer[], _nobetleri_dahil_etme boolean, _nobet_baslangic timestamp,
    _nobet_bitis timestamp, _ana_kurum_id integer, _kurum_id integer, _medula_fatura_turu text, _recete_tipi text, _max_iskonto numeric)
returns table (hedef_secenek text, donem timestamp, toplam_fiyat numeric, toplam_adet numeric)
language sql stable
as $$
    select * from fun_prim_hedef_donem_select('week', _user_id, _prim_secenek_tipi, _urun_id_list, _tum_kullanicilar, _days,
        _nobetleri_dahil_etme, _nobet_baslangic, _nobet_bitis, _ana_kurum_id, _kurum_id, _medula_fatura_turu, _recete_tipi,
        _max_iskonto);
$$;

-- PrimHedefAnalizHastaVeresiyeTransaction: the debts (movements with a debit) of the listed accounts
-- (none: every account) in the dates.
create or replace function fun_prim_hedef_veresiye_select_by_id_list(_ids integer[], _startdate timestamp, _enddate timestamp)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
    select * from ralsarel_tbl_cari_hareket_v2 h
    where h.borc > 0 and (coalesce(cardinality(_ids), 0) = 0 or h.cari_id = any(_ids))
      and (_startdate is null or _startdate < timestamp '1900-01-01' or coalesce(h.islem_tarihi, h.tarih) >= _startdate::date)
      and (_enddate is null or _enddate < timestamp '1900-01-01' or coalesce(h.islem_tarihi, h.tarih) < _enddate::date + 1)
    order by h.cari_id, coalesce(h.islem_tarihi, h.tarih), h.id;
$$;
