-- The functions of part 003's products area: product cards and their barcodes, equivalents,
-- notes and labels, the inventory trail and QR codes of a product, product merging, product groups and
-- keywords, campaigns and discount groups, the basket, prices and exchange rates, and what part 001's
-- MustahzarHelper and part 007's static data read. Views and added tables: 015_views_29_products.sql.
-- Ids of product cards: under 500000 the Rx list, 500000-999999 the retail list, 10000000 the
-- magistral product; cards made in the pharmacy take ids from 1000001 up.

-- The product cards ------------------------------------------------------------------------------

-- ProductInsertTransaction: every column of the row, in the row's order. A card without an id takes
-- the next pharmacy id (not one a deleted card had); a barcode that another card or extra barcode already holds (leading zeros
-- aside) is refused.
create or replace function fun_mustahzar_temel_insert(
    _urun_id integer, _urun_barkod text, _kamu_kodu text, _urun_adi text, _recete_tipi text,
    _uretici_firma text, _raf_yeri text, _ilac_kdv_oran numeric, _depocu_fiyat numeric,
    _eczane_fiyat numeric, _eczane_kar_orani numeric, _fiyat_tarih timestamp, _stok_miktari integer,
    _kritik_stok_miktari integer, _guncelleme_tarihi timestamp, _kk_iskontosu numeric,
    _icsel_miktar integer, _takibi_zorunlu integer, _ilac_tipi integer, _eczane_kar_tutar numeric,
    _kamu_fiyat numeric, _karliliga_tabi_birim_maliyet numeric, _karekod_bildirimi_zorunlu boolean,
    _aktarimda_birim_miktari_sor boolean, _kullanici_fiyat_1 numeric,
    _kullanici_fiyat_1_son_tarih timestamp, _kullanici_fiyat_2 numeric,
    _kullanici_fiyat_2_son_tarih timestamp, _optimum_stok integer, _kritik_stok_gun integer,
    _optimum_stok_gun integer, _mf_birim_maliyet_hesaba_dahil_etme boolean, _firma_id integer,
    _miad_takip_et boolean, _satis_listesi_aktif boolean, _uparams text, _birimoran numeric, _olcu integer,
    _atc text, _jenerik integer, _ruhsat_veren integer, _olcu_ad text, _kutu text, _resim_no integer,
    _kullanim integer, _ozel integer, _proskubkt integer, _rxesdeger integer, _gebelik text, _aciklama text,
    _kaynak integer, _ozel_urun_kodu text, _oparams text, _edak_kodu text, _medula_tanim text,
    _sgketkinkod text, _birimadet numeric, _birimadetbirim text, _hastanemiktar numeric, _hastanebirim text,
    _ozel_fiyat numeric, _satis_filtreleme_tipi integer, _urun_notunu_faturada_goster boolean,
    _plu_numarasi text, _plu_maske text, _urun_grup integer, _search_text text,
    _recetesiz_satilamaz_aktif boolean, _fiyat_farki_al boolean, _manuel_fiyat_farki numeric,
    _urun_fiyat_secimi integer, _emanet_verilemez boolean, _uretimyeri text, _kisitli_recete boolean,
    _uts_urun boolean, _eczane_farki numeric)
returns table (urun_id integer)
language plpgsql
as $$
declare
    _yeni_id integer := case when _urun_id > 0 then _urun_id end;
begin
    if coalesce(ltrim(_urun_barkod, '0'), '') <> '' and exists (
        select 1 from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(_urun_barkod, '0')
        union all
        select 1 from ralsarel_tbl_ek_barkod b where ltrim(b.urun_barkod, '0') = ltrim(_urun_barkod, '0')) then
        raise exception 'Barkod başka bir ürüne kayıtlı: %', _urun_barkod;
    end if;
    if _yeni_id is null then
        lock table ralsarel_tbl_mustahzar_temel in share row exclusive mode;
        select greatest(coalesce(max(x.urun_id), 0) + 1, 1000001) into _yeni_id
        from (select m.urun_id from ralsarel_tbl_mustahzar_temel m union all select d.urun_id from ralsarel_tbl_mustahzar_temel_deleted d) x
        where x.urun_id > 1000000 and x.urun_id <> 10000000;
        if _yeni_id = 10000000 then
            _yeni_id := 10000001;
        end if;
    end if;
    return query
    insert into ralsarel_tbl_mustahzar_temel (urun_id,
    urun_barkod, kamu_kodu, urun_adi, recete_tipi, uretici_firma, raf_yeri, ilac_kdv_oran, depocu_fiyat,
    eczane_fiyat, eczane_kar_orani, fiyat_tarih, stok_miktari, kritik_stok_miktari, guncelleme_tarihi,
    kk_iskontosu, icsel_miktar, takibi_zorunlu, ilac_tipi, eczane_kar_tutar, kamu_fiyat,
    karliliga_tabi_birim_maliyet, karekod_bildirimi_zorunlu, aktarimda_birim_miktari_sor,
    kullanici_fiyat_1, kullanici_fiyat_1_son_tarih, kullanici_fiyat_2, kullanici_fiyat_2_son_tarih,
    optimum_stok, kritik_stok_gun, optimum_stok_gun, mf_birim_maliyet_hesaba_dahil_etme, firma_id,
    miad_takip_et, satis_listesi_aktif, uparams, birimoran, olcu, atc, jenerik, ruhsat_veren, olcu_ad,
    kutu, resim_no, kullanim, ozel, proskubkt, rxesdeger, gebelik, aciklama, kaynak, ozel_urun_kodu,
    oparams, edak_kodu, medula_tanim, sgketkinkod, birimadet, birimadetbirim, hastanemiktar, hastanebirim,
    ozel_fiyat, satis_filtreleme_tipi, urun_notunu_faturada_goster, plu_numarasi, plu_maske, urun_grup,
    search_text, recetesiz_satilamaz_aktif, fiyat_farki_al, manuel_fiyat_farki, urun_fiyat_secimi,
    emanet_verilemez, uretimyeri, kisitli_recete, uts_urun, eczane_farki)
    values (_yeni_id,
    _urun_barkod, _kamu_kodu, _urun_adi, _recete_tipi, _uretici_firma, _raf_yeri, _ilac_kdv_oran,
    _depocu_fiyat, _eczane_fiyat, _eczane_kar_orani, _fiyat_tarih, _stok_miktari, _kritik_stok_miktari,
    _guncelleme_tarihi, _kk_iskontosu, _icsel_miktar, _takibi_zorunlu, _ilac_tipi, _eczane_kar_tutar,
    _kamu_fiyat, _karliliga_tabi_birim_maliyet, _karekod_bildirimi_zorunlu, _aktarimda_birim_miktari_sor,
    _kullanici_fiyat_1, _kullanici_fiyat_1_son_tarih, _kullanici_fiyat_2, _kullanici_fiyat_2_son_tarih,
    _optimum_stok, _kritik_stok_gun, _optimum_stok_gun, _mf_birim_maliyet_hesaba_dahil_etme, _firma_id,
    _miad_takip_et, _satis_listesi_aktif, _uparams, _birimoran, _olcu, _atc, _jenerik, _ruhsat_veren,
    _olcu_ad, _kutu, _resim_no, _kullanim, _ozel, _proskubkt, _rxesdeger, _gebelik, _aciklama, _kaynak,
    _ozel_urun_kodu, _oparams, _edak_kodu, _medula_tanim, _sgketkinkod, _birimadet, _birimadetbirim,
    _hastanemiktar, _hastanebirim, _ozel_fiyat, _satis_filtreleme_tipi, _urun_notunu_faturada_goster,
    _plu_numarasi, _plu_maske, _urun_grup, _search_text, _recetesiz_satilamaz_aktif, _fiyat_farki_al,
    _manuel_fiyat_farki, _urun_fiyat_secimi, _emanet_verilemez, _uretimyeri, _kisitli_recete, _uts_urun,
    _eczane_farki)
    returning ralsarel_tbl_mustahzar_temel.urun_id;
end;
$$;

-- ProductUpdateTransaction: every column of the row, in the row's order. The stock stays as the
-- inventory trail and the stock counts keep it.
create or replace function fun_mustahzar_temel_update(
    _urun_id integer, _urun_barkod text, _kamu_kodu text, _urun_adi text, _recete_tipi text,
    _uretici_firma text, _raf_yeri text, _ilac_kdv_oran numeric, _depocu_fiyat numeric,
    _eczane_fiyat numeric, _eczane_kar_orani numeric, _fiyat_tarih timestamp, _stok_miktari integer,
    _kritik_stok_miktari integer, _guncelleme_tarihi timestamp, _kk_iskontosu numeric,
    _icsel_miktar integer, _takibi_zorunlu integer, _ilac_tipi integer, _eczane_kar_tutar numeric,
    _kamu_fiyat numeric, _karliliga_tabi_birim_maliyet numeric, _karekod_bildirimi_zorunlu boolean,
    _aktarimda_birim_miktari_sor boolean, _kullanici_fiyat_1 numeric,
    _kullanici_fiyat_1_son_tarih timestamp, _kullanici_fiyat_2 numeric,
    _kullanici_fiyat_2_son_tarih timestamp, _optimum_stok integer, _kritik_stok_gun integer,
    _optimum_stok_gun integer, _mf_birim_maliyet_hesaba_dahil_etme boolean, _firma_id integer,
    _miad_takip_et boolean, _satis_listesi_aktif boolean, _uparams text, _birimoran numeric, _olcu integer,
    _atc text, _jenerik integer, _ruhsat_veren integer, _olcu_ad text, _kutu text, _resim_no integer,
    _kullanim integer, _ozel integer, _proskubkt integer, _rxesdeger integer, _gebelik text, _aciklama text,
    _kaynak integer, _ozel_urun_kodu text, _oparams text, _edak_kodu text, _medula_tanim text,
    _sgketkinkod text, _birimadet numeric, _birimadetbirim text, _hastanemiktar numeric, _hastanebirim text,
    _ozel_fiyat numeric, _satis_filtreleme_tipi integer, _urun_notunu_faturada_goster boolean,
    _plu_numarasi text, _plu_maske text, _urun_grup integer, _search_text text,
    _recetesiz_satilamaz_aktif boolean, _fiyat_farki_al boolean, _manuel_fiyat_farki numeric,
    _urun_fiyat_secimi integer, _emanet_verilemez boolean, _uretimyeri text, _kisitli_recete boolean,
    _uts_urun boolean, _eczane_farki numeric)
returns void
language sql
as $$
    update ralsarel_tbl_mustahzar_temel set (
    urun_barkod, kamu_kodu, urun_adi, recete_tipi, uretici_firma, raf_yeri, ilac_kdv_oran, depocu_fiyat,
    eczane_fiyat, eczane_kar_orani, fiyat_tarih, kritik_stok_miktari, guncelleme_tarihi, kk_iskontosu,
    icsel_miktar, takibi_zorunlu, ilac_tipi, eczane_kar_tutar, kamu_fiyat, karliliga_tabi_birim_maliyet,
    karekod_bildirimi_zorunlu, aktarimda_birim_miktari_sor, kullanici_fiyat_1, kullanici_fiyat_1_son_tarih,
    kullanici_fiyat_2, kullanici_fiyat_2_son_tarih, optimum_stok, kritik_stok_gun, optimum_stok_gun,
    mf_birim_maliyet_hesaba_dahil_etme, firma_id, miad_takip_et, satis_listesi_aktif, uparams, birimoran,
    olcu, atc, jenerik, ruhsat_veren, olcu_ad, kutu, resim_no, kullanim, ozel, proskubkt, rxesdeger,
    gebelik, aciklama, kaynak, ozel_urun_kodu, oparams, edak_kodu, medula_tanim, sgketkinkod, birimadet,
    birimadetbirim, hastanemiktar, hastanebirim, ozel_fiyat, satis_filtreleme_tipi,
    urun_notunu_faturada_goster, plu_numarasi, plu_maske, urun_grup, search_text, recetesiz_satilamaz_aktif,
    fiyat_farki_al, manuel_fiyat_farki, urun_fiyat_secimi, emanet_verilemez, uretimyeri, kisitli_recete,
    uts_urun, eczane_farki) = (
    _urun_barkod, _kamu_kodu, _urun_adi, _recete_tipi, _uretici_firma, _raf_yeri, _ilac_kdv_oran,
    _depocu_fiyat, _eczane_fiyat, _eczane_kar_orani, _fiyat_tarih, _kritik_stok_miktari, _guncelleme_tarihi,
    _kk_iskontosu, _icsel_miktar, _takibi_zorunlu, _ilac_tipi, _eczane_kar_tutar, _kamu_fiyat,
    _karliliga_tabi_birim_maliyet, _karekod_bildirimi_zorunlu, _aktarimda_birim_miktari_sor,
    _kullanici_fiyat_1, _kullanici_fiyat_1_son_tarih, _kullanici_fiyat_2, _kullanici_fiyat_2_son_tarih,
    _optimum_stok, _kritik_stok_gun, _optimum_stok_gun, _mf_birim_maliyet_hesaba_dahil_etme, _firma_id,
    _miad_takip_et, _satis_listesi_aktif, _uparams, _birimoran, _olcu, _atc, _jenerik, _ruhsat_veren,
    _olcu_ad, _kutu, _resim_no, _kullanim, _ozel, _proskubkt, _rxesdeger, _gebelik, _aciklama, _kaynak,
    _ozel_urun_kodu, _oparams, _edak_kodu, _medula_tanim, _sgketkinkod, _birimadet, _birimadetbirim,
    _hastanemiktar, _hastanebirim, _ozel_fiyat, _satis_filtreleme_tipi, _urun_notunu_faturada_goster,
    _plu_numarasi, _plu_maske, _urun_grup, _search_text, _recetesiz_satilamaz_aktif, _fiyat_farki_al,
    _manuel_fiyat_farki, _urun_fiyat_secimi, _emanet_verilemez, _uretimyeri, _kisitli_recete, _uts_urun,
    _eczane_farki)
    where urun_id = _urun_id;
$$;

-- ProductDeleteTransaction: a card with inventory movements is refused (ProductIsAvailableForDelete
-- tells the user why); otherwise it is kept in ralsarel_tbl_mustahzar_temel_deleted and goes with
-- the rows that belong to it alone.
create or replace function fun_mustahzar_temel_delete(_urun_id integer)
returns void
language plpgsql
as $$
begin
    if exists (select 1 from ralsarel_rpt_envanter_takip where urun_id = _urun_id) then
        raise exception 'Ürüne ait envanter kaydı var: %', _urun_id;
    end if;
    insert into ralsarel_tbl_mustahzar_temel_deleted (urun_id, urun_barkod, urun_adi, silinme_tarihi)
    select urun_id, urun_barkod, urun_adi, now() from ralsarel_tbl_mustahzar_temel where urun_id = _urun_id;
    delete from ralsarel_tbl_ek_barkod where urun_id = _urun_id;
    delete from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = _urun_id;
    delete from ralsarel_tbl_urun_grup_keyword_match where urun_id = _urun_id;
    delete from ralsarel_tbl_urun_siparis where urun_id = _urun_id;
    delete from ralsarel_tbl_kritik_stok where urun_id = _urun_id;
    delete from ralsarel_tbl_icsel_barkod where urun_id = _urun_id or icsel_urun_id = _urun_id;
    delete from ralsarel_tbl_mustahzar_tokluk_durum where urun_id = _urun_id;
    delete from ralsarel_tbl_mustahzar_urun_aciklama where urun_id = _urun_id;
    delete from ralsarel_tbl_kampanya_urunleri where urun_id = _urun_id;
    delete from ralsarel_tbl_kampanya_havuz_urun where kampanya_havuz_urun_id = _urun_id;
    delete from ralsarel_tbl_promosyon_urunleri where urun_id = _urun_id;
    delete from ralsarel_tbl_urun_fiyat_uygulama where urun_id = _urun_id;
    delete from ralsarel_tbl_urun_fiyat where urun_id = _urun_id;
    delete from ralsarel_tbl_mustahzar_temel where urun_id = _urun_id;
end;
$$;

-- ProductIsAvailableForDeleteTransaction: the number of inventory movements (0 lets the card go).
create or replace function fun_urun_isavailable_delete(_urun_id integer)
returns table (hareket_sayisi integer)
language sql stable
as $$
    select count(*)::integer from ralsarel_rpt_envanter_takip where urun_id = _urun_id;
$$;

create or replace function fun_mustahzar_temel_select(_id integer)
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_temel where urun_id = _id;
$$;

create or replace function fun_mustahzar_temel_select_by_id(_urun_id integer)
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_temel where urun_id = _urun_id;
$$;

create or replace function fun_mustahzar_temel_selectall()
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_temel order by urun_adi, urun_id;
$$;

create or replace function fun_mustahzar_select_by_id_list(_id_list integer[])
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_temel where urun_id = any(_id_list) order by urun_adi, urun_id;
$$;

-- MustahzarSelectByBarkodTransaction: the other cards (not _urun_id) that hold the barcode, as their
-- own or as an extra barcode, leading zeros aside.
create or replace function fun_mustahzar_select_barkod_and_id(_barkod text, _urun_id integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select * from ralsarel_view_mustahzar_static_data s
    where s.urun_id <> coalesce(_urun_id, 0)
      and coalesce(ltrim(_barkod, '0'), '') <> ''
      and (ltrim(s.urun_barkod, '0') = ltrim(_barkod, '0')
           or s.urun_id in (select b.urun_id from ralsarel_tbl_ek_barkod b where ltrim(b.urun_barkod, '0') = ltrim(_barkod, '0')))
    order by s.urun_id;
$$;

-- MustahzarSeletByUrunAdiTransaction: the other cards (not _urun_id) with the same name.
create or replace function fun_mustahzar_select_urun_adi_and_id(_urun_adi text, _urun_id integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select * from ralsarel_view_mustahzar_static_data s
    where s.urun_id <> coalesce(_urun_id, 0) and upper(trim(s.urun_adi)) = upper(trim(_urun_adi))
    order by s.urun_id;
$$;

-- UrunIdFromBarcodTransaction: the card of a barcode or extra barcode, leading zeros aside.
create or replace function fun_mustahzar_by_barcod_select(_barcod text)
returns table (urun_id integer)
language sql stable
as $$
    select x.urun_id from (
        select m.urun_id, 1 as o from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(_barcod, '0')
        union all
        select b.urun_id, 2 from ralsarel_tbl_ek_barkod b where ltrim(b.urun_barkod, '0') = ltrim(_barcod, '0')) x
    where coalesce(ltrim(_barcod, '0'), '') <> ''
    order by x.o, x.urun_id limit 1;
$$;

-- Named by part 001's builders in SQL text: the product id of a barcode (or a QR code's GTIN), 0 when
-- no card holds it.
create or replace function fun_urunid_from_barcod(_barkod text)
returns integer
language sql stable
as $$
    select coalesce((select f.urun_id from fun_mustahzar_by_barcod_select(_barkod) f), 0);
$$;

-- BarkodGetByUrunTransaction: the card's barcode and its extra barcodes.
create or replace function fun_barkod_get_by_urun_id(_urun_id integer)
returns table (barkod text)
language sql stable
as $$
    select x.barkod from (
        select m.urun_barkod::text as barkod, 0 as o, 0 as id from ralsarel_tbl_mustahzar_temel m
        where m.urun_id = _urun_id and coalesce(m.urun_barkod, '') <> ''
        union all
        select b.urun_barkod, 1, b.id from ralsarel_tbl_ek_barkod b where b.urun_id = _urun_id and coalesce(b.urun_barkod, '') <> '') x
    order by x.o, x.id;
$$;

create or replace function fun_mustahzar_temel_firma_update(_id_list integer[], _firma_id integer, _uretici_firma text)
returns void
language sql
as $$
    update ralsarel_tbl_mustahzar_temel set firma_id = coalesce(_firma_id, 0), uretici_firma = _uretici_firma
    where urun_id = any(_id_list);
$$;

-- MustahzarReceteZorunluKontrolTransaction: whether the product is sold on prescription only.
create or replace function fun_mustahzar_temel_recete_zorunluluk_select(_urun_id integer)
returns table (recete_zorunlu boolean)
language sql stable
as $$
    select recetesiz_satilamaz_aktif from ralsarel_tbl_mustahzar_temel where urun_id = _urun_id;
$$;

create or replace function fun_urun_stok_select(_urun_id integer)
returns table (stok_miktari integer)
language sql stable
as $$
    select m.stok_miktari from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id;
$$;

create or replace function fun_mustahzar_stok_bilgi_getir(_urun_id_list integer[])
returns table (urun_id integer, stok_miktari integer)
language sql stable
as $$
    select m.urun_id, m.stok_miktari from ralsarel_tbl_mustahzar_temel m where m.urun_id = any(_urun_id_list) order by m.urun_id;
$$;

-- KapanmamisEmanetSayisiByUrunTransaction: items of the product held in trust and not closed.
create or replace function fun_urun_emanet_sayisi_getir(_urun_id integer)
returns table (emanet_sayisi integer)
language sql stable
as $$
    select count(*)::integer from ralsarel_tbl_emanet where urun_id = _urun_id and not kapandi;
$$;

-- UrunMiadTakipSelectTransaction: expiry dates are followed for the product itself or for one of its
-- groups.
create or replace function fun_urun_miad_select(_urun_id integer)
returns table (miad_takip boolean)
language sql stable
as $$
    select m.miad_takip_et or exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm
                                      join ralsarel_tbl_urun_grup g on g.id = gm.urun_grup_id
                                      where gm.urun_id = m.urun_id and g.miad_takip)
    from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id;
$$;

-- The sale list shows the products that moved (an inventory movement) since a date or are in stock;
-- without the filter every product is shown. MustahzarSatisAktiflikAyarlaTransaction and part 007's
-- Builder give the flag and the date, MustahzarTariheGoreAktiflikAyarlaTransaction the date alone as
-- dd/MM/yyyy text (no date: every product).
create or replace function fun_mustahzar_temel_set_satis_aktiflik(_aktiflik_durum boolean, _aktiflik_aralik timestamp)
returns void
language sql
as $$
    update ralsarel_tbl_mustahzar_temel m
    set satis_listesi_aktif = not coalesce(_aktiflik_durum, false) or _aktiflik_aralik is null or m.stok_miktari <> 0
        or exists (select 1 from ralsarel_rpt_envanter_takip e where e.urun_id = m.urun_id and e.islem_tarihi >= _aktiflik_aralik);
$$;

create or replace function fun_mustahzar_temel_set_tarihe_gore_satis_aktiflik(_aktiflik_tarih text)
returns void
language sql
as $$
    select fun_mustahzar_temel_set_satis_aktiflik(nullif(_aktiflik_tarih, '') is not null,
                                                  to_date(nullif(_aktiflik_tarih, ''), 'DD/MM/YYYY')::timestamp);
$$;

-- MustahzarFiyatBelirlenecekUrunListGetirTransaction: the products whose selling price waits to be set.
create or replace function fun_mustahzar_fiyat_belirleme_yapilacak_selectall()
returns table (urun_id integer)
language sql stable
as $$
    select f.urun_id from ralsarel_tbl_mustahzar_fiyat_belirleme_yapilacak f
    group by f.urun_id order by min(f.islem_tarih), f.urun_id;
$$;

-- UrunKarlilikBilgiGetirTransaction: the product's profit margin and where it comes from: 1 the card,
-- 2 its product group (the highest group margin), 0 none.
create or replace function fun_mustahzar_kar_bilgisi_getir(_urun_id integer)
returns table (kar_orani numeric, karlilik_kaynagi integer)
language sql stable
as $$
    select case when m.eczane_kar_orani > 0 then m.eczane_kar_orani else coalesce(g.kar_oran, 0) end,
           case when m.eczane_kar_orani > 0 then 1 when coalesce(g.kar_oran, 0) > 0 then 2 else 0 end
    from ralsarel_tbl_mustahzar_temel m
    left join lateral (select max(ug.kar_oran) as kar_oran from ralsarel_tbl_urun_grup_mustahzar_temel gm
                       join ralsarel_tbl_urun_grup ug on ug.id = gm.urun_grup_id where gm.urun_id = m.urun_id) g on true
    where m.urun_id = _urun_id;
$$;

-- Extra barcodes ------------------------------------------------------------------------------------

-- EkBarkodInsertTransaction: every column of the row, in the row's order; the new id first. A barcode
-- that another card holds (as its own or an extra barcode) is refused; one the card holds already
-- gives the id it has.
create or replace function fun_ek_barkod_insert(_urun_id integer, _urun_barkod text, _aktif boolean, _id integer, _rx_kod_id integer)
returns table (id integer)
language plpgsql
as $$
declare
    _mevcut integer;
begin
    if exists (select 1 from ralsarel_tbl_mustahzar_temel m
               where m.urun_id <> _urun_id and ltrim(m.urun_barkod, '0') = ltrim(_urun_barkod, '0'))
       or exists (select 1 from ralsarel_tbl_ek_barkod b
                  where b.urun_id <> _urun_id and ltrim(b.urun_barkod, '0') = ltrim(_urun_barkod, '0')) then
        raise exception 'Barkod başka bir ürüne kayıtlı: %', _urun_barkod;
    end if;
    select b.id into _mevcut from ralsarel_tbl_ek_barkod b where b.urun_id = _urun_id and b.urun_barkod = _urun_barkod;
    if _mevcut is not null then
        return query select _mevcut;
        return;
    end if;
    return query
    insert into ralsarel_tbl_ek_barkod (urun_id, urun_barkod, aktif, rx_kod_id)
    values (_urun_id, _urun_barkod, coalesce(_aktif, false), coalesce(_rx_kod_id, 0))
    returning ralsarel_tbl_ek_barkod.id;
end;
$$;

create or replace function fun_ek_barkod_update(_urun_id integer, _urun_barkod text, _aktif boolean, _id integer, _rx_kod_id integer)
returns void
language sql
as $$
    update ralsarel_tbl_ek_barkod set urun_id = _urun_id, urun_barkod = _urun_barkod, aktif = coalesce(_aktif, false),
        rx_kod_id = coalesce(_rx_kod_id, 0)
    where id = _id;
$$;

create or replace function fun_ek_barkod_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_ek_barkod where id = _id;
$$;

create or replace function fun_ek_barkod_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_ek_barkod
language sql stable
as $$
    select * from ralsarel_tbl_ek_barkod where urun_id = _urun_id order by id;
$$;

-- ProductEkBarkodKarsilastirmaSelectAllTransaction, first list: extra barcodes that are another card's
-- own barcode (ek_urun_id is that other card, urun_id the card holding the extra barcode).
create or replace function fun_ek_barkod_karsilastir_selectall()
returns table (ek_urun_id integer, urun_id integer, ek_urun_adi text, urun_adi text, urun_barkod text,
               ek_urun_barkod text, fiyat numeric, ek_eczane_fiyat numeric)
language sql stable
as $$
    select e.urun_id, m.urun_id, e.urun_adi::text, m.urun_adi::text, m.urun_barkod::text, b.urun_barkod,
           m.eczane_fiyat, e.eczane_fiyat
    from ralsarel_tbl_ek_barkod b
    join ralsarel_tbl_mustahzar_temel m on m.urun_id = b.urun_id
    join ralsarel_tbl_mustahzar_temel e on e.urun_id <> b.urun_id and ltrim(e.urun_barkod, '0') = ltrim(b.urun_barkod, '0')
    where coalesce(ltrim(b.urun_barkod, '0'), '') <> ''
    order by m.urun_adi, e.urun_id;
$$;

-- Second list: cards that share their own barcode (each pair once, the older card as urun_id).
create or replace function fun_es_barkod_select_all()
returns table (ek_urun_id integer, urun_id integer, ek_urun_adi text, urun_adi text, urun_barkod text,
               ek_urun_barkod text, fiyat numeric, ek_eczane_fiyat numeric)
language sql stable
as $$
    select e.urun_id, m.urun_id, e.urun_adi::text, m.urun_adi::text, m.urun_barkod::text, e.urun_barkod::text,
           m.eczane_fiyat, e.eczane_fiyat
    from ralsarel_tbl_mustahzar_temel m
    join ralsarel_tbl_mustahzar_temel e on e.urun_id > m.urun_id and ltrim(e.urun_barkod, '0') = ltrim(m.urun_barkod, '0')
    where coalesce(ltrim(m.urun_barkod, '0'), '') <> ''
    order by m.urun_adi, e.urun_id;
$$;

-- Equivalents, ATC and FMG groups ----------------------------------------------------------------
-- A product's equivalence group is its newest ralsarel_tbl_mustahzar_esgrup row dated today or
-- earlier (or undated).

create or replace function fun_esdeger_grup_selectall()
returns table (esgrup text)
language sql stable
as $$
    select distinct e.esgrup from ralsarel_tbl_mustahzar_esgrup e where coalesce(e.esgrup, '') <> '' order by 1;
$$;

-- ProductEsdegerSelectTransaction: the current group row of each product equivalent to _urun_id (the
-- product itself included): the same equivalence group, or with _tam_sorgula false also the same
-- reference group.
create or replace function fun_mustahzar_esgrup_selectbyid(_urun_id integer, _tam_sorgula boolean)
returns setof ralsarel_tbl_mustahzar_esgrup
language sql stable
as $$
    with guncel as (
        select distinct on (e.urun_id) e.* from ralsarel_tbl_mustahzar_esgrup e
        where e.tarih is null or e.tarih <= now()
        order by e.urun_id, e.tarih desc nulls last, e.id desc
    ), urun as (select * from guncel where urun_id = _urun_id)
    select g.* from guncel g, urun u
    where (coalesce(u.esgrup, '') <> '' and g.esgrup = u.esgrup)
       or (not coalesce(_tam_sorgula, false) and coalesce(u.refgrup, '') <> '' and g.refgrup = u.refgrup)
    order by g.urun_id;
$$;

-- UrunEsdegerleriniGetirTransaction: the other products of the same equivalence group, ATC code or
-- FMG group (the FMG node of the product's measure and its siblings under the same parent).
create or replace function fun_mustahzar_temel_get_esdeger_list(_urun_id integer)
returns table (urun_id integer)
language sql stable
as $$
    select e.urun_id from fun_mustahzar_esgrup_selectbyid(_urun_id, true) e where e.urun_id <> _urun_id;
$$;

create or replace function fun_mustahzar_temel_get_atc_list(_urun_id integer)
returns table (urun_id integer)
language sql stable
as $$
    select o.urun_id from ralsarel_tbl_mustahzar_temel m
    join ralsarel_tbl_mustahzar_temel o on o.atc = m.atc and o.urun_id <> m.urun_id
    where m.urun_id = _urun_id and coalesce(m.atc, '') <> ''
    order by o.urun_id;
$$;

create or replace function fun_mustahzar_temel_get_fmg_list(_urun_id integer)
returns table (urun_id integer)
language sql stable
as $$
    select o.urun_id from ralsarel_tbl_mustahzar_temel m
    join ralsarel_tbl_mustahzar_fmg mf on mf.olcu = m.olcu
    join ralsarel_tbl_urun_grup_fmg g on g.duzey = mf.duzey
    join ralsarel_tbl_urun_grup_fmg k on k.parent_id = g.parent_id
    join ralsarel_tbl_mustahzar_fmg kf on kf.duzey = k.duzey
    join ralsarel_tbl_mustahzar_temel o on o.olcu = kf.olcu and o.urun_id <> m.urun_id
    where m.urun_id = _urun_id and m.olcu <> 0
    group by o.urun_id order by o.urun_id;
$$;

-- The measures (olcu) of the products under the given FMG levels and their sub-levels.
-- GetUrunListFromFMGListTransaction sends a list, UrunFiltreleTransaction one level as plain text.
create or replace function fun_urun_olcu_list_with_fmg(_fmg_duzey_list text)
returns table (olcu integer)
language sql stable
as $$
    with recursive secim as (
        select g.kod, g.duzey from ralsarel_tbl_urun_grup_fmg g
        where g.duzey = any(case when left(trim(_fmg_duzey_list), 1) = '{' then _fmg_duzey_list::text[]
                                 else array[_fmg_duzey_list] end)
        union
        select c.kod, c.duzey from ralsarel_tbl_urun_grup_fmg c join secim s on c.parent_id = s.kod
    )
    select distinct mf.olcu from ralsarel_tbl_mustahzar_fmg mf join secim s on s.duzey = mf.duzey order by 1;
$$;

create or replace function fun_urun_grup_get_atc()
returns setof ralsarel_tbl_urun_grup_atc
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup_atc order by kod, id;
$$;

create or replace function fun_urun_grup_get_fmg()
returns setof ralsarel_tbl_urun_grup_fmg
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup_fmg order by duzey, kod;
$$;

-- Notes, labels, routes and food intake ------------------------------------------------------------

create or replace function fun_mustahzar_urun_aciklama_select_by_urunid(_urun_id integer)
returns setof ralsarel_tbl_mustahzar_urun_aciklama
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_urun_aciklama where urun_id = _urun_id order by id;
$$;

create or replace function fun_mustahzar_urun_aciklama_select_by_urunidlist(_urun_id_list integer[])
returns setof ralsarel_tbl_mustahzar_urun_aciklama
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_urun_aciklama where urun_id = any(_urun_id_list) order by urun_id, id;
$$;

-- MustahzarUrunAciklamaInsertByEsgrupTransaction: the note goes to the product and, with an
-- equivalence group, to every product of that group (marked with the group); a product that has the
-- same note already is skipped. Returns how many notes were added.
create or replace function fun_mustahzar_urun_aciklama_insert_by_esgrup(_urun_id integer, _aciklama_tipi integer, _aciklama text, _esgrup text)
returns table (eklenen integer)
language sql
as $$
    with hedef as (
        select _urun_id as urun_id
        union
        select g.urun_id from (select distinct on (e.urun_id) e.urun_id, e.esgrup from ralsarel_tbl_mustahzar_esgrup e
                               where e.tarih is null or e.tarih <= now()
                               order by e.urun_id, e.tarih desc nulls last, e.id desc) g
        where coalesce(_esgrup, '') <> '' and g.esgrup = _esgrup
    ), eklenen as (
        insert into ralsarel_tbl_mustahzar_urun_aciklama (urun_id, aciklama, aciklama_tipi, esdeger)
        select h.urun_id, _aciklama, coalesce(_aciklama_tipi, 0), nullif(_esgrup, '') from hedef h
        where not exists (select 1 from ralsarel_tbl_mustahzar_urun_aciklama a where a.urun_id = h.urun_id and a.aciklama = _aciklama)
        returning 1
    )
    select count(*)::integer from eklenen;
$$;

-- MustahzarUrunAciklamaDeleteByAciklamaTransaction: the note of the product and, when it was given to
-- an equivalence group, the same note of the group's other products.
create or replace function fun_mustahzar_urun_aciklama_delete_by_aciklama(_urun_id integer, _aciklama text, _esdeger text)
returns void
language sql
as $$
    delete from ralsarel_tbl_mustahzar_urun_aciklama
    where aciklama = _aciklama and (urun_id = _urun_id or (coalesce(_esdeger, '') <> '' and esdeger = _esdeger));
$$;

-- MustahzarGetEtiketTransaction: the labels matched to the product.
create or replace function fun_mustahzar_etiket_select(_urun_id integer)
returns setof rx_tbl_mustetiket
language sql stable
as $$
    select e.* from rx_tbl_must_mustetiket me join rx_tbl_mustetiket e on e.kod = me.mustetiket_id
    where me.urun_id = _urun_id order by e.kod;
$$;

create or replace function fun_uygulama_yol_select_by_urun_id(_urun_id integer)
returns setof ralsarel_view_mustahzar_uygulama_yol
language sql stable
as $$
    select * from ralsarel_view_mustahzar_uygulama_yol where urun_id = _urun_id order by uygulama_yolu_adi;
$$;

-- MustahzarKullanimEtiketToklukDurumInsertTransaction: one food intake state a product.
create or replace function fun_mustahzar_tokluk_durum_insert_update(_id integer, _urun_id integer, _tokluk_durum integer)
returns table (id integer)
language plpgsql
as $$
begin
    return query
    update ralsarel_tbl_mustahzar_tokluk_durum t set tokluk_durum = coalesce(_tokluk_durum, 0)
    where t.urun_id = _urun_id returning t.id;
    if not found then
        return query
        insert into ralsarel_tbl_mustahzar_tokluk_durum (urun_id, tokluk_durum) values (_urun_id, coalesce(_tokluk_durum, 0))
        returning ralsarel_tbl_mustahzar_tokluk_durum.id;
    end if;
end;
$$;

create or replace function fun_mustahzar_tokluk_durum_select_list(_urun_id_list integer[])
returns setof ralsarel_tbl_mustahzar_tokluk_durum
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_tokluk_durum where urun_id = any(_urun_id_list) order by urun_id;
$$;

-- Inner products (a pack sold as units of another card) ------------------------------------------

create or replace function fun_icsel_urun_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_icsel_barkod
language sql stable
as $$
    select * from ralsarel_tbl_icsel_barkod where urun_id = _urun_id order by icsel_urun_id;
$$;

create or replace function fun_icsel_urun_selectbyurunid_list(_urun_id_list integer[])
returns setof ralsarel_tbl_icsel_barkod
language sql stable
as $$
    select * from ralsarel_tbl_icsel_barkod where urun_id = any(_urun_id_list) order by urun_id, icsel_urun_id;
$$;

create or replace function fun_mustahzar_icsel_urun_bilgi_getir(_dissal_urun_id integer)
returns setof ralsarel_tbl_icsel_barkod
language sql stable
as $$
    select * from ralsarel_tbl_icsel_barkod where urun_id = _dissal_urun_id order by icsel_urun_id;
$$;

-- IcselUrunInsertUpdateTransaction: one row a pack and inner product; returns the pack's id.
create or replace function fun_icsel_urun_insert_update(_urun_id integer, _icsel_urun_id integer, _adet integer, _birim_maliyet numeric,
    _birim_net_fiyat numeric, _kdv_oran numeric, _kdv_tutar numeric, _fatura_otomatik_yansit boolean)
returns table (urun_id integer)
language plpgsql
as $$
begin
    update ralsarel_tbl_icsel_barkod i set adet = coalesce(_adet, 0), birim_maliyet = coalesce(_birim_maliyet, 0),
        birim_net_fiyat = coalesce(_birim_net_fiyat, 0), kdv_oran = coalesce(_kdv_oran, 0), kdv_tutar = coalesce(_kdv_tutar, 0),
        fatura_otomatik_yansit = coalesce(_fatura_otomatik_yansit, false)
    where i.urun_id = _urun_id and i.icsel_urun_id = _icsel_urun_id;
    if not found then
        insert into ralsarel_tbl_icsel_barkod (urun_id, icsel_urun_id, adet, birim_maliyet, birim_net_fiyat, kdv_oran, kdv_tutar,
            fatura_otomatik_yansit)
        values (_urun_id, _icsel_urun_id, coalesce(_adet, 0), coalesce(_birim_maliyet, 0), coalesce(_birim_net_fiyat, 0),
            coalesce(_kdv_oran, 0), coalesce(_kdv_tutar, 0), coalesce(_fatura_otomatik_yansit, false));
    end if;
    return query select _urun_id;
end;
$$;

create or replace function fun_icsel_urun_delete(_urun_id integer, _icsel_urun_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_icsel_barkod where urun_id = _urun_id and icsel_urun_id = _icsel_urun_id;
$$;

-- IcselUrunOtomatikPaketAyirTransaction: whether the pack's purchases are split into its inner units
-- automatically.
create or replace function fun_icsel_barkod_otomatik_update(_urun_id integer, _otomatik boolean)
returns void
language sql
as $$
    update ralsarel_tbl_icsel_barkod set fatura_otomatik_yansit = coalesce(_otomatik, false) where urun_id = _urun_id;
$$;

-- IcselUrunUygulaTransaction: the pack's newest purchase line (of the given lines, when given) sets
-- the price of each inner unit: the line's net price and cost per pack over the units in the pack.
create or replace function fun_icsel_barkod_uygula(_urun_id integer, _fatura_kalem_id_list integer[] default null)
returns void
language sql
as $$
    update ralsarel_tbl_icsel_barkod i
    set birim_net_fiyat = round(k.birim_net_fiyat / i.adet, 4),
        birim_maliyet = round(k.birim_maliyet / i.adet, 4),
        kdv_oran = k.kdv_oran,
        kdv_tutar = round(k.birim_net_fiyat / i.adet * k.kdv_oran / 100, 4)
    from (select fk.birim_net_fiyat, fk.kdv_oran,
                 coalesce(et.urun_birim_maliyet,
                          fk.birim_net_fiyat * fk.mal_adet / nullif(fk.mal_adet + fk.mal_fazlasi_adet, 0), fk.birim_net_fiyat) as birim_maliyet
          from ralsarel_tbl_fatura_kalem fk
          join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
          left join ralsarel_rpt_envanter_takip et on et.alis_kalem_id = fk.fatura_kalem_id and et.islem_tipi = 0
          where fk.urun_id = _urun_id and f.islem_tipi <> 4 and not fk.iade_kalem
            and (_fatura_kalem_id_list is null or fk.fatura_kalem_id = any(_fatura_kalem_id_list))
          order by f.fatura_tarih desc, fk.fatura_kalem_id desc limit 1) k
    where i.urun_id = _urun_id and i.adet > 0;
$$;

-- The inventory trail --------------------------------------------------------------------------------
-- ralsarel_rpt_envanter_takip holds each movement with a positive urun_miktar; islem_tipi gives its
-- direction: purchases (0), swaps taken (2, 22), stock count increases (11) and stock entries (12) come
-- in at their own cost, a sale return (5) comes back at the average cost, sales (1), swaps given (3,
-- 23, -1), purchase returns (4) and stock count decreases (10) go out at the average cost, and an item
-- held in trust (-2) leaves the stock and the shelf (fiili_stok) at the average cost but stays in the
-- inventory (envanter_stok). Each stock change writes its row (fun_envanter_hareket_yaz): purchases and
-- purchase returns by their line (alis_kalem_id), sales and sale returns by their line, items held in
-- trust by their id and swap invoices by theirs (satis_kalem_id), per-unit swaps by their id
-- (alis_kalem_id); a card's stock from before its trail enters it as its opening stock (12) with its
-- first movement.

-- Rebuilds the trail of each product from its date on (the rows before it stay as they are): the
-- running count and value, the average cost of what goes out, the inventory and shelf stock, and
-- then the card's stock and unit cost. Named by part 001's builders and UrunEnvanterTekrarOlustur.
create or replace function rpt_fun_envanter_tekrar_olustur(_urun_id_list integer[], _tarih_list date[])
returns void
language plpgsql
as $$
declare
    _i integer;
    _urun integer;
    _tarih date;
    _adet integer;
    _tutar numeric;
    _envanter integer;
    _fiili integer;
    _emanet integer;
    _birim numeric;
    _r record;
begin
    for _i in 1 .. coalesce(array_length(_urun_id_list, 1), 0) loop
        _urun := _urun_id_list[_i];
        _tarih := coalesce(_tarih_list[_i], date '1980-01-01');
        _adet := 0; _tutar := 0; _envanter := 0; _fiili := 0; _emanet := 0; _birim := null;
        select e.islem_sonrasi_toplam_envanter_adet, e.islem_sonrasi_toplam_envanter_tutar, e.envanter_stok, e.fiili_stok,
               e.emanet_adet, e.urun_birim_maliyet
          into _adet, _tutar, _envanter, _fiili, _emanet, _birim
        from ralsarel_rpt_envanter_takip e where e.urun_id = _urun and e.islem_tarihi < _tarih
        order by e.islem_tarihi desc, e.id desc limit 1;
        _adet := coalesce(_adet, 0); _tutar := coalesce(_tutar, 0); _envanter := coalesce(_envanter, 0);
        _fiili := coalesce(_fiili, 0); _emanet := coalesce(_emanet, 0);
        for _r in select * from ralsarel_rpt_envanter_takip e where e.urun_id = _urun and e.islem_tarihi >= _tarih
                  order by e.islem_tarihi, e.id loop
            if _r.islem_tipi in (0, 2, 11, 12, 22) then
                _birim := _r.urun_birim_maliyet;
                _adet := _adet + _r.urun_miktar;
                _tutar := _tutar + _r.urun_miktar * _birim;
                _envanter := _envanter + _r.urun_miktar;
                _fiili := _fiili + _r.urun_miktar;
            elsif _r.islem_tipi = 5 then
                _birim := case when _adet > 0 then round(_tutar / _adet, 4) else _r.urun_birim_maliyet end;
                _adet := _adet + _r.urun_miktar;
                _tutar := _tutar + _r.urun_miktar * _birim;
                _envanter := _envanter + _r.urun_miktar;
                _fiili := _fiili + _r.urun_miktar;
            elsif _r.islem_tipi = -2 then
                _birim := case when _adet > 0 then round(_tutar / _adet, 4) else _r.urun_birim_maliyet end;
                _adet := _adet - _r.urun_miktar;
                _tutar := _tutar - _r.urun_miktar * _birim;
                _fiili := _fiili - _r.urun_miktar;
                _emanet := _emanet + _r.urun_miktar;
            else
                _birim := case when _adet > 0 then round(_tutar / _adet, 4) else _r.urun_birim_maliyet end;
                _adet := _adet - _r.urun_miktar;
                _tutar := _tutar - _r.urun_miktar * _birim;
                _envanter := _envanter - _r.urun_miktar;
                _fiili := _fiili - _r.urun_miktar;
            end if;
            if _adet = 0 then
                _tutar := 0;
            end if;
            update ralsarel_rpt_envanter_takip set urun_birim_maliyet = _birim, urun_toplam_maliyet = round(_r.urun_miktar * _birim, 4),
                islem_sonrasi_toplam_envanter_adet = _adet, islem_sonrasi_toplam_envanter_tutar = round(_tutar, 4),
                envanter_stok = _envanter, fiili_stok = _fiili, emanet_adet = _emanet
            where id = _r.id;
        end loop;
        if exists (select 1 from ralsarel_rpt_envanter_takip where urun_id = _urun) then
            update ralsarel_tbl_mustahzar_temel
            set stok_miktari = _adet,
                karliliga_tabi_birim_maliyet = case when _adet > 0 then round(_tutar / _adet, 4)
                                                    else coalesce(_birim, karliliga_tabi_birim_maliyet) end
            where urun_id = _urun;
        end if;
    end loop;
end;
$$;

-- The card's stock that its trail does not hold yet (the stock a card was made with, before its first
-- movement) enters the trail as its opening stock (12) at the card's cost.
create or replace function fun_envanter_acilis_yaz(_urun_id integer, _tarih timestamp)
returns void
language sql
as $$
    insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet,
        islem_sonrasi_toplam_envanter_adet, islem_sonrasi_toplam_envanter_tutar, islem_tarihi, envanter_stok, fiili_stok)
    select m.urun_id, 12, m.stok_miktari, m.karliliga_tabi_birim_maliyet, round(m.stok_miktari * m.karliliga_tabi_birim_maliyet, 4),
           m.stok_miktari, round(m.stok_miktari * m.karliliga_tabi_birim_maliyet, 4), _tarih, m.stok_miktari, m.stok_miktari
    from ralsarel_tbl_mustahzar_temel m
    where m.urun_id = _urun_id and m.stok_miktari > 0 and not exists (select 1 from ralsarel_rpt_envanter_takip e where e.urun_id = _urun_id);
$$;

-- Writes one stock change of a product (none for no quantity) to its trail, after the card's opening
-- stock, and rebuilds the trail from its day: the card's stock and cost follow. A change dated today (or
-- undated) takes the time it is written at; one without a cost (what goes out) takes the card's cost
-- until the rebuild gives it the average. The sale's total is net of VAT.
create or replace function fun_envanter_hareket_yaz(_urun_id integer, _islem_tipi integer, _alis_kalem_id integer, _satis_kalem_id integer,
    _urun_miktar integer, _urun_birim_maliyet numeric, _islem_tarihi timestamp, _satis_toplam_tutar numeric, _gecerli_kdv_oran numeric)
returns void
language plpgsql
as $$
declare
    _tarih timestamp := case when _islem_tarihi is null or _islem_tarihi::date = current_date then localtimestamp else _islem_tarihi end;
begin
    if coalesce(_urun_miktar, 0) <> 0 and exists (select 1 from ralsarel_tbl_mustahzar_temel where urun_id = _urun_id) then
        perform fun_envanter_acilis_yaz(_urun_id, _tarih);
        insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, alis_kalem_id, satis_kalem_id, urun_miktar, urun_birim_maliyet,
            urun_toplam_maliyet, islem_tarihi, satis_birim_tutar, satis_toplam_tutar, gecerli_kdv_oran)
        select _urun_id, _islem_tipi, _alis_kalem_id, _satis_kalem_id, _urun_miktar, coalesce(_urun_birim_maliyet, m.karliliga_tabi_birim_maliyet),
               round(_urun_miktar * coalesce(_urun_birim_maliyet, m.karliliga_tabi_birim_maliyet), 4), _tarih,
               round(coalesce(_satis_toplam_tutar, 0) / _urun_miktar, 4), coalesce(_satis_toplam_tutar, 0), coalesce(_gecerli_kdv_oran, 0)
        from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id;
        perform rpt_fun_envanter_tekrar_olustur(array[_urun_id], array[_tarih::date]);
    end if;
end;
$$;

-- Deletes the stock changes of the kinds written for the lines (alis_kalem_id or satis_kalem_id in the
-- lists) and rebuilds each product's trail from the day of its first one; a card left without a trail
-- has no stock.
create or replace function fun_envanter_hareket_sil(_islem_tipi_list integer[], _alis_kalem_id_list integer[], _satis_kalem_id_list integer[])
returns void
language plpgsql
as $$
declare
    _urunler integer[];
    _tarihler date[];
begin
    select array_agg(x.urun_id), array_agg(x.tarih) into _urunler, _tarihler
    from (select e.urun_id, min(e.islem_tarihi)::date as tarih from ralsarel_rpt_envanter_takip e
          where e.islem_tipi = any(_islem_tipi_list) and (e.alis_kalem_id = any(_alis_kalem_id_list) or e.satis_kalem_id = any(_satis_kalem_id_list))
          group by e.urun_id) x;
    delete from ralsarel_rpt_envanter_takip
    where islem_tipi = any(_islem_tipi_list) and (alis_kalem_id = any(_alis_kalem_id_list) or satis_kalem_id = any(_satis_kalem_id_list));
    perform rpt_fun_envanter_tekrar_olustur(_urunler, _tarihler);
    update ralsarel_tbl_mustahzar_temel m set stok_miktari = 0
    where m.urun_id = any(_urunler) and not exists (select 1 from ralsarel_rpt_envanter_takip e where e.urun_id = m.urun_id);
end;
$$;

-- ProductEnvanterSelectByIslemTipiTransaction: the movement of the given kind that carried the QR code
-- (its purchase, sale or return line), or with no QR code the product's newest movement of the kind.
create or replace function fun_envanter_getir_by_islemtipi(_urun_id integer, _islem_tipi integer, _qr_code_id integer)
returns setof ralsarel_rpt_envanter_takip
language sql stable
as $$
    select e.* from ralsarel_rpt_envanter_takip e
    left join ralsarel_tbl_qr_kod q on q.qr_code_id = _qr_code_id
    where e.urun_id = _urun_id and e.islem_tipi = _islem_tipi
      and (coalesce(_qr_code_id, 0) = 0
           or (e.alis_kalem_id is not null and e.alis_kalem_id in (q.alis_fatura_kalem_id, q.alim_iade_kalem_id))
           or (e.satis_kalem_id is not null and e.satis_kalem_id = q.satis_fatura_kalem_id))
    order by e.islem_tarihi desc, e.id desc limit 1;
$$;

-- ProductEnvanterBirimMaliyetSelectTransaction: the product's newest movement (its current cost).
create or replace function rpt_fun_envanter_birim_maliyet_select(_urun_id integer)
returns setof ralsarel_rpt_envanter_takip
language sql stable
as $$
    select * from ralsarel_rpt_envanter_takip where urun_id = _urun_id order by islem_tarihi desc, id desc limit 1;
$$;

create or replace function fun_urun_hareket_by_urun_id(_urun_id integer)
returns setof ralsarel_view_urun_hareket
language sql stable
as $$
    select * from ralsarel_view_urun_hareket where urun_id = _urun_id order by islem_tarihi, id;
$$;

create or replace function fun_urun_hareket_by_urun_id_list(_urun_id_list integer[])
returns setof ralsarel_view_urun_hareket
language sql stable
as $$
    select * from ralsarel_view_urun_hareket where urun_id = any(_urun_id_list) order by urun_id, islem_tarihi, id;
$$;

-- GetProductActionsListByIslemTipiTransaction: how many went out or came in by the kind of movement,
-- per product and month of the year (1-12), since the date (all when none).
create or replace function fun_urun_hareket_by_islem_tipi_list(_urun_id_list integer[], _islem_tipi integer, _islem_tarihi timestamp)
returns table (urun_id integer, date_month integer, urun_miktar integer)
language sql stable
as $$
    select e.urun_id, extract(month from e.islem_tarihi)::integer, sum(e.urun_miktar)::integer
    from ralsarel_rpt_envanter_takip e
    where e.urun_id = any(_urun_id_list) and e.islem_tipi = _islem_tipi
      and (_islem_tarihi is null or e.islem_tarihi >= _islem_tarihi)
    group by 1, 2 order by 1, 2;
$$;

-- GetZararinaSatisUrunByDateTransaction: sales in the period whose total is below their cost.
create or replace function fun_mustahzar_zararina_satis_selectbydate(_baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns setof ralsarel_view_urun_hareket
language sql stable
as $$
    select * from ralsarel_view_urun_hareket
    where islem_tipi = 1 and islem_tarihi::date between _baslangic_tarihi::date and _bitis_tarihi::date
      and satis_toplam_tutar < urun_toplam_maliyet
    order by islem_tarihi, id;
$$;

-- The products that have moved other than by a stock count.
create or replace function rpt_fun_hareket_goren_urunler()
returns table (urun_id integer)
language sql stable
as $$
    select distinct e.urun_id from ralsarel_rpt_envanter_takip e where e.islem_tipi not in (10, 11, 12) order by 1;
$$;

-- UrunAlimBilgiGetirTransaction: the product's purchases up to the date, newest first.
create or replace function fun_urun_alim_bilgi_getir(_urun_id integer, _islem_tarihi timestamp)
returns setof ralsarel_view_urun_alim_bilgi
language sql stable
as $$
    select * from ralsarel_view_urun_alim_bilgi
    where urun_id = _urun_id and islem_tarihi <= coalesce(_islem_tarihi, now())
    order by islem_tarihi desc;
$$;

-- UrunTakasAlimBilgiGetirTransaction: the net unit price of the newest swap taken up to the date.
create or replace function fun_urun_takas_alim_bilgi_getir(_urun_id integer, _islem_tarihi timestamp)
returns table (birim_tutar numeric)
language sql stable
as $$
    select t.birim_tutar from ralsarel_tbl_takas t
    where t.urun_id = _urun_id and t.takas_tipi = 1 and coalesce(t.islem_tarihi, now()) <= coalesce(_islem_tarihi, now())
    order by t.islem_tarihi desc nulls last, t.id desc limit 1;
$$;

-- MustahzarHelper's costs: the unit cost of the newest entry (purchase, swap taken or stock increase)
-- or of the newest purchase up to the date, and the cost of one purchase line (its movement, or the
-- line's net price spread over its free goods).
create or replace function fun_mustahzar_son_giris_maliyet_getir(_urun_id integer, _tarih timestamp)
returns table (maliyet numeric)
language sql stable
as $$
    select e.urun_birim_maliyet from ralsarel_rpt_envanter_takip e
    where e.urun_id = _urun_id and e.islem_tipi in (0, 2, 11, 12, 22) and e.islem_tarihi <= coalesce(_tarih, now())
    order by e.islem_tarihi desc, e.id desc limit 1;
$$;

create or replace function fun_mustahzar_son_alim_maliyet_getir(_urun_id integer, _tarih timestamp)
returns table (maliyet numeric)
language sql stable
as $$
    select e.urun_birim_maliyet from ralsarel_rpt_envanter_takip e
    where e.urun_id = _urun_id and e.islem_tipi = 0 and e.islem_tarihi <= coalesce(_tarih, now())
    order by e.islem_tarihi desc, e.id desc limit 1;
$$;

create or replace function fun_mustahzar_alim_maliyet_getir(_urun_id integer, _alis_fatura_kalem_id integer)
returns table (maliyet numeric)
language sql stable
as $$
    select coalesce(
        (select e.urun_birim_maliyet from ralsarel_rpt_envanter_takip e
         where e.urun_id = _urun_id and e.alis_kalem_id = _alis_fatura_kalem_id and e.islem_tipi = 0 order by e.id desc limit 1),
        (select round(fk.birim_net_fiyat * fk.mal_adet / nullif(fk.mal_adet + fk.mal_fazlasi_adet, 0), 4)
         from ralsarel_tbl_fatura_kalem fk where fk.fatura_kalem_id = _alis_fatura_kalem_id and fk.urun_id = _urun_id));
$$;

-- QR codes of a product ------------------------------------------------------------------------------

-- QRKodMevcutKontrolTransaction: how many QR codes carry the GTIN and serial number (and the batch and
-- expiry date when given).
create or replace function fun_qr_code_check_contains(_global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text)
returns table (adet integer)
language sql stable
as $$
    select count(*)::integer from ralsarel_tbl_qr_kod q
    where q.global_ticaret_numarasi = _global_ticaret_numarasi and q.seri_numarasi = _seri_numarasi
      and (_parti_numarasi is null or q.parti_numarasi = _parti_numarasi)
      and (_miad is null or q.miad::date = _miad::date);
$$;

create or replace function fun_qr_kod_select(_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where qr_code_id = _id;
$$;

-- QrCodeListUpdateTransaction: every column of one QR code row, in the row's order.
create or replace function fun_qr_kod_update(_qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text,
    _seri_numarasi text, _karekod_durum integer, _alis_fatura_kalem_id integer, _urun_id integer, _alis_bildirimi boolean,
    _satis_fatura_kalem_id integer, _satis_bildirimi boolean, _takas_id integer, _takas_tipi integer, _takas_bildirimi boolean,
    _emanet_id integer, _stokta_mi boolean, _bulundugu_yer integer, _son_islem_its_kod integer, _aktif boolean,
    _alim_iade_kalem_id integer, _alim_iade_bildirimi boolean, _its_sonuc text, _manuel_karekod boolean)
returns void
language sql
as $$
    update ralsarel_tbl_qr_kod set (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, karekod_durum,
        alis_fatura_kalem_id, urun_id, alis_bildirimi, satis_fatura_kalem_id, satis_bildirimi, takas_id, takas_tipi,
        takas_bildirimi, emanet_id, stokta_mi, bulundugu_yer, son_islem_its_kod, aktif, alim_iade_kalem_id,
        alim_iade_bildirimi, its_sonuc, manuel_karekod) = (_global_ticaret_numarasi, _miad, _parti_numarasi, _seri_numarasi,
        _karekod_durum, _alis_fatura_kalem_id, _urun_id, _alis_bildirimi, _satis_fatura_kalem_id, _satis_bildirimi, _takas_id,
        _takas_tipi, _takas_bildirimi, _emanet_id, _stokta_mi, _bulundugu_yer, _son_islem_its_kod, _aktif, _alim_iade_kalem_id,
        _alim_iade_bildirimi, _its_sonuc, _manuel_karekod)
    where qr_code_id = _qr_code_id;
$$;

-- UrunMiadSelectByIdTransaction: the product's QR codes entered by hand and in stock, nearest expiry first.
create or replace function fun_qr_code_manuel_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = _urun_id and manuel_karekod and stokta_mi
    order by miad nulls last, qr_code_id;
$$;

-- GetUrunMiadListByFaturaIdTransaction: the QR codes entered by hand on a purchase invoice for the
-- product of the barcode (the card's barcode or its GTIN).
create or replace function fun_qr_code_manuel_selectbyfaturaid(_fatura_id integer, _urun_barkod text)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = q.urun_id
    where fk.fatura_id = _fatura_id and q.manuel_karekod
      and (coalesce(_urun_barkod, '') = '' or ltrim(m.urun_barkod, '0') = ltrim(_urun_barkod, '0')
           or ltrim(q.global_ticaret_numarasi, '0') = ltrim(_urun_barkod, '0'))
    order by q.miad nulls last, q.qr_code_id;
$$;

-- ProductMergeTransaction: the QR codes in stock of the two products.
create or replace function fun_qr_code_stok_select_product_merge(_urun_id integer, _urun_id_2 integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id in (_urun_id, _urun_id_2) and stokta_mi order by qr_code_id;
$$;

-- UrunYakinMiadSelectListTransaction: the nearest expiry date among each product's QR codes in stock.
create or replace function fun_urun_yakin_miad_getir(_urun_id_list integer[])
returns table (kk_urun_id integer, kk_miad timestamp)
language sql stable
as $$
    select q.urun_id, min(q.miad) from ralsarel_tbl_qr_kod q
    where q.urun_id = any(_urun_id_list) and q.stokta_mi and q.miad is not null
    group by q.urun_id order by q.urun_id;
$$;

-- UrunIdListSelectByMinimumMiadTransaction: products in stock by their nearest expiry date, nearest
-- first (_siralama 1: latest first), at most _limit of them (0: all).
create or replace function fun_urun_id_list_by_min_miad(_siralama integer, _limit integer)
returns table (kk_urun_id integer, kk_miad timestamp)
language sql stable
as $$
    select x.urun_id, x.miad from (
        select q.urun_id, min(q.miad) as miad from ralsarel_tbl_qr_kod q
        where q.stokta_mi and q.miad is not null group by q.urun_id) x
    order by case when _siralama = 1 then null else x.miad end, x.miad desc, x.urun_id
    limit nullif(_limit, 0);
$$;

-- UrunStokDokumSelectTransaction: the products in stock, each with its QR codes in stock (one row a
-- code; a product without codes gives one row).
create or replace function rpt_fun_stok_karekod_dokum()
returns table (urun_id integer, urun_barkod text, urun_adi text, stok_miktari integer, eczane_fiyat numeric,
               global_ticaret_numarasi text, seri_numarasi text, parti_numarasi text, miad timestamp)
language sql stable
as $$
    select m.urun_id, m.urun_barkod::text, m.urun_adi::text, m.stok_miktari, m.eczane_fiyat,
           q.global_ticaret_numarasi, q.seri_numarasi, q.parti_numarasi, q.miad
    from ralsarel_tbl_mustahzar_temel m
    left join ralsarel_tbl_qr_kod q on q.urun_id = m.urun_id and q.stokta_mi
    where m.stok_miktari > 0
    order by m.urun_adi, m.urun_id, q.miad, q.qr_code_id;
$$;

create or replace function fun_stok_karekod_farklilik_rapor_selectall()
returns setof ralsarel_view_stok_karekod_farklilik_rapor
language sql stable
as $$
    select * from ralsarel_view_stok_karekod_farklilik_rapor order by urun_adi, urun_id;
$$;

-- MiadTarihiUrunSorgulamaTransaction: products with a QR code in stock expiring in the period (an open
-- end when a date is missing).
create or replace function rpt_fun_miad_bilgisi_urun_liste_getir(_baslangic_tarih timestamp, _bitis_tarih timestamp)
returns table (urun_id integer)
language sql stable
as $$
    select distinct q.urun_id from ralsarel_tbl_qr_kod q
    where q.stokta_mi and q.miad is not null
      and (_baslangic_tarih is null or q.miad::date >= _baslangic_tarih::date)
      and (_bitis_tarih is null or q.miad::date <= _bitis_tarih::date)
    order by 1;
$$;

-- Merging two product cards -------------------------------------------------------------------------

-- ProductMergeTransaction: the stock of the two cards together.
create or replace function fun_urun_birlestir_stok_sayisi_getir(_urun_id integer, _urun_id_2 integer)
returns table (stok_miktari integer)
language sql stable
as $$
    select coalesce(sum(m.stok_miktari), 0)::integer from ralsarel_tbl_mustahzar_temel m where m.urun_id in (_urun_id, _urun_id_2);
$$;

-- ProductEkBarkodMergeTransaction: the card _eski_urun_id goes into _urun_id. Its barcode becomes an
-- extra barcode of the kept card; every row that names it by urun_id (movements, invoice and sale lines,
-- QR codes, barcodes, groups, prices ...) moves to the kept card, rows the kept card has already (a
-- group, a keyword, a food intake state, a critical stock year, an inner product) are dropped; the old
-- card is kept in ralsarel_tbl_mustahzar_temel_deleted and removed, and the kept card's inventory is
-- rebuilt from both trails (each with its card's opening stock).
create or replace function fun_urun_birlestir(_urun_id integer, _eski_urun_id integer)
returns void
language plpgsql
as $$
declare
    _t record;
begin
    if _urun_id is null or _eski_urun_id is null or _urun_id = _eski_urun_id
       or not exists (select 1 from ralsarel_tbl_mustahzar_temel where urun_id = _urun_id)
       or not exists (select 1 from ralsarel_tbl_mustahzar_temel where urun_id = _eski_urun_id) then
        raise exception 'Birleştirilecek ürünler bulunamadı: % ve %', _urun_id, _eski_urun_id;
    end if;
    insert into ralsarel_tbl_ek_barkod (urun_id, urun_barkod, aktif)
    select _urun_id, o.urun_barkod, true from ralsarel_tbl_mustahzar_temel o
    where o.urun_id = _eski_urun_id and coalesce(ltrim(o.urun_barkod, '0'), '') <> ''
      and not exists (select 1 from ralsarel_tbl_mustahzar_temel k where k.urun_id = _urun_id and ltrim(k.urun_barkod, '0') = ltrim(o.urun_barkod, '0'))
      and not exists (select 1 from ralsarel_tbl_ek_barkod b where b.urun_id in (_urun_id, _eski_urun_id) and ltrim(b.urun_barkod, '0') = ltrim(o.urun_barkod, '0'));
    delete from ralsarel_tbl_urun_grup_mustahzar_temel o where o.urun_id = _eski_urun_id
        and exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel k where k.urun_id = _urun_id and k.urun_grup_id = o.urun_grup_id);
    delete from ralsarel_tbl_urun_grup_keyword_match o where o.urun_id = _eski_urun_id
        and exists (select 1 from ralsarel_tbl_urun_grup_keyword_match k where k.urun_id = _urun_id and k.keyword_id = o.keyword_id);
    delete from ralsarel_tbl_mustahzar_tokluk_durum o where o.urun_id = _eski_urun_id
        and exists (select 1 from ralsarel_tbl_mustahzar_tokluk_durum k where k.urun_id = _urun_id);
    delete from ralsarel_tbl_kritik_stok o where o.urun_id = _eski_urun_id
        and exists (select 1 from ralsarel_tbl_kritik_stok k where k.urun_id = _urun_id and k.yil = o.yil);
    delete from ralsarel_tbl_icsel_barkod o where o.urun_id = _eski_urun_id
        and exists (select 1 from ralsarel_tbl_icsel_barkod k where k.urun_id = _urun_id and k.icsel_urun_id = o.icsel_urun_id);
    delete from ralsarel_tbl_icsel_barkod o where o.icsel_urun_id = _eski_urun_id
        and exists (select 1 from ralsarel_tbl_icsel_barkod k where k.icsel_urun_id = _urun_id and k.urun_id = o.urun_id);
    perform fun_envanter_acilis_yaz(x, localtimestamp) from unnest(array[_urun_id, _eski_urun_id]) x;
    delete from ralsarel_tbl_mustahzar_crypt where urun_id = _eski_urun_id;
    update ralsarel_tbl_icsel_barkod set icsel_urun_id = _urun_id where icsel_urun_id = _eski_urun_id;
    update ralsarel_tbl_kampanya_havuz_urun set kampanya_havuz_urun_id = _urun_id where kampanya_havuz_urun_id = _eski_urun_id;
    for _t in select c.table_name from information_schema.columns c
              join information_schema.tables t on t.table_schema = c.table_schema and t.table_name = c.table_name
              where c.table_schema = current_schema() and c.column_name = 'urun_id' and t.table_type = 'BASE TABLE'
                and c.table_name not in ('ralsarel_tbl_mustahzar_temel', 'ralsarel_tbl_mustahzar_temel_deleted') loop
        execute format('update %I set urun_id = $1 where urun_id = $2', _t.table_name) using _urun_id, _eski_urun_id;
    end loop;
    insert into ralsarel_tbl_mustahzar_temel_deleted (urun_id, urun_barkod, urun_adi, silinme_tarihi)
    select urun_id, urun_barkod, urun_adi, now() from ralsarel_tbl_mustahzar_temel where urun_id = _eski_urun_id;
    delete from ralsarel_tbl_mustahzar_temel where urun_id = _eski_urun_id;
    perform rpt_fun_envanter_tekrar_olustur(array[_urun_id], array[date '1980-01-01']);
end;
$$;

-- ProductMergeTransaction: the kept card's columns as the user merged them (fun_mustahzar_temel_update:
-- every column of the row, in the row's order, its stock aside), then the merge above with the old
-- card's id last.
create or replace function fun_urun_birlestir(
    _urun_id integer, _urun_barkod text, _kamu_kodu text, _urun_adi text, _recete_tipi text,
    _uretici_firma text, _raf_yeri text, _ilac_kdv_oran numeric, _depocu_fiyat numeric,
    _eczane_fiyat numeric, _eczane_kar_orani numeric, _fiyat_tarih timestamp, _stok_miktari integer,
    _kritik_stok_miktari integer, _guncelleme_tarihi timestamp, _kk_iskontosu numeric,
    _icsel_miktar integer, _takibi_zorunlu integer, _ilac_tipi integer, _eczane_kar_tutar numeric,
    _kamu_fiyat numeric, _karliliga_tabi_birim_maliyet numeric, _karekod_bildirimi_zorunlu boolean,
    _aktarimda_birim_miktari_sor boolean, _kullanici_fiyat_1 numeric,
    _kullanici_fiyat_1_son_tarih timestamp, _kullanici_fiyat_2 numeric,
    _kullanici_fiyat_2_son_tarih timestamp, _optimum_stok integer, _kritik_stok_gun integer,
    _optimum_stok_gun integer, _mf_birim_maliyet_hesaba_dahil_etme boolean, _firma_id integer,
    _miad_takip_et boolean, _satis_listesi_aktif boolean, _uparams text, _birimoran numeric, _olcu integer,
    _atc text, _jenerik integer, _ruhsat_veren integer, _olcu_ad text, _kutu text, _resim_no integer,
    _kullanim integer, _ozel integer, _proskubkt integer, _rxesdeger integer, _gebelik text, _aciklama text,
    _kaynak integer, _ozel_urun_kodu text, _oparams text, _edak_kodu text, _medula_tanim text,
    _sgketkinkod text, _birimadet numeric, _birimadetbirim text, _hastanemiktar numeric, _hastanebirim text,
    _ozel_fiyat numeric, _satis_filtreleme_tipi integer, _urun_notunu_faturada_goster boolean,
    _plu_numarasi text, _plu_maske text, _urun_grup integer, _search_text text,
    _recetesiz_satilamaz_aktif boolean, _fiyat_farki_al boolean, _manuel_fiyat_farki numeric,
    _urun_fiyat_secimi integer, _emanet_verilemez boolean, _uretimyeri text, _kisitli_recete boolean,
    _uts_urun boolean, _eczane_farki numeric,
    _eski_urun_id integer)
returns void
language plpgsql
as $$
begin
    perform fun_mustahzar_temel_update(_urun_id, _urun_barkod, _kamu_kodu, _urun_adi, _recete_tipi,
        _uretici_firma, _raf_yeri, _ilac_kdv_oran, _depocu_fiyat, _eczane_fiyat, _eczane_kar_orani,
        _fiyat_tarih, _stok_miktari, _kritik_stok_miktari, _guncelleme_tarihi, _kk_iskontosu, _icsel_miktar,
        _takibi_zorunlu, _ilac_tipi, _eczane_kar_tutar, _kamu_fiyat, _karliliga_tabi_birim_maliyet,
        _karekod_bildirimi_zorunlu, _aktarimda_birim_miktari_sor, _kullanici_fiyat_1,
        _kullanici_fiyat_1_son_tarih, _kullanici_fiyat_2, _kullanici_fiyat_2_son_tarih, _optimum_stok,
        _kritik_stok_gun, _optimum_stok_gun, _mf_birim_maliyet_hesaba_dahil_etme, _firma_id, _miad_takip_et,
        _satis_listesi_aktif, _uparams, _birimoran, _olcu, _atc, _jenerik, _ruhsat_veren, _olcu_ad, _kutu,
        _resim_no, _kullanim, _ozel, _proskubkt, _rxesdeger, _gebelik, _aciklama, _kaynak, _ozel_urun_kodu,
        _oparams, _edak_kodu, _medula_tanim, _sgketkinkod, _birimadet, _birimadetbirim, _hastanemiktar,
        _hastanebirim, _ozel_fiyat, _satis_filtreleme_tipi, _urun_notunu_faturada_goster, _plu_numarasi,
        _plu_maske, _urun_grup, _search_text, _recetesiz_satilamaz_aktif, _fiyat_farki_al,
        _manuel_fiyat_farki, _urun_fiyat_secimi, _emanet_verilemez, _uretimyeri, _kisitli_recete, _uts_urun,
        _eczane_farki);
    perform fun_urun_birlestir(_urun_id, _eski_urun_id);
end;
$$;

-- Product groups -------------------------------------------------------------------------------------
-- A group's parentid is -1 at the top of the tree. A product's groups are its
-- ralsarel_tbl_urun_grup_mustahzar_temel rows; the card's urun_grup holds the group it was last moved to.

create or replace function fun_urun_grup_selectall()
returns setof ralsarel_tbl_urun_grup
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup order by grupadi, id;
$$;

-- UrunGrupInsertTransaction: the new group's id.
create or replace function fun_urun_grup_insert(_parentid integer, _grupadi text, _kar_oran numeric, _miad_takip boolean, _rx_kozmetik_grup_id integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_urun_grup (parentid, grupadi, kar_oran, miad_takip, rx_kozmetik_grup_id)
    values (coalesce(_parentid, -1), _grupadi, coalesce(_kar_oran, 0), coalesce(_miad_takip, false), coalesce(_rx_kozmetik_grup_id, 0))
    returning ralsarel_tbl_urun_grup.id;
$$;

create or replace function fun_urun_grup_update(_id integer, _parentid integer, _grupadi text, _kar_oran numeric, _miad_takip boolean, _rx_kozmetik_grup_id integer)
returns void
language sql
as $$
    update ralsarel_tbl_urun_grup set parentid = coalesce(_parentid, -1), grupadi = _grupadi, kar_oran = coalesce(_kar_oran, 0),
        miad_takip = coalesce(_miad_takip, false), rx_kozmetik_grup_id = coalesce(_rx_kozmetik_grup_id, rx_kozmetik_grup_id)
    where id = _id;
$$;

-- UrunGrupDeleteTransaction: the group with its sub-groups and their product links.
create or replace function fun_urun_grup_delete(_id integer)
returns void
language sql
as $$
    with recursive alt as (
        select id from ralsarel_tbl_urun_grup where id = _id
        union
        select g.id from ralsarel_tbl_urun_grup g join alt a on g.parentid = a.id
    ), baglanti as (
        delete from ralsarel_tbl_urun_grup_mustahzar_temel where urun_grup_id in (select id from alt)
    ), kart as (
        update ralsarel_tbl_mustahzar_temel set urun_grup = 0 where urun_grup in (select id from alt)
    )
    delete from ralsarel_tbl_urun_grup where id in (select id from alt);
$$;

create or replace function fun_urun_grup_mustahzar_temel_delete_byurungrup(_urun_grup_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_mustahzar_temel where urun_grup_id = _urun_grup_id;
$$;

create or replace function fun_urun_grup_mustahzar_temel_delete_byurungrupandurunid(_urun_grup_id integer, _urun_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_mustahzar_temel where urun_grup_id = _urun_grup_id and urun_id = _urun_id;
$$;

-- UrunGrupInsertProductionTransaction: one product into several groups (each once).
create or replace function fun_urun_grup_mustahzar_temel_insert_list(_urun_grup_id integer[], _urun_id integer)
returns void
language sql
as $$
    insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id)
    select distinct g, _urun_id from unnest(_urun_grup_id) g
    where not exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel x where x.urun_grup_id = g and x.urun_id = _urun_id);
$$;

-- UrunGrupUrunEkleTransaction: several products into one group (each once).
create or replace function fun_urun_grup_mustahzar_temel_toplu_insert(_urun_grup_id integer, _urun_id_list integer[])
returns void
language sql
as $$
    insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id)
    select distinct _urun_grup_id, u from unnest(_urun_id_list) u
    where not exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel x where x.urun_grup_id = _urun_grup_id and x.urun_id = u);
$$;

-- UrunGrupUrunSilTransaction: the products leave every group.
create or replace function fun_urun_grup_urun_sil(_urun_id_list integer[])
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = any(_urun_id_list);
    update ralsarel_tbl_mustahzar_temel set urun_grup = 0 where urun_id = any(_urun_id_list);
$$;

-- ProductGroupUpdateListTransaction: each product (by position) moves to its new group, leaving the
-- groups it was in.
create or replace function fun_urun_grup_update_list(_urun_id_list integer[], _grup_id_list integer[])
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = any(_urun_id_list);
    insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id)
    select distinct x.grup_id, x.urun_id from unnest(_urun_id_list, _grup_id_list) as x(urun_id, grup_id)
    where coalesce(x.grup_id, 0) > 0;
    update ralsarel_tbl_mustahzar_temel m set urun_grup = coalesce(x.grup_id, 0)
    from unnest(_urun_id_list, _grup_id_list) as x(urun_id, grup_id) where m.urun_id = x.urun_id;
$$;

-- UrunGrupProductControlTransaction: the products of the list that are in another group already,
-- with that group's name.
create or replace function fun_urun_grup_kontrol(urun_id_liste integer[], grup_id integer)
returns table (urun_id integer, urun_adi text, urun_barkod text, eczane_fiyat numeric, grupadi text)
language sql stable
as $$
    select m.urun_id, m.urun_adi::text, m.urun_barkod::text, m.eczane_fiyat, g.grupadi
    from ralsarel_tbl_urun_grup_mustahzar_temel gm
    join ralsarel_tbl_mustahzar_temel m on m.urun_id = gm.urun_id
    join ralsarel_tbl_urun_grup g on g.id = gm.urun_grup_id
    where gm.urun_id = any(urun_id_liste) and gm.urun_grup_id <> grup_id
    order by m.urun_adi, g.grupadi;
$$;

create or replace function fun_urun_grup_list_by_urun_id_list(_urun_id_list integer[])
returns table (urun_id integer, grup_adi text)
language sql stable
as $$
    select gm.urun_id, g.grupadi from ralsarel_tbl_urun_grup_mustahzar_temel gm
    join ralsarel_tbl_urun_grup g on g.id = gm.urun_grup_id
    where gm.urun_id = any(_urun_id_list) order by gm.urun_id, g.grupadi;
$$;

-- UrunIdListSelectByUrunGrupTransaction: products with their group, by group name (_siralama 1:
-- descending), at most _limit of them (0: all).
create or replace function fun_urun_id_list_by_urun_grup(_siralama integer, _limit integer)
returns table (urun_id integer, grup_adi text)
language sql stable
as $$
    select gm.urun_id, g.grupadi from ralsarel_tbl_urun_grup_mustahzar_temel gm
    join ralsarel_tbl_urun_grup g on g.id = gm.urun_grup_id
    order by case when _siralama = 1 then null else g.grupadi end, g.grupadi desc, gm.urun_id
    limit nullif(_limit, 0);
$$;

create or replace function fun_urun_grup_urun_list_getir(_urun_grup_id integer)
returns table (urun_id integer)
language sql stable
as $$
    select gm.urun_id from ralsarel_tbl_urun_grup_mustahzar_temel gm where gm.urun_grup_id = _urun_grup_id order by gm.urun_id;
$$;

create or replace function fun_urun_grup_urunleri_getir(_grup_id integer)
returns table (urun_id integer)
language sql stable
as $$
    select gm.urun_id from ralsarel_tbl_urun_grup_mustahzar_temel gm where gm.urun_grup_id = _grup_id order by gm.urun_id;
$$;

create or replace function fun_ralsarel_tbl_urun_grup_mustahzar_temel_select(_urun_id integer)
returns setof ralsarel_tbl_urun_grup_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = _urun_id order by urun_grup_id;
$$;

create or replace function fun_mustahzar_temel_select_by_urun_grup(_urun_grup integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select s.* from ralsarel_view_mustahzar_static_data s
    where s.urun_id in (select gm.urun_id from ralsarel_tbl_urun_grup_mustahzar_temel gm where gm.urun_grup_id = _urun_grup)
    order by s.urun_adi, s.urun_id;
$$;

-- Keywords -------------------------------------------------------------------------------------------

create or replace function fun_urun_grup_keywords_selectall()
returns setof ralsarel_tbl_urun_grup_keyword
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup_keyword order by madde, id;
$$;

create or replace function fun_urun_grup_keywords_view_selectall()
returns setof ralsarel_view_urun_grup_keyword
language sql stable
as $$
    select * from ralsarel_view_urun_grup_keyword order by madde, urun_id;
$$;

-- UrunGrupKeywordInsertTransaction: the keyword's id; a keyword written the same way (case and
-- surrounding spaces aside) gives the id it has.
create or replace function fun_urun_grup_keyword_insert(_id integer, _madde text)
returns table (id integer)
language plpgsql
as $$
begin
    return query select k.id from ralsarel_tbl_urun_grup_keyword k where upper(trim(k.madde)) = upper(trim(_madde)) order by k.id limit 1;
    if not found then
        return query insert into ralsarel_tbl_urun_grup_keyword (madde) values (trim(_madde)) returning ralsarel_tbl_urun_grup_keyword.id;
    end if;
end;
$$;

create or replace function fun_urun_grup_keyword_update(_id integer, _madde text)
returns void
language sql
as $$
    update ralsarel_tbl_urun_grup_keyword set madde = trim(_madde) where id = _id;
$$;

-- UrunGrupKeywordDeleteTransaction: the keyword and its product links.
create or replace function fun_urun_grup_keyword_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_keyword_match where keyword_id = _id;
    delete from ralsarel_tbl_urun_grup_keyword where id = _id;
$$;

create or replace function fun_urun_grup_keyword_match_select_bykeyword_id(_keyword_id integer)
returns setof ralsarel_tbl_urun_grup_keyword_match
language sql stable
as $$
    select * from ralsarel_tbl_urun_grup_keyword_match where keyword_id = _keyword_id order by urun_id;
$$;

create or replace function fun_urun_grup_keyword_select_by_urunid(_urun_id integer)
returns setof ralsarel_view_urun_grup_keyword
language sql stable
as $$
    select * from ralsarel_view_urun_grup_keyword where urun_id = _urun_id order by madde;
$$;

create or replace function fun_urun_grup_keyword_select_by_urunid_list(_urun_id_list integer[])
returns setof ralsarel_view_urun_grup_keyword
language sql stable
as $$
    select * from ralsarel_view_urun_grup_keyword where urun_id = any(_urun_id_list) order by urun_id, madde;
$$;

-- UrunGrupKeywordMatchInsertListTransaction: keywords added to a product (each once).
create or replace function fun_urun_grup_keyword_match_insert_list(_urun_id integer, _keyword_list integer[])
returns void
language sql
as $$
    insert into ralsarel_tbl_urun_grup_keyword_match (urun_id, keyword_id)
    select distinct _urun_id, k from unnest(_keyword_list) k
    where not exists (select 1 from ralsarel_tbl_urun_grup_keyword_match x where x.urun_id = _urun_id and x.keyword_id = k);
$$;

-- UrunGrupKeywordMatchInsertUrunIdListTransaction: a keyword added to several products (each once).
create or replace function fun_urun_grup_keyword_match_insert_urun_id_list(_urun_list_id integer[], _keyword_id integer)
returns void
language sql
as $$
    insert into ralsarel_tbl_urun_grup_keyword_match (urun_id, keyword_id)
    select distinct u, _keyword_id from unnest(_urun_list_id) u
    where not exists (select 1 from ralsarel_tbl_urun_grup_keyword_match x where x.urun_id = u and x.keyword_id = _keyword_id);
$$;

create or replace function fun_urun_grup_keyword_urun_delete_by_urunidlist_and_keywordid(_urun_id_list integer[], _keyword_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_keyword_match where keyword_id = _keyword_id and urun_id = any(_urun_id_list);
$$;

-- ProductGroupUpdateListTransaction: the product's keywords become the given ones.
create or replace function fun_urun_grup_keywords_update_list(_keyword_id_list integer[], _urun_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_grup_keyword_match where urun_id = _urun_id and keyword_id <> all(_keyword_id_list);
    select fun_urun_grup_keyword_match_insert_list(_urun_id, _keyword_id_list);
$$;

-- MustahzarHelper.UrunFiltrele: ids of the products matching every filter given: the kind (1 drugs,
-- 2 the rest, 0 any), ATC code (prefix), shelf, company (0 any), groups and keywords (none: any).
create or replace function fun_mustahzar_temel_filtrele(_urun_turu integer, _atc_kodu text, _raf_yeri text, _firma_id integer,
    _urun_grup_id_list integer[], _keyword_list integer[])
returns table (urun_id integer)
language sql stable
as $$
    select m.urun_id from ralsarel_tbl_mustahzar_temel m
    where (coalesce(_urun_turu, 0) = 0 or (_urun_turu = 1 and m.ilac_tipi = 1) or (_urun_turu = 2 and m.ilac_tipi <> 1))
      and (coalesce(_atc_kodu, '') = '' or m.atc like _atc_kodu || '%')
      and (coalesce(_raf_yeri, '') = '' or upper(m.raf_yeri) = upper(_raf_yeri))
      and (coalesce(_firma_id, 0) = 0 or m.firma_id = _firma_id)
      and (coalesce(cardinality(_urun_grup_id_list), 0) = 0
           or exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm where gm.urun_id = m.urun_id and gm.urun_grup_id = any(_urun_grup_id_list)))
      and (coalesce(cardinality(_keyword_list), 0) = 0
           or exists (select 1 from ralsarel_tbl_urun_grup_keyword_match km where km.urun_id = m.urun_id and km.keyword_id = any(_keyword_list)))
    order by m.urun_id;
$$;

-- Campaigns --------------------------------------------------------------------------------------------
-- A campaign's urun_grup_id names a product group (kampanya_urun_kaynak true) or a campaign product
-- group (ralsarel_tbl_kampanya_urun_grup with its ralsarel_tbl_kampanya_urunleri).

create or replace function fun_kampanya_selectall()
returns setof ralsarel_tbl_kampanya
language sql stable
as $$
    select * from ralsarel_tbl_kampanya order by baslangic_tarihi desc nulls last, id desc;
$$;

-- KampanyaSelectByIdTransaction: the campaign of the id (the callers give the campaign's id).
create or replace function fun_kampanya_select(_urun_grup_id integer)
returns setof ralsarel_tbl_kampanya
language sql stable
as $$
    select * from ralsarel_tbl_kampanya where id = _urun_grup_id;
$$;

create or replace function fun_kampanya_insert(_adi text, _asgari_adet integer, _iskonto_oran numeric, _kampanya_urun_kaynak boolean,
    _urun_grup_id integer, _asgari_tutar numeric, _iskonto_tutar numeric, _toplam_adet integer, _toplam_tutar numeric,
    _baslangic_tarihi timestamp, _bitis_tarihi timestamp, _bitis_tarihi_varmi boolean, _mevcut_adet integer, _mevcut_tutar numeric,
    _kampanya_notu text, _kampanya_tip integer, _puan_oran integer, _puan_tutar integer, _kampanya_fiyatgor_notu text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_kampanya (adi, asgari_adet, iskonto_oran, kampanya_urun_kaynak, urun_grup_id, asgari_tutar, iskonto_tutar,
        toplam_adet, toplam_tutar, baslangic_tarihi, bitis_tarihi, bitis_tarihi_varmi, mevcut_adet, mevcut_tutar, kampanya_notu,
        kampanya_tip, puan_oran, puan_tutar, kampanya_fiyatgor_notu)
    values (_adi, coalesce(_asgari_adet, 0), coalesce(_iskonto_oran, 0), coalesce(_kampanya_urun_kaynak, false), coalesce(_urun_grup_id, 0),
        coalesce(_asgari_tutar, 0), coalesce(_iskonto_tutar, 0), coalesce(_toplam_adet, 0), coalesce(_toplam_tutar, 0), _baslangic_tarihi,
        _bitis_tarihi, coalesce(_bitis_tarihi_varmi, false), coalesce(_mevcut_adet, 0), coalesce(_mevcut_tutar, 0), _kampanya_notu,
        coalesce(_kampanya_tip, 0), coalesce(_puan_oran, 0), coalesce(_puan_tutar, 0), _kampanya_fiyatgor_notu)
    returning ralsarel_tbl_kampanya.id;
$$;

create or replace function fun_kampanya_update(_id integer, _adi text, _asgari_adet integer, _iskonto_oran numeric, _kampanya_urun_kaynak boolean,
    _urun_grup_id integer, _asgari_tutar numeric, _iskonto_tutar numeric, _toplam_adet integer, _toplam_tutar numeric,
    _baslangic_tarihi timestamp, _bitis_tarihi timestamp, _bitis_tarihi_varmi boolean, _mevcut_adet integer, _mevcut_tutar numeric,
    _kampanya_notu text, _kampanya_tip integer, _puan_oran integer, _puan_tutar integer, _kampanya_fiyatgor_notu text)
returns void
language sql
as $$
    update ralsarel_tbl_kampanya set adi = _adi, asgari_adet = coalesce(_asgari_adet, 0), iskonto_oran = coalesce(_iskonto_oran, 0),
        kampanya_urun_kaynak = coalesce(_kampanya_urun_kaynak, kampanya_urun_kaynak), urun_grup_id = coalesce(_urun_grup_id, 0),
        asgari_tutar = coalesce(_asgari_tutar, 0), iskonto_tutar = coalesce(_iskonto_tutar, 0), toplam_adet = coalesce(_toplam_adet, 0),
        toplam_tutar = coalesce(_toplam_tutar, 0), baslangic_tarihi = _baslangic_tarihi, bitis_tarihi = _bitis_tarihi,
        bitis_tarihi_varmi = coalesce(_bitis_tarihi_varmi, false), mevcut_adet = coalesce(_mevcut_adet, 0),
        mevcut_tutar = coalesce(_mevcut_tutar, 0), kampanya_notu = _kampanya_notu, kampanya_tip = coalesce(_kampanya_tip, 0),
        puan_oran = coalesce(_puan_oran, 0), puan_tutar = coalesce(_puan_tutar, 0), kampanya_fiyatgor_notu = _kampanya_fiyatgor_notu
    where id = _id;
$$;

-- KampanyaDeleteTransaction: the campaign with its promotion and pool products, and its own campaign
-- product group when no other campaign uses it.
create or replace function fun_kampanya_delete(_id integer)
returns void
language plpgsql
as $$
declare
    _k ralsarel_tbl_kampanya;
begin
    select * into _k from ralsarel_tbl_kampanya where id = _id;
    delete from ralsarel_tbl_promosyon_urunleri where kampanya_id = _id;
    delete from ralsarel_tbl_kampanya_havuz_urun where kampanya_id = _id;
    delete from ralsarel_tbl_kampanya where id = _id;
    if _k.id is not null and not _k.kampanya_urun_kaynak
       and not exists (select 1 from ralsarel_tbl_kampanya where urun_grup_id = _k.urun_grup_id and not kampanya_urun_kaynak) then
        perform fun_kampanya_clean_kampanya_urun_grup(_k.urun_grup_id);
    end if;
end;
$$;

-- Campaign product groups: a new one a campaign (its id), its products, and KampanyaUrunGrupClean
-- removing one with its products.
create or replace function fun_kampanya_insert_kampanya_urun_grup(_grup_adi text)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_kampanya_urun_grup (grupadi) values (_grup_adi) returning ralsarel_tbl_kampanya_urun_grup.id;
$$;

create or replace function fun_kampanya_insert_kampanya_urunleri(_kampanya_urun_grup_id integer, _urun_id integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_kampanya_urunleri (kampanya_urun_grup_id, urun_id) values (_kampanya_urun_grup_id, _urun_id)
    returning ralsarel_tbl_kampanya_urunleri.id;
$$;

create or replace function fun_kampanya_clean_kampanya_urun_grup(_urun_grup_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_kampanya_urunleri where kampanya_urun_grup_id = _urun_grup_id;
    delete from ralsarel_tbl_kampanya_urun_grup where id = _urun_grup_id;
$$;

create or replace function fun_kampanya_urun_grup_selectall()
returns setof ralsarel_tbl_kampanya_urun_grup
language sql stable
as $$
    select * from ralsarel_tbl_kampanya_urun_grup order by grupadi, id;
$$;

-- The products of a campaign product group (three callers name the same list).
create or replace function fun_mustahzar_temel_select_by_kampanya_urun_grup(_urun_grup integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select s.* from ralsarel_view_mustahzar_static_data s
    where s.urun_id in (select k.urun_id from ralsarel_tbl_kampanya_urunleri k where k.kampanya_urun_grup_id = _urun_grup)
    order by s.urun_adi, s.urun_id;
$$;

create or replace function fun_kampanya_urun_select_by_kampanya_urun_grup_id(_kampanya_urun_grup_id integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select * from fun_mustahzar_temel_select_by_kampanya_urun_grup(_kampanya_urun_grup_id);
$$;

create or replace function fun_urun_select_by_urun_grup_id(_kampanya_urun_grup_id integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select * from fun_mustahzar_temel_select_by_kampanya_urun_grup(_kampanya_urun_grup_id);
$$;

-- Promotion products of a campaign: one added (its id), all removed, and listed with their cards.
create or replace function fun_kampanya_insert_promotion(_kampanya_id integer, _urun_id integer, _adet integer, _iskorn numeric)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_promosyon_urunleri (kampanya_id, urun_id, adet, iskorn)
    values (_kampanya_id, _urun_id, coalesce(_adet, 0), coalesce(_iskorn, 0))
    returning ralsarel_tbl_promosyon_urunleri.id;
$$;

create or replace function fun_promosyon_urunleri_deletebykampanya(_kampanya_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_promosyon_urunleri where kampanya_id = _kampanya_id;
$$;

-- PromotionProductSelectByKampanyaTransaction: the callers give the campaign's id.
create or replace function fun_mustahzar_temel_promotion_select_by_kampanya(_urun_grup integer)
returns setof ralsarel_view_mustahzar_temel_promotion
language sql stable
as $$
    select * from ralsarel_view_mustahzar_temel_promotion where kampanya_id = _urun_grup order by urun_adi, urun_id;
$$;

-- The pool products of a campaign.
create or replace function fun_kampanya_havuz_urun_insert(_kampanya_id integer, _kampanya_havuz_urun_id integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_kampanya_havuz_urun (kampanya_id, kampanya_havuz_urun_id) values (_kampanya_id, _kampanya_havuz_urun_id)
    returning ralsarel_tbl_kampanya_havuz_urun.id;
$$;

create or replace function fun_kampanya_havuz_urunleri_delete_by_kampanya_id(_kampanya_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_kampanya_havuz_urun where kampanya_id = _kampanya_id;
$$;

create or replace function fun_kampanya_havuz_urun_select_by_kampanya_id(_kampanya_id integer)
returns setof ralsarel_view_mustahzar_static_data
language sql stable
as $$
    select s.* from ralsarel_view_mustahzar_static_data s
    where s.urun_id in (select h.kampanya_havuz_urun_id from ralsarel_tbl_kampanya_havuz_urun h where h.kampanya_id = _kampanya_id)
    order by s.urun_adi, s.urun_id;
$$;

create or replace function fun_kampanya_havuz_get_by_kampanya(_id_list integer[])
returns setof ralsarel_tbl_kampanya_havuz_urun
language sql stable
as $$
    select * from ralsarel_tbl_kampanya_havuz_urun where kampanya_id = any(_id_list) order by kampanya_id, id;
$$;

-- KampanyaSelectByUrunTransaction: the campaign product group rows of the products sold, then the
-- campaigns of those groups that run today.
create or replace function fun_kampanya_urunler_get_by_urun_id_list(_id_list integer[])
returns setof ralsarel_tbl_kampanya_urunleri
language sql stable
as $$
    select * from ralsarel_tbl_kampanya_urunleri where urun_id = any(_id_list) order by kampanya_urun_grup_id, id;
$$;

create or replace function fun_kampanya_get_by_kampanya_grup(_id_list integer[])
returns setof ralsarel_tbl_kampanya
language sql stable
as $$
    select * from ralsarel_tbl_kampanya k
    where k.urun_grup_id = any(_id_list) and not k.kampanya_urun_kaynak
      and (k.baslangic_tarihi is null or k.baslangic_tarihi <= now())
      and (not k.bitis_tarihi_varmi or k.bitis_tarihi is null or k.bitis_tarihi::date >= current_date)
    order by k.iskonto_oran, k.id;
$$;

-- KampanyaSelectFilteredTransaction: every bound given narrows the list (none: all campaigns); the
-- end date keeps the campaigns running on it, _urun_id those whose products hold it; sold counts the
-- campaign's mevcut_adet.
create or replace function fun_kampanya_select_filtered(_bitis_tarihi timestamp, _toplam_adet_min integer, _toplam_adet_max integer,
    _asgari_adet_min integer, _asgari_adet_max integer, _satilan_adet_min integer, _satilan_adet_max integer,
    _asgari_tutar_min numeric, _asgari_tutar_max numeric, _toplam_tutar_min numeric, _toplam_tutar_max numeric, _urun_id integer)
returns setof ralsarel_tbl_kampanya
language sql stable
as $$
    select * from ralsarel_tbl_kampanya k
    where (_bitis_tarihi is null or not k.bitis_tarihi_varmi or k.bitis_tarihi is null or k.bitis_tarihi::date >= _bitis_tarihi::date)
      and (_toplam_adet_min is null or k.toplam_adet >= _toplam_adet_min)
      and (_toplam_adet_max is null or k.toplam_adet <= _toplam_adet_max)
      and (_asgari_adet_min is null or k.asgari_adet >= _asgari_adet_min)
      and (_asgari_adet_max is null or k.asgari_adet <= _asgari_adet_max)
      and (_satilan_adet_min is null or k.mevcut_adet >= _satilan_adet_min)
      and (_satilan_adet_max is null or k.mevcut_adet <= _satilan_adet_max)
      and (_asgari_tutar_min is null or k.asgari_tutar >= _asgari_tutar_min)
      and (_asgari_tutar_max is null or k.asgari_tutar <= _asgari_tutar_max)
      and (_toplam_tutar_min is null or k.toplam_tutar >= _toplam_tutar_min)
      and (_toplam_tutar_max is null or k.toplam_tutar <= _toplam_tutar_max)
      and (coalesce(_urun_id, 0) = 0
           or (k.kampanya_urun_kaynak and exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel gm
                                                  where gm.urun_grup_id = k.urun_grup_id and gm.urun_id = _urun_id))
           or (not k.kampanya_urun_kaynak and exists (select 1 from ralsarel_tbl_kampanya_urunleri ku
                                                      where ku.kampanya_urun_grup_id = k.urun_grup_id and ku.urun_id = _urun_id)))
    order by k.baslangic_tarihi desc nulls last, k.id desc;
$$;

-- Discount groups and their matching to institutions -------------------------------------------

create or replace function fun_indirim_grup_selectall()
returns setof ralsarel_tbl_indirim_grup
language sql stable
as $$
    select * from ralsarel_tbl_indirim_grup order by indirim_adi, id;
$$;

create or replace function fun_indirim_grup_select(_id integer)
returns setof ralsarel_tbl_indirim_grup
language sql stable
as $$
    select * from ralsarel_tbl_indirim_grup where id = _id;
$$;

create or replace function fun_indirim_grup_insert(_id integer, _indirim_adi text, _indirim_oran numeric)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_indirim_grup (indirim_adi, indirim_oran) values (_indirim_adi, coalesce(_indirim_oran, 0))
    returning ralsarel_tbl_indirim_grup.id;
$$;

create or replace function fun_indirim_grup_update(_id integer, _indirim_adi text, _indirim_oran numeric)
returns void
language sql
as $$
    update ralsarel_tbl_indirim_grup set indirim_adi = _indirim_adi, indirim_oran = coalesce(_indirim_oran, 0) where id = _id;
$$;

-- IndirimGrupDeleteTransaction: the group and its matches to institutions.
create or replace function fun_indirim_grup_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_kurum_indirim_eslestirme where indirim_grup_id = _id;
    delete from ralsarel_tbl_indirim_grup where id = _id;
$$;

create or replace function fun_kurum_indirim_eslestirme_select(_kurum_id integer)
returns setof ralsarel_view_kurum_indirim_eslestirme
language sql stable
as $$
    select * from ralsarel_view_kurum_indirim_eslestirme where kurum_id = _kurum_id order by indirim_grup_adi, id;
$$;

create or replace function fun_indirim_grup_select_kurum_indirim_grup(_kurum_id integer, _indirim_grup_id integer)
returns setof ralsarel_tbl_kurum_indirim_eslestirme
language sql stable
as $$
    select * from ralsarel_tbl_kurum_indirim_eslestirme where kurum_id = _kurum_id and indirim_grup_id = _indirim_grup_id order by id limit 1;
$$;

-- KurumIndirimInsertUpdateTransaction: one match an institution and discount group (every column of
-- the row, in the row's order); an active match leaves the institution's other matches inactive.
create or replace function fun_kurum_indirim_insert_update(_id integer, _kurum_id integer, _indirim_grup_id integer, _aktif boolean,
    _raporlu_kurumsal numeric, _raporlu_hkp numeric, _normal_kurumsal numeric, _normal_hkp numeric,
    _ilac_beraberi_kurumsal numeric, _ilac_beraberi_hkp numeric)
returns table (id integer)
language plpgsql
as $$
begin
    if coalesce(_aktif, false) then
        update ralsarel_tbl_kurum_indirim_eslestirme e set aktif = false
        where e.kurum_id = _kurum_id and e.indirim_grup_id <> _indirim_grup_id;
    end if;
    return query
    update ralsarel_tbl_kurum_indirim_eslestirme e set aktif = coalesce(_aktif, false), raporlu_kurumsal = coalesce(_raporlu_kurumsal, 0),
        raporlu_hkp = coalesce(_raporlu_hkp, 0), normal_kurumsal = coalesce(_normal_kurumsal, 0), normal_hkp = coalesce(_normal_hkp, 0),
        ilac_beraberi_kurumsal = coalesce(_ilac_beraberi_kurumsal, 0), ilac_beraberi_hkp = coalesce(_ilac_beraberi_hkp, 0)
    where e.kurum_id = _kurum_id and e.indirim_grup_id = _indirim_grup_id
    returning e.id;
    if not found then
        return query
        insert into ralsarel_tbl_kurum_indirim_eslestirme (kurum_id, indirim_grup_id, aktif, raporlu_kurumsal, raporlu_hkp, normal_kurumsal,
            normal_hkp, ilac_beraberi_kurumsal, ilac_beraberi_hkp)
        values (_kurum_id, _indirim_grup_id, coalesce(_aktif, false), coalesce(_raporlu_kurumsal, 0), coalesce(_raporlu_hkp, 0),
            coalesce(_normal_kurumsal, 0), coalesce(_normal_hkp, 0), coalesce(_ilac_beraberi_kurumsal, 0), coalesce(_ilac_beraberi_hkp, 0))
        returning ralsarel_tbl_kurum_indirim_eslestirme.id;
    end if;
end;
$$;

-- IndirimGrupSelectDefaultByUserTransaction: the discount group a sale to the institution starts with:
-- its active match (no row when it has none). The user does not narrow it.
create or replace function fun_indirim_varsayilan_select_kullanici_kurum(_kullanici_id integer, _kurum_id integer)
returns table (indirim_grup_id integer)
language sql stable
as $$
    select e.indirim_grup_id from ralsarel_tbl_kurum_indirim_eslestirme e
    where e.kurum_id = _kurum_id and e.aktif order by e.id limit 1;
$$;

-- The basket (order requests) ---------------------------------------------------------------------------
-- A line is asked for (miktar), ordered from a warehouse (okundu, with the ordered quantity, free
-- goods, due date and price), marked as missing at the warehouses (yok_listesi) and closed (kapandi)
-- when the purchase invoice comes.

create or replace function fun_urun_siparis_selectall()
returns setof ralsarel_view_urun_siparis
language sql stable
as $$
    select * from ralsarel_view_urun_siparis where not kapandi order by istek_tarihi desc, id desc;
$$;

-- UrunSiparisInsertUpdateTransaction: a product already waiting in the basket (not ordered, not
-- closed) gets the new quantity added; otherwise a line is added. Returns the line's id.
create or replace function fun_urun_siparis_insert_update(_id integer, _urun_id integer, _miktar integer, _istek_tarihi timestamp,
    _yok_listesi boolean, _okundu boolean, _siparis_depo_id integer, _siparis_urun_adet integer, _siparis_tarih timestamp,
    _son_islem_tipi integer, _aciklama text, _kapandi boolean, _mal_fazlasi integer, _vade_tarihi timestamp, _depocu_fiyati numeric)
returns table (id integer)
language plpgsql
as $$
begin
    return query
    update ralsarel_tbl_urun_siparis o set miktar = o.miktar + coalesce(_miktar, 0), aciklama = coalesce(_aciklama, o.aciklama),
        son_islem_tipi = coalesce(_son_islem_tipi, o.son_islem_tipi)
    where o.id = (select s.id from ralsarel_tbl_urun_siparis s where s.urun_id = _urun_id and not s.okundu and not s.kapandi
                  order by s.id limit 1)
    returning o.id;
    if not found then
        return query select f from fun_urun_siparis_insert(0, _urun_id, _miktar, _istek_tarihi, _yok_listesi, _okundu, _siparis_depo_id,
            _siparis_urun_adet, _siparis_tarih, _son_islem_tipi, _aciklama, _kapandi, _mal_fazlasi, _vade_tarihi, _depocu_fiyati) f;
    end if;
end;
$$;

create or replace function fun_urun_siparis_update(_id integer, _urun_id integer, _miktar integer, _istek_tarihi timestamp,
    _yok_listesi boolean, _okundu boolean, _siparis_depo_id integer, _siparis_urun_adet integer, _siparis_tarih timestamp,
    _son_islem_tipi integer, _aciklama text, _kapandi boolean, _mal_fazlasi integer, _vade_tarihi timestamp, _depocu_fiyati numeric)
returns void
language sql
as $$
    update ralsarel_tbl_urun_siparis set urun_id = _urun_id, miktar = coalesce(_miktar, 0), istek_tarihi = coalesce(_istek_tarihi, istek_tarihi),
        yok_listesi = coalesce(_yok_listesi, false), okundu = coalesce(_okundu, false), siparis_depo_id = coalesce(_siparis_depo_id, 0),
        siparis_urun_adet = coalesce(_siparis_urun_adet, 0), siparis_tarih = _siparis_tarih, son_islem_tipi = coalesce(_son_islem_tipi, -1),
        aciklama = _aciklama, kapandi = coalesce(_kapandi, false), mal_fazlasi = coalesce(_mal_fazlasi, 0), vade_tarihi = _vade_tarihi,
        depocu_fiyati = coalesce(_depocu_fiyati, 0)
    where id = _id;
$$;

create or replace function fun_urun_siparis_delete(_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_siparis where id = _id;
$$;

create or replace function fun_urun_siparis_deletebylist(_id_list integer[])
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_siparis where id = any(_id_list);
$$;

-- UrunSiparisSepetClearTransaction: the lines still waiting in the basket (not ordered, not closed) go.
create or replace function fun_urun_siparis_temizle()
returns void
language sql
as $$
    delete from ralsarel_tbl_urun_siparis where not okundu and not kapandi;
$$;

-- UrunSiparisOkuma(List)Transaction: a line is ordered from a warehouse (son_islem_tipi 1).
create or replace function fun_urun_siparis_urun_oku(_id integer, _depo_id integer, _urun_adet integer, _mf_adet integer,
    _vade_tarihi timestamp default null, _depocu_fiyati numeric default null)
returns void
language sql
as $$
    update ralsarel_tbl_urun_siparis set okundu = true, siparis_depo_id = coalesce(_depo_id, 0), siparis_urun_adet = coalesce(_urun_adet, 0),
        mal_fazlasi = coalesce(_mf_adet, 0), vade_tarihi = coalesce(_vade_tarihi, vade_tarihi),
        depocu_fiyati = coalesce(_depocu_fiyati, depocu_fiyati), siparis_tarih = now(), son_islem_tipi = 1
    where id = _id;
$$;

-- The ordering taken back (son_islem_tipi 2): the list form sends an id array, the single form one id.
create or replace function fun_urun_siparis_urun_oku_iptal(_id_list text)
returns void
language sql
as $$
    update ralsarel_tbl_urun_siparis set okundu = false, siparis_depo_id = 0, siparis_urun_adet = 0, mal_fazlasi = 0, vade_tarihi = null,
        depocu_fiyati = 0, siparis_tarih = null, son_islem_tipi = 2
    where id = any(case when left(trim(_id_list), 1) = '{' then _id_list::integer[] else array[_id_list::integer] end);
$$;

-- Lines marked as missing at the warehouses, or not (son_islem_tipi 3); ids as above.
create or replace function fun_urun_siparis_yok_duzenle(_id_list text, _yok_listesi boolean)
returns void
language sql
as $$
    update ralsarel_tbl_urun_siparis set yok_listesi = coalesce(_yok_listesi, false), son_islem_tipi = 3
    where id = any(case when left(trim(_id_list), 1) = '{' then _id_list::integer[] else array[_id_list::integer] end);
$$;

-- UrunUygunSiparisSelectTransaction: products at or under their critical stock (one set above 0)
-- that are not in the basket yet, as basket lines (id 0) asking for what brings them to the optimum
-- stock (or to the critical stock plus one).
create or replace function fun_urun_uygun_siparis_select()
returns setof ralsarel_view_urun_siparis
language sql stable
as $$
    select 0, m.urun_id, greatest(case when m.optimum_stok > m.stok_miktari then m.optimum_stok else m.kritik_stok_miktari + 1 end
                                  - m.stok_miktari, 1),
           now()::timestamp, null::timestamp, null::text, null::numeric, null::numeric, m.stok_miktari, m.kritik_stok_miktari,
           false, false, 0, null::timestamp, null::text, -1, m.urun_adi::text, null::text, m.ilac_tipi, false, ''::text, 0, 0,
           ''::text, null::timestamp, 0::numeric, m.depocu_fiyat, m.eczane_fiyat
    from ralsarel_tbl_mustahzar_temel m
    where m.kritik_stok_miktari > 0 and m.stok_miktari <= m.kritik_stok_miktari
      and not exists (select 1 from ralsarel_tbl_urun_siparis o where o.urun_id = m.urun_id and not o.kapandi)
    order by m.urun_adi, m.urun_id;
$$;

-- UrunSiparisDurumAnalizTransaction: for ordering a product: patients and boxes whose treatment with it
-- ends in the period, the highest inventory in the period, the mean price and quantity of its last two
-- purchases and the stock of its equivalents.
create or replace function fun_rpt_sepet_urun_analiz(_urun_id integer, _start_date timestamp, _end_date timestamp)
returns table (ilac_bitecek_hasta integer, ilac_bitecek_kutu integer, max_envanter_stok integer, son2_alim_depocu_fiyat numeric,
               son2_alim_ortalama_barem integer, esdeger_stok integer)
language sql stable
as $$
    with son2_alim as (
        select coalesce(round(avg(a.depocu_fiyati), 4), 0) as depocu_fiyat, coalesce(round(avg(a.mal_adet)), 0)::integer as barem
        from (select fk.depocu_fiyati, fk.mal_adet from ralsarel_tbl_fatura_kalem fk join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
              where fk.urun_id = _urun_id and f.islem_tipi <> 4 and not fk.iade_kalem
              order by f.fatura_tarih desc, fk.fatura_kalem_id desc limit 2) a
    )
    select (select count(distinct s.hasta_id)::integer from ralsarel_tbl_satis_fatura_kalem k
            join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
            where k.urun_id = _urun_id and k.ilac_bitis_tarihi::date between _start_date::date and _end_date::date),
           (select coalesce(sum(k.verilen_adet), 0)::integer from ralsarel_tbl_satis_fatura_kalem k
            where k.urun_id = _urun_id and k.ilac_bitis_tarihi::date between _start_date::date and _end_date::date),
           (select coalesce(max(e.islem_sonrasi_toplam_envanter_adet), 0) from ralsarel_rpt_envanter_takip e
            where e.urun_id = _urun_id and e.islem_tarihi::date between _start_date::date and _end_date::date),
           a.depocu_fiyat, a.barem,
           (select coalesce(sum(m.stok_miktari), 0)::integer from ralsarel_tbl_mustahzar_temel m
            where m.urun_id in (select e.urun_id from fun_mustahzar_temel_get_esdeger_list(_urun_id) e))
    from son2_alim a;
$$;

-- Prices -------------------------------------------------------------------------------------------------
-- ralsarel_tbl_urun_fiyat is a product's price list: each row holds from its fiyat_tarih (the public
-- price from kamu_tarih); the price valid on a day is the newest row dated on it or before. When the
-- card's price changes (a price applied on its date, a selling price set), the list keeps the card's
-- former price (fun_urun_fiyat_gecmis_yaz) beside the new one.

-- The cards' prices go into their price lists, dated from the card's price date (none: 1980-01-01), when
-- the list has no row on or before that date: what the card held before a change stays valid for it.
create or replace function fun_urun_fiyat_gecmis_yaz(_urun_id integer[])
returns void
language sql
as $$
    insert into ralsarel_tbl_urun_fiyat (urun_id, guncelleme_tarih, fiyat_tarih, eczane_fiyat, kamu_tarih, kamu_fiyat, kk_iskontosu,
        depocu_fiyat, tarih, varmi, kdv)
    select m.urun_id, now(), t.tarih, m.eczane_fiyat, t.tarih, m.kamu_fiyat, m.kk_iskontosu, m.depocu_fiyat, t.tarih, true, m.ilac_kdv_oran
    from ralsarel_tbl_mustahzar_temel m
    cross join lateral (select coalesce(m.fiyat_tarih, '1980-01-01') as tarih) t
    where m.urun_id = any(_urun_id)
      and not exists (select 1 from ralsarel_tbl_urun_fiyat f where f.urun_id = m.urun_id and f.fiyat_tarih <= t.tarih);
$$;

-- ValidProductPriceSelectTransaction: the price valid on the date, or the card's prices when the
-- product has no price list.
create or replace function fun_urun_gecerli_fiyat_select(_urun_id integer, _fiyat_tarih timestamp)
returns table (urun_id integer, eczane_fiyat numeric, fiyat_tarih timestamp, kamu_tarih timestamp, kamu_fiyat numeric,
               kk_iskontosu numeric, depocu_fiyat numeric)
language sql stable
as $$
    select x.urun_id, x.eczane_fiyat, x.fiyat_tarih, x.kamu_tarih, x.kamu_fiyat, x.kk_iskontosu, x.depocu_fiyat from (
        select f.urun_id, f.eczane_fiyat, f.fiyat_tarih, f.kamu_tarih, f.kamu_fiyat, f.kk_iskontosu, f.depocu_fiyat, 0 as o, f.fiyat_tarih as t, f.id
        from ralsarel_tbl_urun_fiyat f
        where f.urun_id = _urun_id and f.fiyat_tarih <= coalesce(_fiyat_tarih, now())
        union all
        select m.urun_id, m.eczane_fiyat, m.fiyat_tarih, m.fiyat_tarih, m.kamu_fiyat, m.kk_iskontosu, m.depocu_fiyat, 1, null, 0
        from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id) x
    order by x.o, x.t desc, x.id desc limit 1;
$$;

-- ValidProductPriceSelectWithListTransaction: the same for each product and date (by position).
create or replace function fun_urun_gecerli_fiyat_getir(_urun_id integer[], _fiyat_tarih timestamp[])
returns table (urun_id integer, eczane_fiyat numeric, fiyat_tarih timestamp, kamu_tarih timestamp, kamu_fiyat numeric,
               kk_iskontosu numeric, depocu_fiyat numeric)
language sql stable
as $$
    select g.* from unnest(_urun_id, _fiyat_tarih) with ordinality as x(urun_id, tarih, n)
    cross join lateral fun_urun_gecerli_fiyat_select(x.urun_id, coalesce(x.tarih, _fiyat_tarih[1])) g
    order by x.n;
$$;

-- ProductPriceSelectTransaction: the price list row valid on the date; a free-market product (its
-- price set by the pharmacy) gives its card's prices.
create or replace function fun_urun_fiyat_select(_urun_id integer, _fiyat_tarih timestamp, _serbest_piyasa boolean)
returns setof ralsarel_tbl_urun_fiyat
language sql stable
as $$
    select * from ralsarel_tbl_urun_fiyat f
    where not coalesce(_serbest_piyasa, false) and f.urun_id = _urun_id and f.fiyat_tarih <= coalesce(_fiyat_tarih, now())
    union all
    select 0, m.urun_id, m.guncelleme_tarihi, m.fiyat_tarih, m.eczane_fiyat, m.fiyat_tarih, m.kamu_fiyat, m.kk_iskontosu, 0::numeric,
           m.depocu_fiyat, 0::smallint, m.fiyat_tarih, false, 0::numeric, true, 0, m.ilac_kdv_oran
    from ralsarel_tbl_mustahzar_temel m where coalesce(_serbest_piyasa, false) and m.urun_id = _urun_id
    order by 4 desc, 1 desc limit 1;
$$;

-- UrunFiyatYakinSelectTransaction: the product's next price (the nearest one dated after today).
create or replace function fun_urun_fiyat_yakin_select(_urun_id integer)
returns setof ralsarel_tbl_urun_fiyat
language sql stable
as $$
    select * from ralsarel_tbl_urun_fiyat where urun_id = _urun_id and fiyat_tarih > now() order by fiyat_tarih, id limit 1;
$$;

-- ProductPriceSelectAllTransaction: the product's price list, newest first.
create or replace function fun_urun_view_fiyat_selectbyid(_urun_id integer)
returns setof ralsarel_view_urun_fiyat
language sql stable
as $$
    select * from ralsarel_view_urun_fiyat where urun_id = _urun_id order by fiyat_tarih desc nulls last, id desc;
$$;

-- UrunGelecekFiyatBelirleTransaction: a price set for a later date goes into the price list and waits
-- in ralsarel_tbl_urun_fiyat_uygulama to be applied on its date (one waiting date a product).
create or replace function fun_mustahzar_temel_ileri_fiyat_gir(_urun_id integer, _urun_fiyat numeric, _depocu_fiyat numeric,
    _fiyat_tarih timestamp, _kdv numeric)
returns void
language sql
as $$
    insert into ralsarel_tbl_urun_fiyat (urun_id, guncelleme_tarih, fiyat_tarih, eczane_fiyat, kamu_tarih, kamu_fiyat, kk_iskontosu,
        depocu_fiyat, tarih, varmi, kdv)
    select m.urun_id, now(), _fiyat_tarih, coalesce(_urun_fiyat, 0), _fiyat_tarih, m.kamu_fiyat, m.kk_iskontosu,
           coalesce(_depocu_fiyat, 0), _fiyat_tarih, true, coalesce(_kdv, 0)
    from ralsarel_tbl_mustahzar_temel m where m.urun_id = _urun_id;
    delete from ralsarel_tbl_urun_fiyat_uygulama where urun_id = _urun_id;
    insert into ralsarel_tbl_urun_fiyat_uygulama (urun_id, fiyat_islem_tarih) values (_urun_id, _fiyat_tarih);
$$;

-- UrunFiyatlariGuncelleSystemTransaction: the prices whose date has come, then applied to the cards
-- (the valid price list row's pharmacy, wholesaler and public prices, discount and VAT rate) and taken
-- off the waiting list.
create or replace function fun_urun_fiyat_uygulama_getir()
returns setof ralsarel_tbl_urun_fiyat_uygulama
language sql stable
as $$
    select * from ralsarel_tbl_urun_fiyat_uygulama where fiyat_islem_tarih <= now() order by fiyat_islem_tarih, id;
$$;

create or replace function fun_urun_fiyat_uygulama_uygula(_id_list integer[])
returns table (urun_id integer)
language sql
as $$
    select fun_urun_fiyat_gecmis_yaz(_id_list);
    with uygulanan as (
        update ralsarel_tbl_mustahzar_temel m
        set eczane_fiyat = f.eczane_fiyat, depocu_fiyat = f.depocu_fiyat, kamu_fiyat = f.kamu_fiyat, kk_iskontosu = f.kk_iskontosu,
            ilac_kdv_oran = case when f.kdv <> 0 then f.kdv else m.ilac_kdv_oran end, fiyat_tarih = f.fiyat_tarih,
            guncelleme_tarihi = now()
        from (select distinct on (u.urun_id) u.* from ralsarel_tbl_urun_fiyat u
              where u.urun_id = any(_id_list) and u.fiyat_tarih <= now() order by u.urun_id, u.fiyat_tarih desc, u.id desc) f
        where m.urun_id = f.urun_id
        returning m.urun_id
    ), silinen as (
        delete from ralsarel_tbl_urun_fiyat_uygulama where urun_id = any(_id_list) and fiyat_islem_tarih <= now()
    )
    select u.urun_id from uygulanan u order by 1;
$$;

-- UrunSerbestPiyasaFiyatlariGuncelleSystemTransaction: free-market Rx products (part 007's
-- UrunSerbestPiyasaKontrol) that have no price of their own yet take the valid price list price.
create or replace function fun_urun_serbest_piyasa_kontrol_fiyat_uygula()
returns table (urun_id integer)
language sql
as $$
    update ralsarel_tbl_mustahzar_temel m set eczane_fiyat = f.eczane_fiyat, fiyat_tarih = f.fiyat_tarih, guncelleme_tarihi = now()
    from (select distinct on (u.urun_id) u.* from ralsarel_tbl_urun_fiyat u
          where u.fiyat_tarih <= now() and u.eczane_fiyat > 0 order by u.urun_id, u.fiyat_tarih desc, u.id desc) f
    where m.urun_id = f.urun_id and m.eczane_fiyat = 0 and m.kaynak = 1
      and (m.ruhsat_veren > 1 or substring(m.oparams, 4, 1) = '1' or substring(m.uparams, 6, 1) = '1'
           or substring(m.uparams, 8, 1) = '1' or substring(m.uparams, 11, 1) = '1')
    returning m.urun_id;
$$;

-- Last purchase prices: for each product the newest purchase before the date (another invoice than
-- the one being edited), with the wholesaler price and discount valid on the date.
create or replace function fun_alim_gecmis_fiyat_select_by_urun_id_list(_id_list integer[], _fatura_tarihi timestamp, _haric_fatura_id integer)
returns table (urun_id integer, son_alis_fiyat numeric, son_alis_kki numeric, gecerli_tarih timestamp, gecerli_depocu_fiyat numeric,
               gecerli_kki numeric)
language sql stable
as $$
    select u.urun_id, a.depocu_fiyati, a.kk_iskontosu_orani, g.fiyat_tarih, g.depocu_fiyat, g.kk_iskontosu
    from unnest(_id_list) as u(urun_id)
    left join lateral (select fk.depocu_fiyati, fk.kk_iskontosu_orani from ralsarel_tbl_fatura_kalem fk
                       join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
                       where fk.urun_id = u.urun_id and f.islem_tipi <> 4 and not fk.iade_kalem
                         and f.fatura_tarih <= coalesce(_fatura_tarihi, now()) and f.fatura_id <> coalesce(_haric_fatura_id, 0)
                       order by f.fatura_tarih desc, fk.fatura_kalem_id desc limit 1) a on true
    left join lateral fun_urun_gecerli_fiyat_select(u.urun_id, _fatura_tarihi) g on true
    where a.depocu_fiyati is not null or g.urun_id is not null;
$$;

-- The same a product at a time (by position: its date and the invoice number to leave out), of the
-- given kinds of purchase invoice (none: purchases) and from one warehouse (0: any).
create or replace function fun_alim_gecmis_fiyat_select_by_urun_id_list_no(_id_list integer[], _islem_tipi_list integer[],
    _fatura_tarihi timestamp[], _haric_no text[], _cari_id integer)
returns table (urun_id integer, son_alis_fiyat numeric, son_alis_kki numeric, gecerli_tarih timestamp, gecerli_depocu_fiyat numeric,
               gecerli_kki numeric)
language sql stable
as $$
    select u.urun_id, a.depocu_fiyati, a.kk_iskontosu_orani, g.fiyat_tarih, g.depocu_fiyat, g.kk_iskontosu
    from unnest(_id_list) with ordinality as u(urun_id, n)
    cross join lateral (select coalesce(_fatura_tarihi[u.n], _fatura_tarihi[1], now()::timestamp) as tarih,
                               coalesce(_haric_no[u.n], _haric_no[1], '') as haric) p
    left join lateral (select fk.depocu_fiyati, fk.kk_iskontosu_orani from ralsarel_tbl_fatura_kalem fk
                       join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
                       where fk.urun_id = u.urun_id and not fk.iade_kalem
                         and (coalesce(cardinality(_islem_tipi_list), 0) = 0 and f.islem_tipi <> 4 or f.islem_tipi = any(_islem_tipi_list))
                         and f.fatura_tarih <= p.tarih and coalesce(f.fatura_no, '') <> p.haric
                         and (coalesce(_cari_id, 0) = 0 or f.cari_id = _cari_id)
                       order by f.fatura_tarih desc, fk.fatura_kalem_id desc limit 1) a on true
    left join lateral fun_urun_gecerli_fiyat_select(u.urun_id, p.tarih) g on true
    where a.depocu_fiyati is not null or g.urun_id is not null
    order by u.n;
$$;

-- SetSatisFiyatAndGetSatisFiyatBilgiTransaction: the selling price each product would take: its unit
-- cost (the card's cost, else its wholesaler price) with its margin (the card's, else its group's)
-- and VAT; karlilik_maliyet_uzerinden is 1 when a margin was found.
create or replace function fun_satis_fiyati_belirle(_id_list integer[])
returns table (urun_id integer, kar_orani numeric, kar_tutari numeric, kdv_orani numeric, mevcut_satis_fiyati numeric,
               yeni_satis_fiyati numeric, stok_maliyeti numeric, stok_sayisi integer, birim_maliyet numeric, urunadi text,
               envanter_birim_maliyeti numeric, karlilik_maliyet_uzerinden integer, raf_yeri_bilgi text, kargo_fiyat numeric,
               kargo_birim_fiyat numeric)
language sql stable
as $$
    select m.urun_id, k.kar_orani, round(c.maliyet * k.kar_orani / 100, 4), m.ilac_kdv_oran, m.eczane_fiyat,
           case when k.kar_orani > 0 then round(c.maliyet * (1 + k.kar_orani / 100) * (1 + m.ilac_kdv_oran / 100), 2) else m.eczane_fiyat end,
           round(c.maliyet * greatest(m.stok_miktari, 0), 4), m.stok_miktari, c.maliyet, m.urun_adi::text,
           coalesce(e.birim, c.maliyet), case when k.kar_orani > 0 then 1 else 0 end, m.raf_yeri, 0::numeric, 0::numeric
    from ralsarel_tbl_mustahzar_temel m
    cross join lateral fun_mustahzar_kar_bilgisi_getir(m.urun_id) k
    cross join lateral (select case when m.karliliga_tabi_birim_maliyet > 0 then m.karliliga_tabi_birim_maliyet else m.depocu_fiyat end as maliyet) c
    left join lateral (select case when x.islem_sonrasi_toplam_envanter_adet > 0
                                   then round(x.islem_sonrasi_toplam_envanter_tutar / x.islem_sonrasi_toplam_envanter_adet, 4) end as birim
                       from ralsarel_rpt_envanter_takip x where x.urun_id = m.urun_id order by x.islem_tarihi desc, x.id desc limit 1) e on true
    where m.urun_id = any(_id_list)
    order by m.urun_adi, m.urun_id;
$$;

-- SetSatisFiyatlariTransaction: each product (by position) takes its selling price and shelf, and
-- leaves the list of products waiting for a price; a new price goes into the price list from now.
create or replace function fun_satis_fiyati_belirle(_urun_id integer[], _urun_fiyat numeric[], _urun_raf_yeri text[])
returns void
language sql
as $$
    select fun_urun_fiyat_gecmis_yaz(_urun_id);
    insert into ralsarel_tbl_urun_fiyat (urun_id, guncelleme_tarih, fiyat_tarih, eczane_fiyat, kamu_tarih, kamu_fiyat, kk_iskontosu,
        depocu_fiyat, tarih, varmi, kdv)
    select m.urun_id, now(), now(), x.fiyat, now(), m.kamu_fiyat, m.kk_iskontosu, m.depocu_fiyat, now(), true, m.ilac_kdv_oran
    from unnest(_urun_id, _urun_fiyat) as x(urun_id, fiyat) join ralsarel_tbl_mustahzar_temel m on m.urun_id = x.urun_id
    where x.fiyat <> m.eczane_fiyat;
    update ralsarel_tbl_mustahzar_temel m set eczane_fiyat = coalesce(x.fiyat, m.eczane_fiyat), raf_yeri = coalesce(x.raf, m.raf_yeri),
        fiyat_tarih = now(), guncelleme_tarihi = now()
    from unnest(_urun_id, _urun_fiyat, _urun_raf_yeri) as x(urun_id, fiyat, raf)
    where m.urun_id = x.urun_id;
    delete from ralsarel_tbl_mustahzar_fiyat_belirleme_yapilacak where urun_id = any(_urun_id);
$$;

-- Public prices (part 007's KamuHelper and kamu_esdeger) --------------------------------------------

create or replace function fun_kamufiyat_get_esgrup(_urun_id integer, _tarih timestamp)
returns setof ralsarel_tbl_mustahzar_esgrup
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_esgrup
    where urun_id = _urun_id and (tarih is null or tarih <= coalesce(_tarih, now()))
    order by tarih desc nulls last, id desc limit 1;
$$;

create or replace function fun_kamufiyat_get_esgrup_list(_urun_id_list integer[], dt timestamp)
returns setof ralsarel_tbl_mustahzar_esgrup
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_esgrup
    where urun_id = any(_urun_id_list) and tarih <= coalesce(dt, now())
    order by urun_id, tarih desc, id desc;
$$;

-- The products that were in the equivalence group up to the date.
create or replace function fun_kamufiyat_esgrup_ref_getir(_esgrup text, _tarih timestamp)
returns setof ralsarel_tbl_mustahzar_esgrup
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_esgrup
    where esgrup = _esgrup and tarih <= coalesce(_tarih, now())
    order by urun_id, tarih desc, id desc;
$$;

create or replace function fun_kamufiyat_mustfiyat_getir(_urun_id integer, _tarih timestamp)
returns setof ralsarel_tbl_urun_fiyat
language sql stable
as $$
    select * from ralsarel_tbl_urun_fiyat
    where urun_id = _urun_id and coalesce(kamu_tarih, fiyat_tarih) <= coalesce(_tarih, now())
    order by coalesce(kamu_tarih, fiyat_tarih) desc, id desc;
$$;

create or replace function fun_kamufiyat_mustfiyat_getir_list(_urun_id_list integer[], _tarih timestamp)
returns setof ralsarel_tbl_urun_fiyat
language sql stable
as $$
    select * from ralsarel_tbl_urun_fiyat
    where urun_id = any(_urun_id_list) and (fiyat_tarih <= coalesce(_tarih, now()) or kamu_tarih <= coalesce(_tarih, now()))
    order by urun_id, fiyat_tarih desc, id desc;
$$;

-- The limit ratio of each reference group on the date (ralsarel_tbl_sinir_oranlar tur 3 for a group,
-- else the general ratio of tur 1, else 0).
create or replace function fun_mustahzar_esgrup_sinir_oran_getir(_sinir_oran_grup text[], _tarih timestamp)
returns table (esgrup text, sinir_oran numeric)
language sql stable
as $$
    select g.grup,
           coalesce((select s.eo from ralsarel_tbl_sinir_oranlar s where s.tur = 3 and s.grup = g.grup and s.tarih <= coalesce(_tarih, now())
                     order by s.tarih desc limit 1),
                    (select s.eo from ralsarel_tbl_sinir_oranlar s where s.tur = 1 and s.tarih <= coalesce(_tarih, now())
                     order by s.tarih desc limit 1), 0)
    from (select distinct unnest(_sinir_oran_grup) as grup) g;
$$;

-- The exchange rate of each currency on the date (its newest rate up to then); the lira is 1.
create or replace function fun_sys_kur_bilgi_getir(_kur_tarih timestamp)
returns setof ralsarel_stt_kur
language sql stable
as $$
    select x.* from (
        select distinct on (k.kur_tipi) k.* from ralsarel_stt_kur k
        where k.kur_tarih <= coalesce(_kur_tarih, now()) order by k.kur_tipi, k.kur_tarih desc, k.id desc) x
    union all
    select 0, 0, coalesce(_kur_tarih, now())::timestamp, 1::numeric
    where not exists (select 1 from ralsarel_stt_kur k where k.kur_tipi = 0 and k.kur_tarih <= coalesce(_kur_tarih, now()))
    order by 2;
$$;

-- SonKurTarihiGetirTransaction: the date of the newest exchange rate kept (no row: none kept yet).
create or replace function fun_kur_son_kur_getir()
returns table (kur_tarih timestamp)
language sql stable
as $$
    select max(k.kur_tarih) from ralsarel_stt_kur k having max(k.kur_tarih) is not null;
$$;

-- Today's exchange rates shown to the user (ralsarel_tbl_kur, one row a currency symbol).
create or replace function fun_kur_bilgi_selectall()
returns setof ralsarel_tbl_kur
language sql stable
as $$
    select * from ralsarel_tbl_kur order by kur_sembol;
$$;

create or replace function fun_kur_bilgi_insertupdate_list(_kur_sembol_list text[], _kur_deger_list numeric[], _kur_adi_list text[], _tarih timestamp)
returns void
language sql
as $$
    delete from ralsarel_tbl_kur where kur_sembol = any(_kur_sembol_list);
    insert into ralsarel_tbl_kur (kur_sembol, kur_adi, tarih, kur_deger)
    select distinct on (x.sembol) x.sembol, x.adi, coalesce(_tarih, now()), coalesce(x.deger, 0)
    from unnest(_kur_sembol_list, _kur_deger_list, _kur_adi_list) with ordinality as x(sembol, deger, adi, n)
    where x.sembol is not null order by x.sembol, x.n desc;
$$;

create or replace function fun_kur_bilgi_delete()
returns void
language sql
as $$
    delete from ralsarel_tbl_kur;
$$;

-- Critical stock -------------------------------------------------------------------------------------

create or replace function fun_kritik_stok_insert(_id integer, _urun_id integer, _yil integer, _ocak_kritik_stok integer,
    _subat_kritik_stok integer, _mart_kritik_stok integer, _nisan_kritik_stok integer, _mayis_kritik_stok integer,
    _haziran_kritik_stok integer, _temmuz_kritik_stok integer, _agustos_kritik_stok integer, _eylul_kritik_stok integer,
    _ekim_kritik_stok integer, _kasim_kritik_stok integer, _aralik_kritik_stok integer)
returns table (id integer)
language sql
as $$
    insert into ralsarel_tbl_kritik_stok (urun_id, yil, ocak_kritik_stok, subat_kritik_stok, mart_kritik_stok, nisan_kritik_stok,
        mayis_kritik_stok, haziran_kritik_stok, temmuz_kritik_stok, agustos_kritik_stok, eylul_kritik_stok, ekim_kritik_stok,
        kasim_kritik_stok, aralik_kritik_stok)
    values (_urun_id, _yil, coalesce(_ocak_kritik_stok, 0), coalesce(_subat_kritik_stok, 0), coalesce(_mart_kritik_stok, 0),
        coalesce(_nisan_kritik_stok, 0), coalesce(_mayis_kritik_stok, 0), coalesce(_haziran_kritik_stok, 0),
        coalesce(_temmuz_kritik_stok, 0), coalesce(_agustos_kritik_stok, 0), coalesce(_eylul_kritik_stok, 0),
        coalesce(_ekim_kritik_stok, 0), coalesce(_kasim_kritik_stok, 0), coalesce(_aralik_kritik_stok, 0))
    returning ralsarel_tbl_kritik_stok.id;
$$;

-- KritikStokUpdateTransaction: the row's months; returns its id (no row: nothing was updated).
create or replace function fun_kritik_stok_update(_id integer, _urun_id integer, _yil integer, _ocak_kritik_stok integer,
    _subat_kritik_stok integer, _mart_kritik_stok integer, _nisan_kritik_stok integer, _mayis_kritik_stok integer,
    _haziran_kritik_stok integer, _temmuz_kritik_stok integer, _agustos_kritik_stok integer, _eylul_kritik_stok integer,
    _ekim_kritik_stok integer, _kasim_kritik_stok integer, _aralik_kritik_stok integer)
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_kritik_stok k set urun_id = _urun_id, yil = _yil, ocak_kritik_stok = coalesce(_ocak_kritik_stok, 0),
        subat_kritik_stok = coalesce(_subat_kritik_stok, 0), mart_kritik_stok = coalesce(_mart_kritik_stok, 0),
        nisan_kritik_stok = coalesce(_nisan_kritik_stok, 0), mayis_kritik_stok = coalesce(_mayis_kritik_stok, 0),
        haziran_kritik_stok = coalesce(_haziran_kritik_stok, 0), temmuz_kritik_stok = coalesce(_temmuz_kritik_stok, 0),
        agustos_kritik_stok = coalesce(_agustos_kritik_stok, 0), eylul_kritik_stok = coalesce(_eylul_kritik_stok, 0),
        ekim_kritik_stok = coalesce(_ekim_kritik_stok, 0), kasim_kritik_stok = coalesce(_kasim_kritik_stok, 0),
        aralik_kritik_stok = coalesce(_aralik_kritik_stok, 0)
    where k.id = _id
    returning k.id;
$$;

-- KritikStokSelectByIdTransaction: the product's months for the year.
create or replace function fun_kritik_stok_select(_urun_id integer, _yil integer)
returns setof ralsarel_tbl_kritik_stok
language sql stable
as $$
    select * from ralsarel_tbl_kritik_stok where urun_id = _urun_id and yil = _yil order by id desc limit 1;
$$;

-- KritikStokSelectAllTransaction: the products at or under their critical stock, for this month's
-- critical stock when one is set for the year, else the card's.
create or replace function fun_kritik_stok_selectall()
returns table (urun_id integer, urun_adi text, urun_barkod text, stok_miktari integer, kritik_stok_miktari integer)
language sql stable
as $$
    select x.urun_id, x.urun_adi, x.urun_barkod, x.stok_miktari, x.kritik from (
        select m.urun_id, m.urun_adi::text as urun_adi, m.urun_barkod::text as urun_barkod, m.stok_miktari,
               coalesce(nullif((array[k.ocak_kritik_stok, k.subat_kritik_stok, k.mart_kritik_stok, k.nisan_kritik_stok, k.mayis_kritik_stok,
                                      k.haziran_kritik_stok, k.temmuz_kritik_stok, k.agustos_kritik_stok, k.eylul_kritik_stok,
                                      k.ekim_kritik_stok, k.kasim_kritik_stok, k.aralik_kritik_stok])[extract(month from now())::integer], 0),
                        m.kritik_stok_miktari) as kritik
        from ralsarel_tbl_mustahzar_temel m
        left join lateral (select * from ralsarel_tbl_kritik_stok ks where ks.urun_id = m.urun_id and ks.yil = extract(year from now())::integer
                           order by ks.id desc limit 1) k on true) x
    where x.kritik > 0 and x.stok_miktari <= x.kritik
    order by x.urun_adi, x.urun_id;
$$;

-- Companies --------------------------------------------------------------------------------------------

-- FirmaInsertTransaction: the company's code (a new one after the highest when none is given).
create or replace function fun_firma_insert(_kod integer, _madde text, _edak_kod integer, _adres text, _ilgili text, _tel text,
    _eposta text, _firma_not text)
returns table (kod integer)
language plpgsql
as $$
declare
    _yeni integer := nullif(_kod, 0);
begin
    if _yeni is null then
        lock table ralsarel_tbl_firma in share row exclusive mode;
        select coalesce(max(f.kod), 0) + 1 into _yeni from ralsarel_tbl_firma f;
    end if;
    return query
    insert into ralsarel_tbl_firma (kod, madde, edak_kod, adres, ilgili, tel, eposta, firma_not)
    values (_yeni, _madde, coalesce(_edak_kod, 0), _adres, _ilgili, _tel, _eposta, _firma_not)
    returning ralsarel_tbl_firma.kod;
end;
$$;

create or replace function fun_firma_update(_kod integer, _madde text, _edak_kod integer, _adres text, _ilgili text, _tel text,
    _eposta text, _firma_not text)
returns void
language sql
as $$
    update ralsarel_tbl_firma set madde = _madde, edak_kod = coalesce(_edak_kod, 0), adres = _adres, ilgili = _ilgili, tel = _tel,
        eposta = _eposta, firma_not = _firma_not
    where kod = _kod;
$$;

-- FirmaDeleteTransaction: the company; its products keep their maker's name but no company code.
create or replace function fun_firma_delete(_kod integer)
returns void
language sql
as $$
    update ralsarel_tbl_mustahzar_temel set firma_id = 0 where firma_id = _kod;
    delete from ralsarel_tbl_firma where kod = _kod;
$$;

-- FirmaSelectTransaction: companies whose name holds the text (none: all).
create or replace function fun_firma_select(_madde text)
returns setof ralsarel_tbl_firma
language sql stable
as $$
    select * from ralsarel_tbl_firma where coalesce(_madde, '') = '' or upper(madde) like '%' || upper(_madde) || '%'
    order by madde, kod;
$$;

-- Saved filters ----------------------------------------------------------------------------------------

create or replace function fun_filtre_insert(_id smallint, _filtre_tipi smallint, _filtre_ismi text, _is_editable boolean,
    _filtre_xml text, _filtre_aciklama text)
returns table (id smallint)
language sql
as $$
    insert into ralsarel_tbl_filtre (filtre_tipi, filtre_ismi, is_editable, filtre_xml, filtre_aciklama)
    values (coalesce(_filtre_tipi, 0), _filtre_ismi, coalesce(_is_editable, false), _filtre_xml, _filtre_aciklama)
    returning ralsarel_tbl_filtre.id;
$$;

create or replace function fun_filtre_update(_id smallint, _filtre_tipi smallint, _filtre_ismi text, _is_editable boolean,
    _filtre_xml text, _filtre_aciklama text)
returns void
language sql
as $$
    update ralsarel_tbl_filtre set filtre_tipi = coalesce(_filtre_tipi, 0), filtre_ismi = _filtre_ismi,
        is_editable = coalesce(_is_editable, false), filtre_xml = _filtre_xml, filtre_aciklama = _filtre_aciklama
    where id = _id;
$$;

create or replace function fun_filtre_select(id smallint)
returns setof ralsarel_tbl_filtre
language sql stable
as $$
    select * from ralsarel_tbl_filtre f where f.id = fun_filtre_select.id;
$$;

create or replace function fun_filtre_selectall()
returns setof ralsarel_tbl_filtre
language sql stable
as $$
    select * from ralsarel_tbl_filtre order by filtre_tipi, filtre_ismi, id;
$$;

create or replace function fun_filtre_selectbyfiltretipi(_filtre_tipi smallint)
returns setof ralsarel_tbl_filtre
language sql stable
as $$
    select * from ralsarel_tbl_filtre where filtre_tipi = _filtre_tipi order by filtre_ismi, id;
$$;

-- Products of documents --------------------------------------------------------------------------------

-- UrunFromFaturaIdTransaction: the cards of a purchase invoice's or a sale's lines.
create or replace function fun_urun_selectbyfaturaid(_id integer)
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_temel
    where urun_id in (select k.urun_id from ralsarel_tbl_fatura_kalem k where k.fatura_id = _id) order by urun_adi, urun_id;
$$;

create or replace function fun_urun_selectbysatisfaturaid(_id integer)
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
    select * from ralsarel_tbl_mustahzar_temel
    where urun_id in (select k.urun_id from ralsarel_tbl_satis_fatura_kalem k where k.satis_fatura_id = _id) order by urun_adi, urun_id;
$$;

-- MustahzarEsdegerVerilenSelectByIdTransaction: sale lines of the period where another product was
-- given for the written one (yazili_ilac).
create or replace function rpt_fun_esdeger_verilen_ilac_bilgi(_start_date timestamp, _end_date timestamp, _urun_id integer)
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
    select k.* from ralsarel_tbl_satis_fatura_kalem k
    join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
    where k.yazili_ilac = _urun_id and k.urun_id <> _urun_id
      and s.satis_tarih::date between _start_date::date and _end_date::date
    order by s.satis_tarih, k.id;
$$;

-- Part 007's static data -------------------------------------------------------------------------------

create or replace function fun_iller_select()
returns setof ralsarel_stt_il
language sql stable
as $$
    select * from ralsarel_stt_il order by id;
$$;

-- GlnBilgi: a stakeholder is kept once a GLN (a known one gets the new name and type).
create or replace function fun_gln_info_insert(_paydas_gln text, _paydas_isim text, _paydas_tip integer)
returns void
language plpgsql
as $$
begin
    update ralsarel_tbl_gln_info set paydas_isim = _paydas_isim, paydas_tip = coalesce(_paydas_tip, 0) where paydas_gln = _paydas_gln;
    if not found then
        insert into ralsarel_tbl_gln_info (paydas_gln, paydas_isim, paydas_tip, paydas_aktif_mi)
        values (_paydas_gln, _paydas_isim, coalesce(_paydas_tip, 0), true);
    end if;
end;
$$;

create or replace function fun_gln_info_selectby_gln(_gln text)
returns setof ralsarel_tbl_gln_info
language sql stable
as $$
    select * from ralsarel_tbl_gln_info where paydas_gln = _gln order by id desc limit 1;
$$;

-- EczaneAyarlari.YazarkasaIstatistikGetir: the cash registers not deleted, counted by make, device type
-- and connection.
create or replace function fun_okc_statistics_select()
returns table (device_mark text, model integer, connection_type integer, total integer, shared integer, active integer)
language sql stable
as $$
    select t.device_mark, t.device_type, t.connection_type, count(*)::integer, count(*) filter (where o.shared)::integer,
           count(*) filter (where o.active)::integer
    from ralsarel_tbl_okc o join ralsarel_tbl_okc_types t on t.id = o.okc_types_id
    where not o.deleted
    group by t.device_mark, t.device_type, t.connection_type
    order by 1, 2, 3;
$$;

-- ProductRead: the products read (scanned or opened), the lists by position.
create or replace function fun_product_read_insert(_urun_id_list integer[], _urun_barkod_list text[], _urun_karekod_list text[],
    _user_id_list integer[], _page_type_list integer[], _read_time_list timestamptz[])
returns void
language sql
as $$
    insert into ralsarel_tbl_product_read_log (urun_id, urun_barkod, urun_karekod, user_id, page_type, read_time)
    select coalesce(x.urun_id, 0), x.barkod, x.karekod, coalesce(x.user_id, 0), coalesce(x.page_type, 0), x.read_time::timestamp
    from unnest(_urun_id_list, _urun_barkod_list, _urun_karekod_list, _user_id_list, _page_type_list, _read_time_list)
         as x(urun_id, barkod, karekod, user_id, page_type, read_time);
$$;
