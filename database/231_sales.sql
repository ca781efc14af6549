-- Sales of part 003: the functions that the transactions of Ticari/Satis, Satis and
-- Common/QrCode call, directly or through the SQL that CommandBuilderHelper builds for them (sales,
-- their lines, prescriptions and account movements, institution invoices, items held in trust,
-- product sets and QR codes). Tables are in 000_tables.sql, views in 015_views_31_sales.sql.
--
-- Stock: a sale line takes its quantity, less what came from items held in trust, off the product's
-- stock (a sale movement, 1, of the line in the inventory trail); editing or deleting the line puts it
-- back. An item given in trust leaves the stock when it is given (-2, of the item), a return line brings
-- its quantity back (5, of the return line). QR codes: bulundugu_yer 1 in stock, 2 sold, 3 held in
-- trust (QRKodBulunduguYer).

-- ---------------------------------------------------------------------------------------------
-- Recording a sale (GenerateSatisFaturaInsertSql / GenerateSatisFaturaUpdateSql: values as literals)
-- ---------------------------------------------------------------------------------------------

-- The invoice; returns its id. A sale dated today keeps the time it is saved at (the builder sends
-- the date alone), so sales of the same day keep their order.
create or replace function fun_satis_fatura_insert(
    _id integer, _islem_tipi integer, _satis_tarih timestamp, _cari_id integer, _aciklama text,
    _iskontosuz_tutar numeric, _satis_oran_iskonto numeric, _satis_tutar_iskonto numeric, _kdv_tutar numeric,
    _toplam_net_fiyat numeric, _toplam_brut_fiyat numeric, _hasta_payi numeric, _kurum_payi numeric,
    _satis_bildirim_durum integer, _receteli boolean, _hasta_id integer, _medulali boolean, _toplam_fark numeric,
    _recete_turu text, _medula_recete_turu text, _disariya_satis boolean, _yazarkasa_no text,
    _kurum_fatura_id integer, _toplu_satis_id integer, _durum integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_satis_fatura (
    islem_tipi, satis_tarih, cari_id, aciklama, iskontosuz_tutar, satis_oran_iskonto, satis_tutar_iskonto,
    kdv_tutar, toplam_net_fiyat, toplam_brut_fiyat, hasta_payi, kurum_payi, satis_bildirim_durum, receteli,
    hasta_id, medulali, toplam_fark, recete_turu, medula_recete_turu, disariya_satis, yazarkasa_no, kurum_fatura_id,
    toplu_satis_id, durum)
    values (_islem_tipi, case when _satis_tarih is null or _satis_tarih::date = current_date then localtimestamp else _satis_tarih end,
    coalesce(_cari_id, 0), _aciklama, coalesce(_iskontosuz_tutar, 0), coalesce(_satis_oran_iskonto, 0),
    coalesce(_satis_tutar_iskonto, 0), coalesce(_kdv_tutar, 0), coalesce(_toplam_net_fiyat, 0),
    coalesce(_toplam_brut_fiyat, 0), coalesce(_hasta_payi, 0), coalesce(_kurum_payi, 0),
    coalesce(_satis_bildirim_durum, 0), coalesce(_receteli, false), coalesce(_hasta_id, 0),
    coalesce(_medulali, false), coalesce(_toplam_fark, 0), _recete_turu, _medula_recete_turu,
    coalesce(_disariya_satis, false), _yazarkasa_no, coalesce(_kurum_fatura_id, 0), coalesce(_toplu_satis_id, 0),
    coalesce(_durum, 0))
    returning id;
$$;

-- Every field of the invoice by id; the time of day is kept while the date stays the same.
create or replace function fun_satis_fatura_update(
    _id integer, _islem_tipi integer, _satis_tarih timestamp, _cari_id integer, _aciklama text,
    _iskontosuz_tutar numeric, _satis_oran_iskonto numeric, _satis_tutar_iskonto numeric, _kdv_tutar numeric,
    _toplam_net_fiyat numeric, _toplam_brut_fiyat numeric, _hasta_payi numeric, _kurum_payi numeric,
    _satis_bildirim_durum integer, _receteli boolean, _hasta_id integer, _medulali boolean, _toplam_fark numeric,
    _recete_turu text, _medula_recete_turu text, _disariya_satis boolean, _yazarkasa_no text,
    _kurum_fatura_id integer, _toplu_satis_id integer, _durum integer)
returns integer
language sql
as $$
    update ralsarel_tbl_satis_fatura set (
    islem_tipi, satis_tarih, cari_id, aciklama, iskontosuz_tutar, satis_oran_iskonto, satis_tutar_iskonto,
    kdv_tutar, toplam_net_fiyat, toplam_brut_fiyat, hasta_payi, kurum_payi, satis_bildirim_durum, receteli,
    hasta_id, medulali, toplam_fark, recete_turu, medula_recete_turu, disariya_satis, yazarkasa_no, kurum_fatura_id,
    toplu_satis_id, durum) = (
    _islem_tipi, case when _satis_tarih is null or _satis_tarih::date = satis_tarih::date then satis_tarih else _satis_tarih end,
    coalesce(_cari_id, 0), _aciklama, coalesce(_iskontosuz_tutar, 0), coalesce(_satis_oran_iskonto, 0),
    coalesce(_satis_tutar_iskonto, 0), coalesce(_kdv_tutar, 0), coalesce(_toplam_net_fiyat, 0),
    coalesce(_toplam_brut_fiyat, 0), coalesce(_hasta_payi, 0), coalesce(_kurum_payi, 0),
    coalesce(_satis_bildirim_durum, 0), coalesce(_receteli, false), coalesce(_hasta_id, 0),
    coalesce(_medulali, false), coalesce(_toplam_fark, 0), _recete_turu, _medula_recete_turu,
    coalesce(_disariya_satis, false), _yazarkasa_no, coalesce(_kurum_fatura_id, 0), coalesce(_toplu_satis_id, 0),
    coalesce(_durum, 0))
    where id = _id
    returning id;
$$;

-- A prescription sale updated by the automatic transfer from Medula: its amounts and kind; the
-- date, state, bulk sale, till receipt and institution invoice of the sale stay as they are.
create or replace function fun_satis_fatura_update_otomatik_aktarim(
    _id integer, _islem_tipi integer, _satis_tarih timestamp, _cari_id integer, _aciklama text,
    _iskontosuz_tutar numeric, _satis_oran_iskonto numeric, _satis_tutar_iskonto numeric, _kdv_tutar numeric,
    _toplam_net_fiyat numeric, _toplam_brut_fiyat numeric, _hasta_payi numeric, _kurum_payi numeric,
    _satis_bildirim_durum integer, _receteli boolean, _hasta_id integer, _medulali boolean, _toplam_fark numeric,
    _recete_turu text, _medula_recete_turu text, _disariya_satis boolean, _yazarkasa_no text,
    _kurum_fatura_id integer, _toplu_satis_id integer, _durum integer)
returns integer
language sql
as $$
    update ralsarel_tbl_satis_fatura set
        islem_tipi = _islem_tipi, cari_id = _cari_id, aciklama = _aciklama, iskontosuz_tutar = _iskontosuz_tutar,
        satis_oran_iskonto = _satis_oran_iskonto, satis_tutar_iskonto = _satis_tutar_iskonto, kdv_tutar = _kdv_tutar,
        toplam_net_fiyat = _toplam_net_fiyat, toplam_brut_fiyat = _toplam_brut_fiyat, hasta_payi = _hasta_payi,
        kurum_payi = _kurum_payi, receteli = _receteli, hasta_id = _hasta_id, medulali = _medulali, toplam_fark = _toplam_fark,
        recete_turu = _recete_turu, medula_recete_turu = _medula_recete_turu
    where id = _id
    returning id;
$$;

-- A sale line; returns its id and takes the quantity given (less the items that were held in trust
-- for the patient) off the product's stock.
create or replace function fun_satis_fatura_kalem_insert(
    _id integer, _satis_fatura_id integer, _urun_id integer, _yazilan_adet integer, _verilen_adet integer,
    _yazili_ilac integer, _ilac_baslangic_tarihi timestamp, _ilac_bitis_tarihi timestamp, _periyot_birim integer,
    _periyot_tip integer, _doz integer, _verilebilecegi_tarih timestamp, _raporlu boolean, _uyarilar text,
    _doz_miktar numeric, _rapor_kodu text, _majistral_icerik boolean, _majistral_kalem_id integer,
    _urun_gecerli_psf_fiyat numeric, _urun_gecerli_kamu_fiyat numeric, _gecerli_kdv_orani numeric,
    _toplam_iskontosuz_tutar numeric, _satir_iskontosu_oran numeric, _satir_iskontosu_tutar numeric,
    _kampanya boolean, _kofre boolean, _kampanya_id integer, _kofre_id integer, _kampanya_iskontosu_oran numeric,
    _kampanya_iskontosu_tutar numeric, _kampanya_baremi integer, _kampanya_dagilimi numeric, _birim_fark numeric,
    _toplam_fark numeric, _kurum_payi_oran numeric, _hasta_payi_oran numeric, _kurum_payi_tutar numeric,
    _hasta_payi_tutar numeric, _receteli_satis_odeme_secimi integer, _net_birim_tutar numeric,
    _brut_birim_tutar numeric, _genel_iskonto_sonrasi_toplam_brut_tutar numeric, _donemsel_birim_maliyet numeric,
    _kki_oran numeric, _kki_tutar numeric, _genel_iskonto_sonrasi_toplam_net_tutar numeric,
    _secilmis_satis_fiyati numeric, _erapor_no text, _erapor_tarihi timestamp, _kampanya_uygulama_adet integer,
    _kampanya_uygulama_tutar numeric, _is_emanet boolean, _emanet_adet integer, _kofre_iskontosu_tutar numeric,
    _kofre_iskontosu_oran numeric, _satir_iskontolu_brut_tutar numeric, _satir_iskontolu_net_tutar numeric,
    _kampanya_iskontolu_brut_tutar numeric, _kampanya_iskontolu_net_tutar numeric,
    _kofre_iskontolu_brut_tutar numeric, _kofre_iskontolu_net_tutar numeric, _urun_gecerli_depocu_fiyat numeric,
    _kalem_tum_iskontolar_sonrasi_net_tutar numeric, _kalem_tum_iskontolar_sonrasi_brut_tutar numeric,
    _rapor_no text, _eczane_farki numeric)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    insert into ralsarel_tbl_satis_fatura_kalem (
    satis_fatura_id, urun_id, yazilan_adet, verilen_adet, yazili_ilac, ilac_baslangic_tarihi, ilac_bitis_tarihi,
    periyot_birim, periyot_tip, doz, verilebilecegi_tarih, raporlu, uyarilar, doz_miktar, rapor_kodu,
    majistral_icerik, majistral_kalem_id, urun_gecerli_psf_fiyat, urun_gecerli_kamu_fiyat, gecerli_kdv_orani,
    toplam_iskontosuz_tutar, satir_iskontosu_oran, satir_iskontosu_tutar, kampanya, kofre, kampanya_id, kofre_id,
    kampanya_iskontosu_oran, kampanya_iskontosu_tutar, kampanya_baremi, kampanya_dagilimi, birim_fark, toplam_fark,
    kurum_payi_oran, hasta_payi_oran, kurum_payi_tutar, hasta_payi_tutar, receteli_satis_odeme_secimi,
    net_birim_tutar, brut_birim_tutar, genel_iskonto_sonrasi_toplam_brut_tutar, donemsel_birim_maliyet, kki_oran,
    kki_tutar, genel_iskonto_sonrasi_toplam_net_tutar, secilmis_satis_fiyati, erapor_no, erapor_tarihi,
    kampanya_uygulama_adet, kampanya_uygulama_tutar, is_emanet, emanet_adet, kofre_iskontosu_tutar,
    kofre_iskontosu_oran, satir_iskontolu_brut_tutar, satir_iskontolu_net_tutar, kampanya_iskontolu_brut_tutar,
    kampanya_iskontolu_net_tutar, kofre_iskontolu_brut_tutar, kofre_iskontolu_net_tutar, urun_gecerli_depocu_fiyat,
    kalem_tum_iskontolar_sonrasi_net_tutar, kalem_tum_iskontolar_sonrasi_brut_tutar, rapor_no, eczane_farki)
    values (
    coalesce(_satis_fatura_id, 0), coalesce(_urun_id, 0), coalesce(_yazilan_adet, 0), coalesce(_verilen_adet, 0),
    coalesce(_yazili_ilac, 0), _ilac_baslangic_tarihi, _ilac_bitis_tarihi, coalesce(_periyot_birim, 0),
    coalesce(_periyot_tip, 0), coalesce(_doz, 0), _verilebilecegi_tarih, coalesce(_raporlu, false), _uyarilar,
    coalesce(_doz_miktar, 0), _rapor_kodu, coalesce(_majistral_icerik, false), coalesce(_majistral_kalem_id, 0),
    coalesce(_urun_gecerli_psf_fiyat, 0), coalesce(_urun_gecerli_kamu_fiyat, 0), coalesce(_gecerli_kdv_orani, 0),
    coalesce(_toplam_iskontosuz_tutar, 0), coalesce(_satir_iskontosu_oran, 0), coalesce(_satir_iskontosu_tutar, 0),
    coalesce(_kampanya, false), coalesce(_kofre, false), coalesce(_kampanya_id, 0), coalesce(_kofre_id, 0),
    coalesce(_kampanya_iskontosu_oran, 0), coalesce(_kampanya_iskontosu_tutar, 0), coalesce(_kampanya_baremi, 0),
    coalesce(_kampanya_dagilimi, 0), coalesce(_birim_fark, 0), coalesce(_toplam_fark, 0),
    coalesce(_kurum_payi_oran, 0), coalesce(_hasta_payi_oran, 0), coalesce(_kurum_payi_tutar, 0),
    coalesce(_hasta_payi_tutar, 0), coalesce(_receteli_satis_odeme_secimi, 0), coalesce(_net_birim_tutar, 0),
    coalesce(_brut_birim_tutar, 0), coalesce(_genel_iskonto_sonrasi_toplam_brut_tutar, 0),
    coalesce(_donemsel_birim_maliyet, 0), coalesce(_kki_oran, 0), coalesce(_kki_tutar, 0),
    coalesce(_genel_iskonto_sonrasi_toplam_net_tutar, 0), coalesce(_secilmis_satis_fiyati, 0), _erapor_no,
    _erapor_tarihi, coalesce(_kampanya_uygulama_adet, 0), coalesce(_kampanya_uygulama_tutar, 0),
    coalesce(_is_emanet, false), coalesce(_emanet_adet, 0), coalesce(_kofre_iskontosu_tutar, 0),
    coalesce(_kofre_iskontosu_oran, 0), coalesce(_satir_iskontolu_brut_tutar, 0),
    coalesce(_satir_iskontolu_net_tutar, 0), coalesce(_kampanya_iskontolu_brut_tutar, 0),
    coalesce(_kampanya_iskontolu_net_tutar, 0), coalesce(_kofre_iskontolu_brut_tutar, 0),
    coalesce(_kofre_iskontolu_net_tutar, 0), coalesce(_urun_gecerli_depocu_fiyat, 0),
    coalesce(_kalem_tum_iskontolar_sonrasi_net_tutar, 0), coalesce(_kalem_tum_iskontolar_sonrasi_brut_tutar, 0),
    _rapor_no, coalesce(_eczane_farki, 0))
    returning id into _yeni_id;
    perform fun_envanter_hareket_yaz(_urun_id, 1, null, _yeni_id, coalesce(_verilen_adet, 0) - coalesce(_emanet_adet, 0), null,
        (select satis_tarih from ralsarel_tbl_satis_fatura where id = _satis_fatura_id), _genel_iskonto_sonrasi_toplam_net_tutar, _gecerli_kdv_orani);
    return _yeni_id;
end;
$$;

-- Every field of a sale line by id; the stock takes the change in the quantity given.
create or replace function fun_satis_fatura_kalem_update(
    _id integer, _satis_fatura_id integer, _urun_id integer, _yazilan_adet integer, _verilen_adet integer,
    _yazili_ilac integer, _ilac_baslangic_tarihi timestamp, _ilac_bitis_tarihi timestamp, _periyot_birim integer,
    _periyot_tip integer, _doz integer, _verilebilecegi_tarih timestamp, _raporlu boolean, _uyarilar text,
    _doz_miktar numeric, _rapor_kodu text, _majistral_icerik boolean, _majistral_kalem_id integer,
    _urun_gecerli_psf_fiyat numeric, _urun_gecerli_kamu_fiyat numeric, _gecerli_kdv_orani numeric,
    _toplam_iskontosuz_tutar numeric, _satir_iskontosu_oran numeric, _satir_iskontosu_tutar numeric,
    _kampanya boolean, _kofre boolean, _kampanya_id integer, _kofre_id integer, _kampanya_iskontosu_oran numeric,
    _kampanya_iskontosu_tutar numeric, _kampanya_baremi integer, _kampanya_dagilimi numeric, _birim_fark numeric,
    _toplam_fark numeric, _kurum_payi_oran numeric, _hasta_payi_oran numeric, _kurum_payi_tutar numeric,
    _hasta_payi_tutar numeric, _receteli_satis_odeme_secimi integer, _net_birim_tutar numeric,
    _brut_birim_tutar numeric, _genel_iskonto_sonrasi_toplam_brut_tutar numeric, _donemsel_birim_maliyet numeric,
    _kki_oran numeric, _kki_tutar numeric, _genel_iskonto_sonrasi_toplam_net_tutar numeric,
    _secilmis_satis_fiyati numeric, _erapor_no text, _erapor_tarihi timestamp, _kampanya_uygulama_adet integer,
    _kampanya_uygulama_tutar numeric, _is_emanet boolean, _emanet_adet integer, _kofre_iskontosu_tutar numeric,
    _kofre_iskontosu_oran numeric, _satir_iskontolu_brut_tutar numeric, _satir_iskontolu_net_tutar numeric,
    _kampanya_iskontolu_brut_tutar numeric, _kampanya_iskontolu_net_tutar numeric,
    _kofre_iskontolu_brut_tutar numeric, _kofre_iskontolu_net_tutar numeric, _urun_gecerli_depocu_fiyat numeric,
    _kalem_tum_iskontolar_sonrasi_net_tutar numeric, _kalem_tum_iskontolar_sonrasi_brut_tutar numeric,
    _rapor_no text, _eczane_farki numeric)
returns integer
language plpgsql
as $$
declare
    _eski ralsarel_tbl_satis_fatura_kalem;
begin
    select * into _eski from ralsarel_tbl_satis_fatura_kalem where id = _id;
    if not found then
        return null;
    end if;
    update ralsarel_tbl_satis_fatura_kalem set (
    satis_fatura_id, urun_id, yazilan_adet, verilen_adet, yazili_ilac, ilac_baslangic_tarihi, ilac_bitis_tarihi,
    periyot_birim, periyot_tip, doz, verilebilecegi_tarih, raporlu, uyarilar, doz_miktar, rapor_kodu,
    majistral_icerik, majistral_kalem_id, urun_gecerli_psf_fiyat, urun_gecerli_kamu_fiyat, gecerli_kdv_orani,
    toplam_iskontosuz_tutar, satir_iskontosu_oran, satir_iskontosu_tutar, kampanya, kofre, kampanya_id, kofre_id,
    kampanya_iskontosu_oran, kampanya_iskontosu_tutar, kampanya_baremi, kampanya_dagilimi, birim_fark, toplam_fark,
    kurum_payi_oran, hasta_payi_oran, kurum_payi_tutar, hasta_payi_tutar, receteli_satis_odeme_secimi,
    net_birim_tutar, brut_birim_tutar, genel_iskonto_sonrasi_toplam_brut_tutar, donemsel_birim_maliyet, kki_oran,
    kki_tutar, genel_iskonto_sonrasi_toplam_net_tutar, secilmis_satis_fiyati, erapor_no, erapor_tarihi,
    kampanya_uygulama_adet, kampanya_uygulama_tutar, is_emanet, emanet_adet, kofre_iskontosu_tutar,
    kofre_iskontosu_oran, satir_iskontolu_brut_tutar, satir_iskontolu_net_tutar, kampanya_iskontolu_brut_tutar,
    kampanya_iskontolu_net_tutar, kofre_iskontolu_brut_tutar, kofre_iskontolu_net_tutar, urun_gecerli_depocu_fiyat,
    kalem_tum_iskontolar_sonrasi_net_tutar, kalem_tum_iskontolar_sonrasi_brut_tutar, rapor_no, eczane_farki) = (
    coalesce(_satis_fatura_id, 0), coalesce(_urun_id, 0), coalesce(_yazilan_adet, 0), coalesce(_verilen_adet, 0),
    coalesce(_yazili_ilac, 0), _ilac_baslangic_tarihi, _ilac_bitis_tarihi, coalesce(_periyot_birim, 0),
    coalesce(_periyot_tip, 0), coalesce(_doz, 0), _verilebilecegi_tarih, coalesce(_raporlu, false), _uyarilar,
    coalesce(_doz_miktar, 0), _rapor_kodu, coalesce(_majistral_icerik, false), coalesce(_majistral_kalem_id, 0),
    coalesce(_urun_gecerli_psf_fiyat, 0), coalesce(_urun_gecerli_kamu_fiyat, 0), coalesce(_gecerli_kdv_orani, 0),
    coalesce(_toplam_iskontosuz_tutar, 0), coalesce(_satir_iskontosu_oran, 0), coalesce(_satir_iskontosu_tutar, 0),
    coalesce(_kampanya, false), coalesce(_kofre, false), coalesce(_kampanya_id, 0), coalesce(_kofre_id, 0),
    coalesce(_kampanya_iskontosu_oran, 0), coalesce(_kampanya_iskontosu_tutar, 0), coalesce(_kampanya_baremi, 0),
    coalesce(_kampanya_dagilimi, 0), coalesce(_birim_fark, 0), coalesce(_toplam_fark, 0),
    coalesce(_kurum_payi_oran, 0), coalesce(_hasta_payi_oran, 0), coalesce(_kurum_payi_tutar, 0),
    coalesce(_hasta_payi_tutar, 0), coalesce(_receteli_satis_odeme_secimi, 0), coalesce(_net_birim_tutar, 0),
    coalesce(_brut_birim_tutar, 0), coalesce(_genel_iskonto_sonrasi_toplam_brut_tutar, 0),
    coalesce(_donemsel_birim_maliyet, 0), coalesce(_kki_oran, 0), coalesce(_kki_tutar, 0),
    coalesce(_genel_iskonto_sonrasi_toplam_net_tutar, 0), coalesce(_secilmis_satis_fiyati, 0), _erapor_no,
    _erapor_tarihi, coalesce(_kampanya_uygulama_adet, 0), coalesce(_kampanya_uygulama_tutar, 0),
    coalesce(_is_emanet, false), coalesce(_emanet_adet, 0), coalesce(_kofre_iskontosu_tutar, 0),
    coalesce(_kofre_iskontosu_oran, 0), coalesce(_satir_iskontolu_brut_tutar, 0),
    coalesce(_satir_iskontolu_net_tutar, 0), coalesce(_kampanya_iskontolu_brut_tutar, 0),
    coalesce(_kampanya_iskontolu_net_tutar, 0), coalesce(_kofre_iskontolu_brut_tutar, 0),
    coalesce(_kofre_iskontolu_net_tutar, 0), coalesce(_urun_gecerli_depocu_fiyat, 0),
    coalesce(_kalem_tum_iskontolar_sonrasi_net_tutar, 0), coalesce(_kalem_tum_iskontolar_sonrasi_brut_tutar, 0),
    _rapor_no, coalesce(_eczane_farki, 0))
    where id = _id;
    perform fun_envanter_hareket_sil(array[1], null, array[_id]);
    perform fun_envanter_hareket_yaz(_urun_id, 1, null, _id, coalesce(_verilen_adet, 0) - coalesce(_emanet_adet, 0), null,
        (select satis_tarih from ralsarel_tbl_satis_fatura where id = _satis_fatura_id), _genel_iskonto_sonrasi_toplam_net_tutar, _gecerli_kdv_orani);
    return _id;
end;
$$;

-- Deletes sale lines: their quantities go back to stock, the QR codes still on them go back to
-- stock (or to the patient when they were held in trust), and what hangs on the lines goes.
create or replace function fun_satis_fatura_kalem_delete(_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    perform fun_envanter_hareket_sil(array[1], null, _id_list);
    update ralsarel_tbl_emanet set kapandi = false
    where qr_code_id > 0 and qr_code_id in (select qr_code_id from ralsarel_tbl_qr_kod where satis_fatura_kalem_id = any(_id_list));
    update ralsarel_tbl_qr_kod q set satis_fatura_kalem_id = 0,
           stokta_mi = not exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id),
           bulundugu_yer = case when exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id) then 3 else 1 end
    where q.satis_fatura_kalem_id = any(_id_list);
    delete from ralsarel_tbl_emanet_satis where satis_kalem_id = any(_id_list);
    delete from ralsarel_tbl_majistral_hammadde where majistral_bilgi_id in
        (select id from ralsarel_tbl_majistral_bilgi where satis_kalem_id = any(_id_list));
    delete from ralsarel_tbl_majistral_bilgi where satis_kalem_id = any(_id_list);
    delete from ralsarel_tbl_medula_recete_uyari_kodu where satis_fatura_kalem_id = any(_id_list);
    delete from ralsarel_tbl_satis_kullanici_bilgi where satis_fatura_kalem_id = any(_id_list);
    delete from ralsarel_tbl_satis_fatura_kalem where id = any(_id_list);
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- The prescription of a sale; returns its id. A prescription whose transaction number is already
-- recorded on another sale is not written again (the builder then raises #DRH0001#, duplicate).
create or replace function fun_satis_recete_insert(
    _id integer, _fatura_id integer, _hasta_id integer, _kurum_id integer, _hastane_id integer, _doktor_id integer,
    _ilac_alim_tarihi timestamp, _recete_tarihi timestamp, _islem_tarihi timestamp, _protokol_no text,
    _erecete_no text, _recete_alt_turu integer, _muayene_ucret numeric, _hasta_katilim_payi numeric,
    _provizyon_tipi text, _doktor_diploma_tescil_no text, _doktor_tipi text, _doktor_diploma_no text,
    _hasta_ad_soyad text, _recete_turu text, _raporlu boolean, _majistral boolean, _islem_no text,
    _renkli_recete_seri_no text, _rec_kat_payi_elden numeric, _rec_kat_payi_maastan numeric,
    _mua_kat_payi_elden numeric, _mua_kat_payi_maastan numeric, _ecz_indirim_tutari numeric, _il_katki_payi numeric,
    _fiyat_farki numeric, _kdv8 numeric, _toplam_tutar numeric, _kdv18 numeric, _odenecek_tutar numeric,
    _hasta_toplam_tutar numeric, _hasta_turu integer, _kapsam_tip integer, _kurum_indirim_id integer,
    _ilac_katilim_payi_elden boolean, _medula_fatura_tipi text, _faturalandirilma_tarihi timestamp,
    _faturalandirilmis boolean, _dokum_no text, _kurum_fatura_no text, _fiyat_farki_kuruma_yansit boolean,
    _manuel_recete boolean, _kurum_fatura_id integer, _recete_defter_numarasi integer, _kontrol_edildi boolean,
    _sonlandirilmis boolean, _toplu_aktarim boolean, _cezaevi_recete boolean, _uyari_kontrol boolean,
    _evnoro_raporulu_recete boolean, _sonlandirilma_durum integer)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    if coalesce(_islem_no, '') not in ('', '0') and exists (select 1 from ralsarel_tbl_satis_recete
                                                              where islem_no = _islem_no and fatura_id <> _fatura_id) then
        return 0;
    end if;
    insert into ralsarel_tbl_satis_recete (
    fatura_id, hasta_id, kurum_id, hastane_id, doktor_id, ilac_alim_tarihi, recete_tarihi, islem_tarihi,
    protokol_no, erecete_no, recete_alt_turu, muayene_ucret, hasta_katilim_payi, provizyon_tipi,
    doktor_diploma_tescil_no, doktor_tipi, doktor_diploma_no, hasta_ad_soyad, recete_turu, raporlu, majistral,
    islem_no, renkli_recete_seri_no, rec_kat_payi_elden, rec_kat_payi_maastan, mua_kat_payi_elden,
    mua_kat_payi_maastan, ecz_indirim_tutari, il_katki_payi, fiyat_farki, kdv8, toplam_tutar, kdv18, odenecek_tutar,
    hasta_toplam_tutar, hasta_turu, kapsam_tip, kurum_indirim_id, ilac_katilim_payi_elden, medula_fatura_tipi,
    faturalandirilma_tarihi, faturalandirilmis, dokum_no, kurum_fatura_no, fiyat_farki_kuruma_yansit, manuel_recete,
    kurum_fatura_id, recete_defter_numarasi, kontrol_edildi, sonlandirilmis, toplu_aktarim, cezaevi_recete,
    uyari_kontrol, evnoro_raporulu_recete, sonlandirilma_durum)
    values (
    coalesce(_fatura_id, 0), coalesce(_hasta_id, 0), coalesce(_kurum_id, 0), coalesce(_hastane_id, 0),
    coalesce(_doktor_id, 0), _ilac_alim_tarihi, _recete_tarihi, _islem_tarihi, _protokol_no, _erecete_no,
    coalesce(_recete_alt_turu, 0), coalesce(_muayene_ucret, 0), coalesce(_hasta_katilim_payi, 0), _provizyon_tipi,
    _doktor_diploma_tescil_no, _doktor_tipi, _doktor_diploma_no, _hasta_ad_soyad, _recete_turu,
    coalesce(_raporlu, false), coalesce(_majistral, false), _islem_no, _renkli_recete_seri_no,
    coalesce(_rec_kat_payi_elden, 0), coalesce(_rec_kat_payi_maastan, 0), coalesce(_mua_kat_payi_elden, 0),
    coalesce(_mua_kat_payi_maastan, 0), coalesce(_ecz_indirim_tutari, 0), coalesce(_il_katki_payi, 0),
    coalesce(_fiyat_farki, 0), coalesce(_kdv8, 0), coalesce(_toplam_tutar, 0), coalesce(_kdv18, 0),
    coalesce(_odenecek_tutar, 0), coalesce(_hasta_toplam_tutar, 0), coalesce(_hasta_turu, 0),
    coalesce(_kapsam_tip, 0), coalesce(_kurum_indirim_id, 0), coalesce(_ilac_katilim_payi_elden, false),
    _medula_fatura_tipi, _faturalandirilma_tarihi, coalesce(_faturalandirilmis, false), _dokum_no, _kurum_fatura_no,
    coalesce(_fiyat_farki_kuruma_yansit, false), coalesce(_manuel_recete, false), coalesce(_kurum_fatura_id, 0),
    coalesce(_recete_defter_numarasi, 0), coalesce(_kontrol_edildi, false), coalesce(_sonlandirilmis, false),
    coalesce(_toplu_aktarim, false), coalesce(_cezaevi_recete, false), coalesce(_uyari_kontrol, false),
    coalesce(_evnoro_raporulu_recete, false), coalesce(_sonlandirilma_durum, 0))
    returning id into _yeni_id;
    return _yeni_id;
end;
$$;

-- Every field of a prescription, by its id (or by its invoice when the id is not given).
create or replace function fun_satis_recete_update(
    _id integer, _fatura_id integer, _hasta_id integer, _kurum_id integer, _hastane_id integer, _doktor_id integer,
    _ilac_alim_tarihi timestamp, _recete_tarihi timestamp, _islem_tarihi timestamp, _protokol_no text,
    _erecete_no text, _recete_alt_turu integer, _muayene_ucret numeric, _hasta_katilim_payi numeric,
    _provizyon_tipi text, _doktor_diploma_tescil_no text, _doktor_tipi text, _doktor_diploma_no text,
    _hasta_ad_soyad text, _recete_turu text, _raporlu boolean, _majistral boolean, _islem_no text,
    _renkli_recete_seri_no text, _rec_kat_payi_elden numeric, _rec_kat_payi_maastan numeric,
    _mua_kat_payi_elden numeric, _mua_kat_payi_maastan numeric, _ecz_indirim_tutari numeric, _il_katki_payi numeric,
    _fiyat_farki numeric, _kdv8 numeric, _toplam_tutar numeric, _kdv18 numeric, _odenecek_tutar numeric,
    _hasta_toplam_tutar numeric, _hasta_turu integer, _kapsam_tip integer, _kurum_indirim_id integer,
    _ilac_katilim_payi_elden boolean, _medula_fatura_tipi text, _faturalandirilma_tarihi timestamp,
    _faturalandirilmis boolean, _dokum_no text, _kurum_fatura_no text, _fiyat_farki_kuruma_yansit boolean,
    _manuel_recete boolean, _kurum_fatura_id integer, _recete_defter_numarasi integer, _kontrol_edildi boolean,
    _sonlandirilmis boolean, _toplu_aktarim boolean, _cezaevi_recete boolean, _uyari_kontrol boolean,
    _evnoro_raporulu_recete boolean, _sonlandirilma_durum integer)
returns integer
language sql
as $$
    update ralsarel_tbl_satis_recete set (
    fatura_id, hasta_id, kurum_id, hastane_id, doktor_id, ilac_alim_tarihi, recete_tarihi, islem_tarihi,
    protokol_no, erecete_no, recete_alt_turu, muayene_ucret, hasta_katilim_payi, provizyon_tipi,
    doktor_diploma_tescil_no, doktor_tipi, doktor_diploma_no, hasta_ad_soyad, recete_turu, raporlu, majistral,
    islem_no, renkli_recete_seri_no, rec_kat_payi_elden, rec_kat_payi_maastan, mua_kat_payi_elden,
    mua_kat_payi_maastan, ecz_indirim_tutari, il_katki_payi, fiyat_farki, kdv8, toplam_tutar, kdv18, odenecek_tutar,
    hasta_toplam_tutar, hasta_turu, kapsam_tip, kurum_indirim_id, ilac_katilim_payi_elden, medula_fatura_tipi,
    faturalandirilma_tarihi, faturalandirilmis, dokum_no, kurum_fatura_no, fiyat_farki_kuruma_yansit, manuel_recete,
    kurum_fatura_id, recete_defter_numarasi, kontrol_edildi, sonlandirilmis, toplu_aktarim, cezaevi_recete,
    uyari_kontrol, evnoro_raporulu_recete, sonlandirilma_durum) = (
    coalesce(_fatura_id, 0), coalesce(_hasta_id, 0), coalesce(_kurum_id, 0), coalesce(_hastane_id, 0),
    coalesce(_doktor_id, 0), _ilac_alim_tarihi, _recete_tarihi, _islem_tarihi, _protokol_no, _erecete_no,
    coalesce(_recete_alt_turu, 0), coalesce(_muayene_ucret, 0), coalesce(_hasta_katilim_payi, 0), _provizyon_tipi,
    _doktor_diploma_tescil_no, _doktor_tipi, _doktor_diploma_no, _hasta_ad_soyad, _recete_turu,
    coalesce(_raporlu, false), coalesce(_majistral, false), _islem_no, _renkli_recete_seri_no,
    coalesce(_rec_kat_payi_elden, 0), coalesce(_rec_kat_payi_maastan, 0), coalesce(_mua_kat_payi_elden, 0),
    coalesce(_mua_kat_payi_maastan, 0), coalesce(_ecz_indirim_tutari, 0), coalesce(_il_katki_payi, 0),
    coalesce(_fiyat_farki, 0), coalesce(_kdv8, 0), coalesce(_toplam_tutar, 0), coalesce(_kdv18, 0),
    coalesce(_odenecek_tutar, 0), coalesce(_hasta_toplam_tutar, 0), coalesce(_hasta_turu, 0),
    coalesce(_kapsam_tip, 0), coalesce(_kurum_indirim_id, 0), coalesce(_ilac_katilim_payi_elden, false),
    _medula_fatura_tipi, _faturalandirilma_tarihi, coalesce(_faturalandirilmis, false), _dokum_no, _kurum_fatura_no,
    coalesce(_fiyat_farki_kuruma_yansit, false), coalesce(_manuel_recete, false), coalesce(_kurum_fatura_id, 0),
    coalesce(_recete_defter_numarasi, 0), coalesce(_kontrol_edildi, false), coalesce(_sonlandirilmis, false),
    coalesce(_toplu_aktarim, false), coalesce(_cezaevi_recete, false), coalesce(_uyari_kontrol, false),
    coalesce(_evnoro_raporulu_recete, false), coalesce(_sonlandirilma_durum, 0))
    where id = (select x.id from ralsarel_tbl_satis_recete x
                where (coalesce(_id, 0) > 0 and x.id = _id) or (coalesce(_id, 0) <= 0 and x.fatura_id = _fatura_id)
                order by x.id limit 1)
    returning id;
$$;

-- The compounded preparation of a sale line; returns its id.
create or replace function fun_majistral_bilgi_insert(
    _id integer, _barkod text, _adi text, _kullanim text, _tutar numeric, _rapor text, _preparat_turu text,
    _bolunmus_tozlar text, _bolunmus_tozlar_adet integer, _ambalaj_turu text, _ambalaj_boyut text,
    _ambalaj_adet integer, _steril boolean, _nobet boolean, _doz1 integer, _doz2 integer, _periyot integer,
    _periyot_birimi text, _satis_kalem_id integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_majistral_bilgi (
    barkod, adi, kullanim, tutar, rapor, preparat_turu, bolunmus_tozlar, bolunmus_tozlar_adet, ambalaj_turu,
    ambalaj_boyut, ambalaj_adet, steril, nobet, doz1, doz2, periyot, periyot_birimi, satis_kalem_id)
    values (
    _barkod, _adi, _kullanim, coalesce(_tutar, 0), _rapor, _preparat_turu, _bolunmus_tozlar,
    coalesce(_bolunmus_tozlar_adet, 0), _ambalaj_turu, _ambalaj_boyut, coalesce(_ambalaj_adet, 0),
    coalesce(_steril, false), coalesce(_nobet, false), coalesce(_doz1, 0), coalesce(_doz2, 0),
    coalesce(_periyot, 0), _periyot_birimi, coalesce(_satis_kalem_id, 0))
    returning id;
$$;

create or replace function fun_majistral_bilgi_update(
    _id integer, _barkod text, _adi text, _kullanim text, _tutar numeric, _rapor text, _preparat_turu text,
    _bolunmus_tozlar text, _bolunmus_tozlar_adet integer, _ambalaj_turu text, _ambalaj_boyut text,
    _ambalaj_adet integer, _steril boolean, _nobet boolean, _doz1 integer, _doz2 integer, _periyot integer,
    _periyot_birimi text, _satis_kalem_id integer)
returns integer
language sql
as $$
    update ralsarel_tbl_majistral_bilgi set (
    barkod, adi, kullanim, tutar, rapor, preparat_turu, bolunmus_tozlar, bolunmus_tozlar_adet, ambalaj_turu,
    ambalaj_boyut, ambalaj_adet, steril, nobet, doz1, doz2, periyot, periyot_birimi, satis_kalem_id) = (
    _barkod, _adi, _kullanim, coalesce(_tutar, 0), _rapor, _preparat_turu, _bolunmus_tozlar,
    coalesce(_bolunmus_tozlar_adet, 0), _ambalaj_turu, _ambalaj_boyut, coalesce(_ambalaj_adet, 0),
    coalesce(_steril, false), coalesce(_nobet, false), coalesce(_doz1, 0), coalesce(_doz2, 0),
    coalesce(_periyot, 0), _periyot_birimi, coalesce(_satis_kalem_id, 0))
    where id = _id
    returning id;
$$;

-- The issued invoice of a sale (islem_id): the one already issued for it is updated, else one is added.
create or replace function fun_kesilen_fatura_insert_update(
    _id integer, _fatura_no text, _fatura_tarihi timestamp, _islem_tipi integer, _islem_id integer,
    _iptal_mi boolean, _fatura_baslik text, _vergi_dairesi text, _vergi_no text, _adres text, _hizmet_bedeli numeric)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
begin
    select id into _mevcut_id from ralsarel_tbl_kesilen_fatura
    where (coalesce(_id, 0) > 0 and id = _id) or (islem_id = _islem_id and islem_tipi = _islem_tipi and not iptal_mi)
    order by id desc limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_kesilen_fatura (
    fatura_no, fatura_tarihi, islem_tipi, islem_id, iptal_mi, fatura_baslik, vergi_dairesi, vergi_no, adres,
    hizmet_bedeli)
        values (
    _fatura_no, _fatura_tarihi, coalesce(_islem_tipi, 0), coalesce(_islem_id, 0), coalesce(_iptal_mi, false),
    _fatura_baslik, _vergi_dairesi, _vergi_no, _adres, coalesce(_hizmet_bedeli, 0))
        returning id into _mevcut_id;
    else
        update ralsarel_tbl_kesilen_fatura set (
    fatura_no, fatura_tarihi, islem_tipi, islem_id, iptal_mi, fatura_baslik, vergi_dairesi, vergi_no, adres,
    hizmet_bedeli) = (
    _fatura_no, _fatura_tarihi, coalesce(_islem_tipi, 0), coalesce(_islem_id, 0), coalesce(_iptal_mi, false),
    _fatura_baslik, _vergi_dairesi, _vergi_no, _adres, coalesce(_hizmet_bedeli, 0))
        where id = _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

-- A patient's movement on an edited sale (islem_id), matched on account, kind, payment type and
-- its bank, card and due date: the match gets the new amounts, else the movement is added.
-- _kurum_id is the prescription's institution; its movement is matched on account and kind alone.
create or replace function fun_cari_hasta_hareket_duzenle(
    _id integer, _cari_id integer, _tarih timestamp, _islem_tarihi timestamp, _islem_tipi integer,
    _islem_id integer, _vade_tarihi timestamp, _borc numeric, _alacak numeric, _aciklama text, _odeme_tipi integer,
    _tutar numeric, _doviz_turu text, _doviz_miktari numeric, _puan_miktari numeric, _cek_banka_id integer,
    _kredi_karti_banka_id integer, _banka_pos_id integer, _kredi_karti_id integer, _kasaya_dahil integer,
    _kapatildi boolean, _user_id integer,
    _kurum_id integer)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
begin
    select h.id into _mevcut_id from ralsarel_tbl_cari_hareket_v2 h
    where h.islem_id = _islem_id and h.islem_tipi = _islem_tipi and h.cari_id = _cari_id
      and (h.cari_id = coalesce(_kurum_id, -1)
           or (h.odeme_tipi = _odeme_tipi and h.kredi_karti_banka_id = coalesce(_kredi_karti_banka_id, 0)
               and h.banka_pos_id = coalesce(_banka_pos_id, 0) and h.kredi_karti_id = coalesce(_kredi_karti_id, 0)
               and (_odeme_tipi in (1, 2, 5) or (h.cek_banka_id = coalesce(_cek_banka_id, 0)
                                                 and h.vade_tarihi::date is not distinct from _vade_tarihi::date))))
    order by h.id limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_cari_hareket_v2 (
        cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, alacak, aciklama, odeme_tipi, tutar,
        doviz_turu, doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id, banka_pos_id, kredi_karti_id,
        kasaya_dahil, kapatildi, user_id)
        values (
        coalesce(_cari_id, 0), _tarih, _islem_tarihi, coalesce(_islem_tipi, 0), coalesce(_islem_id, 0),
        _vade_tarihi, coalesce(_borc, 0), coalesce(_alacak, 0), _aciklama, coalesce(_odeme_tipi, 0),
        coalesce(_tutar, 0), _doviz_turu, coalesce(_doviz_miktari, 0), coalesce(_puan_miktari, 0),
        coalesce(_cek_banka_id, 0), coalesce(_kredi_karti_banka_id, 0), coalesce(_banka_pos_id, 0),
        coalesce(_kredi_karti_id, 0), coalesce(_kasaya_dahil, 0), coalesce(_kapatildi, false), coalesce(_user_id, 0))
        returning id into _mevcut_id;
    else
        update ralsarel_tbl_cari_hareket_v2 set
            tarih = coalesce(_tarih, tarih), islem_tarihi = coalesce(_islem_tarihi, islem_tarihi), vade_tarihi = _vade_tarihi,
            borc = coalesce(_borc, 0), alacak = coalesce(_alacak, 0), aciklama = _aciklama, tutar = coalesce(_tutar, 0),
            doviz_turu = _doviz_turu, doviz_miktari = coalesce(_doviz_miktari, 0), puan_miktari = coalesce(_puan_miktari, 0),
            kasaya_dahil = coalesce(_kasaya_dahil, 0), user_id = coalesce(_user_id, 0)
        where id = _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

-- The raw materials of a compounded preparation; returns the id.
create or replace function fun_majistral_hammadde_insert(_id integer, _majistral_bilgi_id integer, _hammadde_adi text,
    _miktari double precision, _birim text)
returns integer
language sql
as $$
    insert into ralsarel_tbl_majistral_hammadde (majistral_bilgi_id, hammadde_adi, miktari, birim)
    values (_majistral_bilgi_id, _hammadde_adi, coalesce(_miktari, 0), _birim)
    returning id;
$$;

-- Medula's warning codes of a sale line (an array of rows): they replace the line's codes.
create or replace function fun_medula_recete_uyari_kodu_insert(_uyari_kodlari ralsarel_tbl_medula_recete_uyari_kodu[])
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    delete from ralsarel_tbl_medula_recete_uyari_kodu u
    using unnest(_uyari_kodlari) x
    where u.satis_id = x.satis_id and u.satis_fatura_kalem_id = x.satis_fatura_kalem_id;
    insert into ralsarel_tbl_medula_recete_uyari_kodu (satis_id, uyari_kodu, satis_fatura_kalem_id)
    select coalesce(x.satis_id, 0), x.uyari_kodu, coalesce(x.satis_fatura_kalem_id, 0) from unnest(_uyari_kodlari) x;
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- The text of a Medula warning code: kept once per code, the latest text wins.
create or replace function fun_medula_uyari_kodu_tanim_insert_or_update(_id integer, _uyari_kodu text, _uyari_kodu_tanim text)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
begin
    select id into _mevcut_id from ralsarel_tbl_medula_uyari_kodu_tanim where uyari_kodu = _uyari_kodu order by id limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_medula_uyari_kodu_tanim (uyari_kodu, uyari_kodu_tanim) values (_uyari_kodu, _uyari_kodu_tanim)
        returning id into _mevcut_id;
    else
        update ralsarel_tbl_medula_uyari_kodu_tanim set uyari_kodu_tanim = _uyari_kodu_tanim where id = _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

-- An examination of a sale; the sale's examination with the same follow-up number is replaced.
create or replace function fun_muayene_insert(_id integer, _satis_id integer, _katilim_ucreti numeric, _recete_no text,
    _tahsil_edildi text, _takip_no text, _takip_tarihi timestamp, _tesis_adi text, _tesis_bolum text)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    delete from ralsarel_tbl_muayene where satis_id = _satis_id and takip_no is not distinct from _takip_no;
    insert into ralsarel_tbl_muayene (satis_id, katilim_ucreti, recete_no, tahsil_edildi, takip_no, takip_tarihi, tesis_adi, tesis_bolum)
    values (_satis_id, coalesce(_katilim_ucreti, 0), _recete_no, _tahsil_edildi, _takip_no, _takip_tarihi, _tesis_adi, _tesis_bolum)
    returning id into _yeni_id;
    return _yeni_id;
end;
$$;

-- A diagnosis (ICD-10) of a prescription, once per code.
create or replace function fun_recete_icd_insert(_id integer, _recete_id integer, _tani text, _icd10 text)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
begin
    select id into _mevcut_id from ralsarel_tbl_recete_icd where recete_id = _recete_id and icd10 is not distinct from _icd10 limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_recete_icd (recete_id, tani, icd10) values (_recete_id, _tani, _icd10) returning id into _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

-- A patient's medical report: the patient's report with the same number is updated, else added;
-- returns its id. Its active substances, notes, diagnoses and doctors follow through the functions
-- below (an array of rows replaces the report's rows; _delete empties them).
create or replace function fun_hasta_rapor_save(_id integer, _hasta_id integer, _rapor_no text, _rapor_takip_no text,
    _rapor_tarihi timestamp, _rapor_bitis_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
begin
    select id into _mevcut_id from ralsarel_tbl_hasta_rapor
    where (coalesce(_id, 0) > 0 and id = _id) or (hasta_id = _hasta_id and rapor_no = _rapor_no)
    order by id limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_hasta_rapor (hasta_id, rapor_no, rapor_takip_no, rapor_tarihi, rapor_bitis_tarihi)
        values (coalesce(_hasta_id, 0), _rapor_no, _rapor_takip_no, _rapor_tarihi, _rapor_bitis_tarihi)
        returning id into _mevcut_id;
    else
        update ralsarel_tbl_hasta_rapor set hasta_id = coalesce(_hasta_id, 0), rapor_no = _rapor_no, rapor_takip_no = _rapor_takip_no,
               rapor_tarihi = _rapor_tarihi, rapor_bitis_tarihi = _rapor_bitis_tarihi
        where id = _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

create or replace function fun_hasta_rapor_etken_madde_insert(_liste ralsarel_tbl_hasta_rapor_etken_madde[])
returns integer
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_etken_madde where rapor_id in (select x.rapor_id from unnest(_liste) x);
    insert into ralsarel_tbl_hasta_rapor_etken_madde (rapor_id, etken_madde_adi, sgk_kodu, tedavi_sema)
    select x.rapor_id, x.etken_madde_adi, x.sgk_kodu, x.tedavi_sema from unnest(_liste) x;
    select cardinality(_liste);
$$;

create or replace function fun_hasta_rapor_etken_madde_delete(_rapor_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_etken_madde where rapor_id = _rapor_id;
$$;

create or replace function fun_hasta_rapor_aciklama_insert(_liste ralsarel_tbl_hasta_rapor_aciklama[])
returns integer
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_aciklama where rapor_id in (select x.rapor_id from unnest(_liste) x);
    insert into ralsarel_tbl_hasta_rapor_aciklama (rapor_id, aciklama) select x.rapor_id, x.aciklama from unnest(_liste) x;
    select cardinality(_liste);
$$;

create or replace function fun_hasta_rapor_aciklama_delete(_rapor_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_aciklama where rapor_id = _rapor_id;
$$;

create or replace function fun_hasta_rapor_tani_insert(_liste ralsarel_tbl_hasta_rapor_tani[])
returns integer
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_tani where rapor_id in (select x.rapor_id from unnest(_liste) x);
    insert into ralsarel_tbl_hasta_rapor_tani (rapor_id, tani, tani_detay_kod, tani_detay_aciklama, baslangic_tarihi, bitis_tarihi)
    select x.rapor_id, x.tani, x.tani_detay_kod, x.tani_detay_aciklama, x.baslangic_tarihi, x.bitis_tarihi from unnest(_liste) x;
    select cardinality(_liste);
$$;

create or replace function fun_hasta_rapor_tani_delete(_rapor_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_tani where rapor_id = _rapor_id;
$$;

create or replace function fun_hasta_rapor_doktor_insert(_liste ralsarel_tbl_hasta_rapor_doktor[])
returns integer
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_doktor where rapor_id in (select x.rapor_id from unnest(_liste) x);
    insert into ralsarel_tbl_hasta_rapor_doktor (rapor_id, diploma_no, tescil_no, brans, ad, soyad)
    select x.rapor_id, x.diploma_no, x.tescil_no, x.brans, x.ad, x.soyad from unnest(_liste) x;
    select cardinality(_liste);
$$;

create or replace function fun_hasta_rapor_doktor_delete(_rapor_id integer)
returns void
language sql
as $$
    delete from ralsarel_tbl_hasta_rapor_doktor where rapor_id = _rapor_id;
$$;

-- QR codes sold on a sale line: they leave the stock; an item the patient held in trust closes and
-- is linked to the line. _karekod_durum (0 from the builders) is kept on the code.
create or replace function fun_satilan_qr_code_insert(_qr_id_list integer[], _karekod_durum integer, _satis_fatura_kalem_id integer)
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    if _satis_fatura_kalem_id is null or _qr_id_list is null then
        return 0;
    end if;
    insert into ralsarel_tbl_emanet_satis (emanet_id, satis_kalem_id)
    select e.id, _satis_fatura_kalem_id from ralsarel_tbl_emanet e where e.qr_code_id = any(_qr_id_list) and e.qr_code_id > 0 and not e.kapandi;
    update ralsarel_tbl_emanet set kapandi = true where qr_code_id = any(_qr_id_list) and qr_code_id > 0;
    update ralsarel_tbl_qr_kod set satis_fatura_kalem_id = _satis_fatura_kalem_id, karekod_durum = coalesce(_karekod_durum, 0),
           bulundugu_yer = 2, stokta_mi = false
    where qr_code_id = any(_qr_id_list);
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- A campaign's running totals: the quantity and amount sold under it (negative to take back).
create or replace function fun_kampanya_mevcut_ekle(_kampanya_id integer, _urun_adet integer, _urun_tutar numeric)
returns integer
language sql
as $$
    update ralsarel_tbl_kampanya set mevcut_adet = mevcut_adet + coalesce(_urun_adet, 0),
           mevcut_tutar = mevcut_tutar + coalesce(_urun_tutar, 0)
    where id = _kampanya_id
    returning id;
$$;

-- Movements of an edited sale that no longer apply: kept in ralsarel_tbl_cari_hareket_deleted_v2
-- with the user who removed them (the movement's own user when _user_id is null), then removed. A
-- deleted sale and a deleted return remove their movements with it too.
create or replace function fun_cari_hasta_hareket_harici_hareketleri_sifirla(_cari_hareket_id_list integer[], _user_id integer)
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    insert into ralsarel_tbl_cari_hareket_deleted_v2 (id, cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, alacak,
        aciklama, odeme_tipi, tutar, doviz_turu, doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id, banka_pos_id,
        kredi_karti_id, kasaya_dahil, kapatildi, user_id, op_date)
    select id, cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, alacak, aciklama, odeme_tipi, tutar, doviz_turu,
           doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id, banka_pos_id, kredi_karti_id, kasaya_dahil, kapatildi,
           coalesce(_user_id, user_id), localtimestamp
    from ralsarel_tbl_cari_hareket_v2 where id = any(_cari_hareket_id_list);
    delete from ralsarel_tbl_cari_hareket_v2 where id = any(_cari_hareket_id_list);
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- Who sold the lines of a sale (ralsarel_tbl_satis_kullanici_bilgi): one row a line.
create or replace function fun_satis_fatura_user_info_insert(_satis_fatura_id integer, _user_id integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_satis_kullanici_bilgi (satis_fatura_id, satis_fatura_kalem_id, urun_id, urun_adet, kullanici_id)
    select k.satis_fatura_id, k.id, k.urun_id, k.verilen_adet, coalesce(_user_id, 0)
    from ralsarel_tbl_satis_fatura_kalem k
    where k.satis_fatura_id = _satis_fatura_id
      and not exists (select 1 from ralsarel_tbl_satis_kullanici_bilgi b where b.satis_fatura_kalem_id = k.id);
    select count(*)::integer from ralsarel_tbl_satis_kullanici_bilgi where satis_fatura_id = _satis_fatura_id;
$$;

-- After an edit: lines gone lose their row, kept lines keep their seller with the new quantity,
-- new lines get the editing user.
create or replace function fun_satis_fatura_user_info_update(_satis_fatura_id integer, _user_id integer)
returns integer
language sql
as $$
    delete from ralsarel_tbl_satis_kullanici_bilgi b where b.satis_fatura_id = _satis_fatura_id
        and not exists (select 1 from ralsarel_tbl_satis_fatura_kalem k where k.id = b.satis_fatura_kalem_id and k.satis_fatura_id = _satis_fatura_id);
    update ralsarel_tbl_satis_kullanici_bilgi b set urun_id = k.urun_id, urun_adet = k.verilen_adet
    from ralsarel_tbl_satis_fatura_kalem k where k.id = b.satis_fatura_kalem_id and b.satis_fatura_id = _satis_fatura_id;
    select fun_satis_fatura_user_info_insert(_satis_fatura_id, _user_id);
$$;

-- The user log of a new sale (operation 7, SatisEkleme): who, when, the total and how it was paid.
create or replace function fun_satis_insert_log_insert(_satis_fatura_id integer, _islem_tipi integer, _nakit numeric,
    _kredi_karti numeric, _havale numeric, _acik numeric, _doviz numeric, _medulali boolean, _toplam_brut_fiyat numeric,
    _saat text, _user_id integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_user_log (user_id, log_date, operation_type, target_id, transaction_name, aciklama, log_time,
        obj_name, obj_price, other)
    values (_user_id, localtimestamp, 7, _satis_fatura_id, 'SatisFaturaInsertTransaction',
            concat_ws(' ', case _islem_tipi when 1 then 'Perakende Satış' when 4 then 'Reçeteli Satış' else 'Satış' end,
                      'No: ' || _satis_fatura_id, 'Nakit: ' || coalesce(_nakit, 0), 'K.Kartı: ' || coalesce(_kredi_karti, 0),
                      'Havale: ' || coalesce(_havale, 0), 'Açık: ' || coalesce(_acik, 0), 'Döviz: ' || coalesce(_doviz, 0), _saat),
            localtimestamp, (select fun_hasta_adi(h.adi, h.soyadi, h.unvani)
                             from ralsarel_tbl_satis_fatura s join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id where s.id = _satis_fatura_id),
            coalesce(_toplam_brut_fiyat, 0), case when _medulali then 'Medula Reçete' else '' end)
    returning id;
$$;

-- The user log of an edited sale (operation 8, SatisDuzenleme), with the account and the products.
create or replace function fun_satis_duzenleme_log_insert(_satis_fatura_id integer, _nakit numeric, _kredi_karti numeric,
    _senet numeric, _cek numeric, _doviz numeric, _toplam_brut_fiyat numeric, _user_id integer, _cari_adi text, _saat text,
    _hasta_cari_hareket_kaydet boolean, _medula_otomatik_aktarim boolean, _kurum_id integer, _urun_id_list integer[])
returns integer
language sql
as $$
    insert into ralsarel_tbl_user_log (user_id, log_date, operation_type, target_id, transaction_name, aciklama, log_time,
        obj_name, obj_price, other)
    values (_user_id, localtimestamp, 8, _satis_fatura_id, 'SatisFaturaUpdateTransaction',
            concat_ws(' ', 'No: ' || _satis_fatura_id, 'Nakit: ' || coalesce(_nakit, 0), 'K.Kartı: ' || coalesce(_kredi_karti, 0),
                      'Senet: ' || coalesce(_senet, 0), 'Çek: ' || coalesce(_cek, 0), 'Döviz: ' || coalesce(_doviz, 0),
                      case when coalesce(_kurum_id, 0) > 0 then 'Kurum: ' || _kurum_id end,
                      'Ürünler: ' || array_to_string(_urun_id_list, ',')),
            localtimestamp, _cari_adi, coalesce(_toplam_brut_fiyat, 0),
            case when _medula_otomatik_aktarim then 'Medula Otomatik Aktarım' when _hasta_cari_hareket_kaydet then 'Hasta Cari Hareket' else '' end)
    returning id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Deleting a sale, deleted sales
-- ---------------------------------------------------------------------------------------------

-- Deletes a sale (SatisFaturaDeleteTransaction, after it has taken back campaigns and product sets):
-- the invoice, its lines and its prescription are kept in the _silinenler tables with who deleted
-- them, the lines' QR codes are kept in ralsarel_tbl_silinen_qr_map and go back to stock (or to the
-- patient when they were held in trust), the quantities go back to stock, the sale's movements go to
-- ralsarel_tbl_cari_hareket_deleted_v2 and its till collections are closed. Returns the sale's id;
-- an unknown sale raises an error.
create or replace function fun_satis_fatura_delete_sequential(_fatura_id integer, _user_id integer)
returns integer
language plpgsql
as $$
declare
    _kalemler integer[];
begin
    if not exists (select 1 from ralsarel_tbl_satis_fatura where id = _fatura_id for update) then
        raise exception 'Silinecek satış bulunamadı (%).', _fatura_id;
    end if;
    select coalesce(array_agg(id), '{}') into _kalemler from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = _fatura_id;

    insert into ralsarel_tbl_satis_fatura_silinenler (id, islem_tipi, satis_tarih, cari_id, aciklama, iskontosuz_tutar, satis_oran_iskonto,
        satis_tutar_iskonto, kdv_tutar, toplam_net_fiyat, toplam_brut_fiyat, hasta_payi, kurum_payi, satis_bildirim_durum, receteli,
        hasta_id, medulali, toplam_fark, recete_turu, medula_recete_turu, silme_tarihi, disariya_satis, yazarkasa_no, kurum_fatura_id,
        toplu_satis_id, durum, user_id)
    select id, islem_tipi, satis_tarih, coalesce(cari_id, 0), aciklama, iskontosuz_tutar, satis_oran_iskonto, satis_tutar_iskonto,
           kdv_tutar, toplam_net_fiyat, toplam_brut_fiyat, hasta_payi, kurum_payi, satis_bildirim_durum, receteli, coalesce(hasta_id, 0),
           medulali, toplam_fark, recete_turu, medula_recete_turu, localtimestamp, disariya_satis, yazarkasa_no, kurum_fatura_id,
           toplu_satis_id, durum, coalesce(_user_id, 0)
    from ralsarel_tbl_satis_fatura where id = _fatura_id;

    insert into ralsarel_tbl_satis_fatura_kalem_silinenler (id, satis_fatura_id, urun_id, yazilan_adet, verilen_adet, yazili_ilac,
        ilac_baslangic_tarihi, ilac_bitis_tarihi, periyot_birim, periyot_tip, doz, verilebilecegi_tarih, raporlu, uyarilar, doz_miktar,
        rapor_kodu, majistral_icerik, majistral_kalem_id, urun_gecerli_psf_fiyat, urun_gecerli_kamu_fiyat, gecerli_kdv_orani,
        toplam_iskontosuz_tutar, satir_iskontosu_oran, satir_iskontosu_tutar, kampanya, kofre, kampanya_id, kofre_id,
        kampanya_iskontosu_oran, kampanya_iskontosu_tutar, kampanya_baremi, kampanya_dagilimi, birim_fark, toplam_fark, kurum_payi_oran,
        hasta_payi_oran, kurum_payi_tutar, hasta_payi_tutar, receteli_satis_odeme_secimi, net_birim_tutar, brut_birim_tutar,
        genel_iskonto_sonrasi_toplam_brut_tutar, donemsel_birim_maliyet, kki_oran, kki_tutar, genel_iskonto_sonrasi_toplam_net_tutar,
        secilmis_satis_fiyati, erapor_no, erapor_tarihi, kampanya_uygulama_adet, kampanya_uygulama_tutar, is_emanet, emanet_adet,
        kofre_iskontosu_tutar, kofre_iskontosu_oran, satir_iskontolu_brut_tutar, satir_iskontolu_net_tutar, kampanya_iskontolu_brut_tutar,
        kampanya_iskontolu_net_tutar, kofre_iskontolu_brut_tutar, kofre_iskontolu_net_tutar, urun_gecerli_depocu_fiyat,
        kalem_tum_iskontolar_sonrasi_net_tutar, kalem_tum_iskontolar_sonrasi_brut_tutar)
    select id, satis_fatura_id, urun_id, yazilan_adet, verilen_adet, yazili_ilac, ilac_baslangic_tarihi, ilac_bitis_tarihi, periyot_birim,
           periyot_tip, doz, verilebilecegi_tarih, raporlu, uyarilar, doz_miktar, rapor_kodu, majistral_icerik, majistral_kalem_id,
           urun_gecerli_psf_fiyat, urun_gecerli_kamu_fiyat, gecerli_kdv_orani, toplam_iskontosuz_tutar, satir_iskontosu_oran,
           satir_iskontosu_tutar, kampanya, kofre, kampanya_id, kofre_id, kampanya_iskontosu_oran, kampanya_iskontosu_tutar,
           kampanya_baremi, kampanya_dagilimi, birim_fark, toplam_fark, kurum_payi_oran, hasta_payi_oran, kurum_payi_tutar,
           hasta_payi_tutar, receteli_satis_odeme_secimi, net_birim_tutar, brut_birim_tutar, genel_iskonto_sonrasi_toplam_brut_tutar,
           donemsel_birim_maliyet, kki_oran, kki_tutar, genel_iskonto_sonrasi_toplam_net_tutar, secilmis_satis_fiyati, erapor_no,
           erapor_tarihi, kampanya_uygulama_adet, kampanya_uygulama_tutar, is_emanet, emanet_adet, kofre_iskontosu_tutar,
           kofre_iskontosu_oran, satir_iskontolu_brut_tutar, satir_iskontolu_net_tutar, kampanya_iskontolu_brut_tutar,
           kampanya_iskontolu_net_tutar, kofre_iskontolu_brut_tutar, kofre_iskontolu_net_tutar, urun_gecerli_depocu_fiyat,
           kalem_tum_iskontolar_sonrasi_net_tutar, kalem_tum_iskontolar_sonrasi_brut_tutar
    from ralsarel_tbl_satis_fatura_kalem where id = any(_kalemler);

    insert into ralsarel_tbl_satis_recete_silinenler select * from ralsarel_tbl_satis_recete where fatura_id = _fatura_id;
    insert into ralsarel_tbl_silinen_qr_map (id, kalem_id, qr_code_id)
    select _fatura_id, satis_fatura_kalem_id, qr_code_id from ralsarel_tbl_qr_kod where satis_fatura_kalem_id = any(_kalemler);

    perform fun_satis_fatura_kalem_delete(_kalemler);

    perform fun_cari_hasta_hareket_harici_hareketleri_sifirla(
        array(select id from ralsarel_tbl_cari_hareket_v2 where islem_id = _fatura_id and islem_tipi = 2), coalesce(_user_id, 0));
    update ralsarel_tbl_kasa_tahsilat set aktif = false, kapanma_tarihi = coalesce(kapanma_tarihi, localtimestamp)
    where satis_fatura_id = _fatura_id and aktif;

    delete from ralsarel_tbl_recete_icd where recete_id in (select id from ralsarel_tbl_satis_recete where fatura_id = _fatura_id);
    delete from ralsarel_tbl_medula_recete_uyari_kodu where satis_id = _fatura_id;
    delete from ralsarel_tbl_muayene where satis_id = _fatura_id;
    delete from ralsarel_tbl_satis_kullanici_bilgi where satis_fatura_id = _fatura_id;
    delete from ralsarel_tbl_satis_kurye where satis_id = _fatura_id;
    update ralsarel_tbl_kesilen_fatura set iptal_mi = true where islem_id = _fatura_id and islem_tipi <> 6;
    delete from ralsarel_tbl_satis_recete where fatura_id = _fatura_id;
    delete from ralsarel_tbl_satis_fatura where id = _fatura_id;
    return _fatura_id;
end;
$$;

create or replace function fun_satis_fatura_silinen_by_faturaid_select(_fatura_id integer)
returns setof ralsarel_view_satis_liste_silinenler
language sql stable
as $$
    select * from ralsarel_view_satis_liste_silinenler where id = _fatura_id;
$$;

-- Deleted sales deleted in the period (dates inclusive), by kind (0 any), user (0 any), product
-- (0 any) and QR code (empty any).
create or replace function fun_deleted_satis_fatura_select_filtered(_fatura_tarih_bas timestamp, _fatura_tarih_bitis timestamp,
    _islem_tipi integer, _user_id integer, _urun_id integer, _global_ticaret_numarasi text, _seri_numarasi text)
returns setof ralsarel_view_satis_liste_silinenler
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste_silinenler v
    where (_fatura_tarih_bas is null or v.silme_tarihi::date >= _fatura_tarih_bas::date)
      and (_fatura_tarih_bitis is null or _fatura_tarih_bitis::date <= '1980-01-01' or v.silme_tarihi::date <= _fatura_tarih_bitis::date)
      and (coalesce(_islem_tipi, 0) = 0 or v.islem_tipi = _islem_tipi)
      and (coalesce(_user_id, 0) = 0 or v.user_id = _user_id)
      and (coalesce(_urun_id, 0) = 0 or exists (select 1 from ralsarel_tbl_satis_fatura_kalem_silinenler k
                                                 where k.satis_fatura_id = v.id and k.urun_id = _urun_id))
      and (coalesce(_seri_numarasi, '') = '' or exists (select 1 from ralsarel_tbl_silinen_qr_map m
                                                         join ralsarel_tbl_qr_kod q on q.qr_code_id = m.qr_code_id
                                                         where m.id = v.id and q.seri_numarasi = _seri_numarasi
                                                           and (coalesce(_global_ticaret_numarasi, '') = '' or q.global_ticaret_numarasi = _global_ticaret_numarasi)))
    order by v.silme_tarihi desc, v.id desc;
$$;

create or replace function fun_deleted_satis_kalem_get_by_fatura_id(_satis_fatura_id integer)
returns setof ralsarel_tbl_satis_fatura_kalem_silinenler
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura_kalem_silinenler where satis_fatura_id = _satis_fatura_id order by id;
$$;

-- The QR codes that were on a deleted sale line.
create or replace function fun_deleted_satilan_qr_by_kalem_id(_satis_fatura_kalem_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_silinen_qr_map m join ralsarel_tbl_qr_kod q on q.qr_code_id = m.qr_code_id
    where m.kalem_id = _satis_fatura_kalem_id order by q.qr_code_id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Sales: lookups and lists
-- ---------------------------------------------------------------------------------------------

create or replace function fun_satis_fatura_select_filtered()
returns setof ralsarel_tbl_satis_fatura
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura order by satis_tarih desc, id desc;
$$;

create or replace function fun_satis_fatura_selectby_id_list(_id_list integer[])
returns setof ralsarel_tbl_satis_fatura
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura where id = any(_id_list) order by id;
$$;

create or replace function fun_satis_fatura_view_selectby_id_list(_id_list integer[])
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select * from ralsarel_view_satis_liste where id = any(_id_list) order by id;
$$;

-- A sale by its prescription's transaction number.
create or replace function fun_satis_fatura_by_islem_no_select(_islem_no text)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select * from ralsarel_view_satis_liste where islem_no = _islem_no order by id desc;
$$;

-- The sales of a patient (0 any) in a period (a null bound is open); with _manuel_receteler only the
-- sales on manual prescriptions.
create or replace function fun_satis_fatura_select_manuel_recetelist(_hasta_id integer, _fatura_tarih_bas timestamp,
    _fatura_tarih_bitis timestamp, _manuel_receteler boolean)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste v
    where (coalesce(_hasta_id, 0) = 0 or v.hasta_id = _hasta_id or v.cari_id = _hasta_id)
      and (_fatura_tarih_bas is null or v.satis_tarih::date >= _fatura_tarih_bas::date)
      and (_fatura_tarih_bitis is null or v.satis_tarih::date <= _fatura_tarih_bitis::date)
      and (not coalesce(_manuel_receteler, false)
           or exists (select 1 from ralsarel_tbl_satis_recete r where r.fatura_id = v.id and r.manuel_recete))
    order by v.satis_tarih desc, v.id desc;
$$;

-- The sales list screen (SatisFaturaSelectByFilterTransaction). A filter applies when it is given:
-- kinds, accounts, doctors, institutions and types at 0 (or '0'), texts empty, amounts at 0 and the
-- hours only with their _var flags. _odeme_tipi keeps the sales paid that way, _veresiye those not
-- fully paid, _sadece_kurye_satis those with a courier record, _iadeleri_gosterme leaves returns out,
-- _uts_bilgi keeps those with a UTS record.
create or replace function fun_satis_fatura_select_filtered_barkod_and_qr(_satis_tipi integer, _hasta_id integer, _recete_tipi text,
    _odeme_tipi integer, _fatura_tarih_bas timestamp, _fatura_tarih_bitis timestamp, _fatura_tutar_min numeric,
    _fatura_tutar_max numeric, _recete_islem_no text, _doktor_id integer, _veresiye boolean, _barkod text, _seri_numarasi text,
    _global_ticaret_numarasi text, _satis_saat_baslangis time, _satis_saat_bitis time, _baslangic_saati_var boolean,
    _bitis_saati_var boolean, _kurum_id integer, _medula_fatura_tipi text, _sadece_kurye_satis boolean, _iadeleri_gosterme boolean,
    _uts_bilgi boolean, _tahsilat_yapan text, _kullanici_adi text, _durum integer, _belge_tarih_bas timestamp,
    _belge_tarih_bitis timestamp, _belge_tipi integer)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste v
    where (coalesce(_satis_tipi, 0) = 0 or v.islem_tipi = _satis_tipi)
      and (coalesce(_hasta_id, 0) = 0 or v.cari_id = _hasta_id or v.hasta_id = _hasta_id)
      and (coalesce(_recete_tipi, '') in ('', '0') or v.recete_turu = _recete_tipi)
      and (coalesce(_odeme_tipi, 0) = 0 or exists (select 1 from ralsarel_tbl_cari_hareket_v2 h where h.islem_id = v.id
                                                     and h.islem_tipi = 2 and h.odeme_tipi = _odeme_tipi))
      and (_fatura_tarih_bas is null or v.satis_tarih::date >= _fatura_tarih_bas::date)
      and (_fatura_tarih_bitis is null or v.satis_tarih::date <= _fatura_tarih_bitis::date)
      and (coalesce(_fatura_tutar_min, 0) = 0 or v.toplam_brut_fiyat >= _fatura_tutar_min)
      and (coalesce(_fatura_tutar_max, 0) = 0 or v.toplam_brut_fiyat <= _fatura_tutar_max)
      and (coalesce(_recete_islem_no, '') = '' or v.islem_no = _recete_islem_no or v.erecete_no = _recete_islem_no)
      and (coalesce(_doktor_id, 0) = 0 or v.doktor_id = _doktor_id)
      and (not coalesce(_veresiye, false) or v.veresiye = 'Veresiye')
      and (coalesce(_barkod, '') = '' or exists (select 1 from ralsarel_tbl_satis_fatura_kalem k
                                                 join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
                                                 where k.satis_fatura_id = v.id
                                                   and (m.urun_barkod = _barkod or lpad(m.urun_barkod, 14, '0') = _barkod)))
      and (coalesce(_seri_numarasi, '') = '' or exists (select 1 from ralsarel_tbl_satis_fatura_kalem k
                                                        join ralsarel_tbl_qr_kod q on q.satis_fatura_kalem_id = k.id
                                                        where k.satis_fatura_id = v.id and q.seri_numarasi = _seri_numarasi
                                                          and (coalesce(_global_ticaret_numarasi, '') = '' or q.global_ticaret_numarasi = _global_ticaret_numarasi)))
      and (not coalesce(_baslangic_saati_var, false) or v.satis_tarih::time >= _satis_saat_baslangis)
      and (not coalesce(_bitis_saati_var, false) or v.satis_tarih::time <= _satis_saat_bitis)
      and (coalesce(_kurum_id, 0) = 0 or v.kurum_id = _kurum_id)
      and (coalesce(_medula_fatura_tipi, '') in ('', '0') or v.medula_fatura_tipi = _medula_fatura_tipi)
      and (not coalesce(_sadece_kurye_satis, false) or exists (select 1 from ralsarel_tbl_satis_kurye c where c.satis_id = v.id))
      and (not coalesce(_iadeleri_gosterme, false) or v.islem_tipi <> 5)
      and (not coalesce(_uts_bilgi, false) or v.uts_bilgi = 2)
      and (coalesce(_tahsilat_yapan, '') = '' or v.tahsilat_yapan = _tahsilat_yapan)
      and (coalesce(_kullanici_adi, '') = '' or v.kullanici_adi = _kullanici_adi)
      and (_durum is null or v.durum = _durum)
      and (_belge_tarih_bas is null or v.belge_tarihi::date >= _belge_tarih_bas::date)
      and (_belge_tarih_bitis is null or v.belge_tarihi::date <= _belge_tarih_bitis::date)
      and (coalesce(_belge_tipi, 0) = 0 or v.belge_tipi_id = _belge_tipi)
    order by v.satis_tarih desc, v.id desc;
$$;

-- Sales in a period whose QR codes are not complete: by kind (0 any) and product (0 any).
create or replace function fun_satis_karekod_kontrol(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _satis_tipi integer,
    _urun_id integer)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste v
    where not v.karekod_bilgi
      and (_baslangic_tarihi is null or v.satis_tarih::date >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or v.satis_tarih::date <= _bitis_tarihi::date)
      and (coalesce(_satis_tipi, 0) = 0 or v.islem_tipi = _satis_tipi)
      and (coalesce(_urun_id, 0) = 0 or exists (select 1 from ralsarel_tbl_satis_fatura_kalem k
                                                 where k.satis_fatura_id = v.id and k.urun_id = _urun_id))
    order by v.satis_tarih desc, v.id desc;
$$;

-- Ids of the sales in a period (null bounds open), with or without a prescription.
create or replace function fun_satis_id_list_by_tip_and_date(_start_date timestamp, _end_date timestamp, _receteli boolean)
returns table (id integer)
language sql stable
as $$
    select s.id from ralsarel_tbl_satis_fatura s
    where (_start_date is null or s.satis_tarih >= _start_date) and (_end_date is null or s.satis_tarih <= _end_date)
      and s.receteli = coalesce(_receteli, false)
    order by s.id;
$$;

-- The prescription's transaction number of a sale.
create or replace function fun_satis_islem_no_getir(_satis_fatura_id integer)
returns table (islem_no text)
language sql stable
as $$
    select r.islem_no::text from ralsarel_tbl_satis_recete r where r.fatura_id = _satis_fatura_id order by r.id limit 1;
$$;

-- The TCKN of a sale's patient.
create or replace function fun_satis_hasta_tckn_select_by_id(_id integer)
returns table (tckn text)
language sql stable
as $$
    select h.tckn::text from ralsarel_tbl_satis_fatura s join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id where s.id = _id;
$$;

-- The general discount of a sale.
create or replace function fun_satis_fatura_iskonto_getir(_satis_id integer)
returns table (satis_tutar_iskonto numeric)
language sql stable
as $$
    select s.satis_tutar_iskonto from ralsarel_tbl_satis_fatura s where s.id = _satis_id;
$$;

-- Whether a sale's QR codes are complete.
create or replace function fun_satis_qrcode_bilgi(_satis_id integer)
returns table (karekod_bilgi boolean)
language sql stable
as $$
    select v.karekod_bilgi from ralsarel_view_satis_liste v where v.id = _satis_id;
$$;

-- Whether the sale of a prescription's transaction number is on credit (not fully paid).
create or replace function fun_satis_veresiye_islem_no_select(_islem_no text)
returns table (veresiye boolean)
language sql stable
as $$
    select v.veresiye = 'Veresiye' from ralsarel_view_satis_liste v where v.islem_no = _islem_no order by v.id desc limit 1;
$$;

-- Which of the till's document numbers are on a recorded sale.
create or replace function fun_satis_fatura_check_yazarkasa_inserted(_belge_no_list text[])
returns table (yazarkasa_no text)
language sql stable
as $$
    select distinct s.yazarkasa_no from ralsarel_tbl_satis_fatura s where s.yazarkasa_no = any(_belge_no_list);
$$;

-- A sale as the till receipt needs it (the invoice row).
create or replace function fun_satis_pos_fatura_getir(_satis_fatura_id integer)
returns setof ralsarel_tbl_satis_fatura
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura where id = _satis_fatura_id;
$$;

-- Moves a sale to another patient account.
create or replace function fun_satis_fatura_hasta_update(_satis_fatura_id integer, _cari_id integer)
returns integer
language sql
as $$
    update ralsarel_tbl_cari_hareket_v2 set cari_id = _cari_id
    where islem_id = _satis_fatura_id and islem_tipi = 2
      and cari_id = (select coalesce(s.cari_id, 0) from ralsarel_tbl_satis_fatura s where s.id = _satis_fatura_id);
    update ralsarel_tbl_satis_fatura set cari_id = _cari_id, hasta_id = case when receteli then hasta_id else _cari_id end
    where id = _satis_fatura_id
    returning id;
$$;

-- Till collections made before the sale was saved take the sale's user.
create or replace function fun_kasa_tahsilat_update_user_id(_satis_fatura_id integer, _user_id integer)
returns integer
language sql
as $$
    update ralsarel_tbl_kasa_tahsilat set user_id = _user_id where satis_fatura_id = _satis_fatura_id and user_id is null;
    select _satis_fatura_id;
$$;

-- A bulk sale record; returns its id.
create or replace function fun_toplu_satis_insert(_id integer, _islem_tarihi timestamp)
returns integer
language sql
as $$
    insert into ralsarel_tbl_toplu_satis (islem_tarihi) values (coalesce(_islem_tarihi, localtimestamp)) returning id;
$$;

-- Who sold each line of a sale.
create or replace function fun_satis_kalem_kullanici_select_by_satis_id(_satis_fatura_id integer)
returns setof ralsarel_view_satis_kalem_kullanici
language sql stable
as $$
    select * from ralsarel_view_satis_kalem_kullanici where satis_fatura_id = _satis_fatura_id;
$$;

-- The user who made a sale: the one of its sale log, else the seller of its first line.
create or replace function fun_satis_user_select(_satis_fatura_id integer)
returns setof ralsarel_tbl_kullanicilar
language sql stable
as $$
    select k.* from ralsarel_tbl_kullanicilar k
    where k.id = coalesce((select g.user_id from ralsarel_tbl_user_log g where g.target_id = _satis_fatura_id and g.operation_type = 7
                           order by g.id limit 1),
                          (select b.kullanici_id from ralsarel_tbl_satis_kullanici_bilgi b where b.satis_fatura_id = _satis_fatura_id
                           order by b.id limit 1));
$$;

-- The user log of a sale: its saving (7), editing (8) and deleting (9).
create or replace function fun_satis_user_log_select(_satis_fatura_id integer)
returns table (id integer, user_id integer, log_date timestamp, operation_type integer, target_id integer, transaction_name text,
    aciklama text, kullanici_adi text, log_time timestamp, obj_name text, obj_price numeric, other text, pasif boolean,
    computer_name text)
language sql stable
as $$
    select g.id, coalesce(g.user_id, 0), g.log_date, coalesce(g.operation_type, 0), coalesce(g.target_id, 0), g.transaction_name::text,
           g.aciklama, k.kullanici_adi::text, g.log_time, g.obj_name, coalesce(g.obj_price, 0), g.other, g.pasif, null::text
    from ralsarel_tbl_user_log g left join ralsarel_tbl_kullanicilar k on k.id = g.user_id
    where g.target_id = _satis_fatura_id and g.operation_type in (7, 8, 9)
    order by g.log_date, g.id;
$$;

-- Sets the prescribed quantity of a sale line.
create or replace function fun_satis_fatura_kalem_yazilan_update(_satis_fatura_kalem_id integer, _yazilan_adet integer)
returns integer
language sql
as $$
    update ralsarel_tbl_satis_fatura_kalem set yazilan_adet = _yazilan_adet where id = _satis_fatura_kalem_id returning id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Sale lines, prescriptions and the sale's account movements
-- ---------------------------------------------------------------------------------------------

create or replace function fun_satis_fatura_kalem_get_by_fatura_id(_satis_fatura_id integer)
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = _satis_fatura_id order by id;
$$;

create or replace function fun_satis_fatura_kalem_selectby_fatura_id_list(_id_list integer[])
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = any(_id_list) order by satis_fatura_id, id;
$$;

-- The lines of the sale of a prescription's transaction number.
create or replace function fun_satis_fatura_kalem_get_by_recete_no(_islem_no text)
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
    select k.* from ralsarel_tbl_satis_fatura_kalem k
    where k.satis_fatura_id in (select r.fatura_id from ralsarel_tbl_satis_recete r where r.islem_no = _islem_no)
    order by k.id;
$$;

-- The lines of the sale of a prescription given by its e-prescription and prescription numbers.
create or replace function fun_satis_fatura_kalem_get_by_recete_no_info(_erecete_no text, _recete_no text)
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
    select k.* from ralsarel_tbl_satis_fatura_kalem k
    where k.satis_fatura_id in (select r.fatura_id from ralsarel_tbl_satis_recete r
                                where (coalesce(_erecete_no, '') <> '' and r.erecete_no = _erecete_no)
                                   or (coalesce(_recete_no, '') <> '' and r.islem_no = _recete_no))
    order by k.id;
$$;

-- The QR codes sold on a sale line.
create or replace function fun_satilan_qr_by_kalem_id(_satis_fatura_kalem_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where satis_fatura_kalem_id = _satis_fatura_kalem_id order by qr_code_id;
$$;

-- The QR codes sold on a sale.
create or replace function fun_satis_qr_select(_fatura_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id
    where k.satis_fatura_id = _fatura_id order by q.qr_code_id;
$$;

create or replace function fun_qr_code_select_by_satis_id_list(_fatura_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id
    where k.satis_fatura_id = any(_fatura_id_list) order by q.qr_code_id;
$$;

create or replace function fun_qr_code_select_by_satis_kalemid_list(_kalem_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where satis_fatura_kalem_id = any(_kalem_id_list) order by qr_code_id;
$$;

-- Takes QR codes off the sales they were sold on: back to stock, or back to the patient when they
-- were held in trust (that item opens again).
create or replace function fun_satilan_qr_code_delete(qr_kod_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language plpgsql
as $$
begin
    delete from ralsarel_tbl_emanet_satis s using ralsarel_tbl_emanet e
    where e.id = s.emanet_id and e.qr_code_id = any(qr_kod_id_list) and e.qr_code_id > 0;
    update ralsarel_tbl_emanet set kapandi = false where qr_code_id = any(qr_kod_id_list) and qr_code_id > 0;
    return query
    update ralsarel_tbl_qr_kod q set satis_fatura_kalem_id = 0,
           stokta_mi = not exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id),
           bulundugu_yer = case when exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id) then 3 else 1 end
    where q.qr_code_id = any(qr_kod_id_list)
    returning q.*;
end;
$$;

-- The prescription of a sale (fun_satis_recete_select and _by_fatura_id are the same lookup).
create or replace function fun_satis_recete_select(_fatura_id integer)
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where fatura_id = _fatura_id order by id limit 1;
$$;

create or replace function fun_satis_recete_select_by_fatura_id(_fatura_id integer)
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where fatura_id = _fatura_id order by id limit 1;
$$;

create or replace function fun_satis_recete_select_by_id(_recete_id integer)
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where id = _recete_id;
$$;

create or replace function fun_satis_recete_select_by_islem_no(_islem_no text)
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where islem_no = _islem_no order by id desc;
$$;

create or replace function fun_satis_recete_select_by_erecete_no(_erecete_no text)
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where erecete_no = _erecete_no order by id desc;
$$;

create or replace function fun_satis_recete_selectby_ereceteno_list(_erecete_no_list text[])
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where erecete_no = any(_erecete_no_list) order by id;
$$;

create or replace function fun_satis_recete_selectby_receteno_list(_recete_no_list text[])
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select * from ralsarel_tbl_satis_recete where islem_no = any(_recete_no_list) order by id;
$$;

-- Prescriptions dated in a period (dates inclusive, null bounds open).
create or replace function fun_satis_recete_selectbydate(_recete_baslangic timestamp, _recete_bitis timestamp)
returns setof ralsarel_view_satis_recete
language sql stable
as $$
    select * from ralsarel_view_satis_recete
    where (_recete_baslangic is null or recete_tarihi::date >= _recete_baslangic::date)
      and (_recete_bitis is null or recete_tarihi::date <= _recete_bitis::date)
    order by recete_tarihi, id;
$$;

-- The recorded prescription of a Medula transaction number (or e-prescription number), if its sale
-- still exists.
create or replace function fun_medula_fatura_check(_recete_no text, _e_recete_no text default null)
returns setof ralsarel_tbl_satis_recete
language sql stable
as $$
    select r.* from ralsarel_tbl_satis_recete r
    where exists (select 1 from ralsarel_tbl_satis_fatura s where s.id = r.fatura_id)
      and ((coalesce(_recete_no, '') <> '' and (r.islem_no = _recete_no or (_e_recete_no is null and r.erecete_no = _recete_no)))
           or (coalesce(_e_recete_no, '') <> '' and r.erecete_no = _e_recete_no))
    order by r.id desc;
$$;

-- Sets the transaction number of a sale's prescription.
create or replace function fun_satis_recete_islem_no_update(_satis_id integer, _islem_no text)
returns integer
language sql
as $$
    update ralsarel_tbl_satis_recete set islem_no = _islem_no where fatura_id = _satis_id returning id;
$$;

-- The institution and prescription of a sale.
create or replace function fun_satis_kurum_recete_bilgi_select(_fatura_id integer)
returns setof ralsarel_view_satis_kurum_recete_bilgi
language sql stable
as $$
    select * from ralsarel_view_satis_kurum_recete_bilgi where id = _fatura_id limit 1;
$$;

-- The account movements of a sale.
create or replace function fun_satis_cari_hareket_select(_satis_fatura_id integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
    select * from ralsarel_tbl_cari_hareket_v2 where islem_id = _satis_fatura_id and islem_tipi = 2 order by odeme_tipi, id;
$$;

create or replace function fun_satis_cari_hareket_selectbycariid(_satis_fatura_id integer, _cari_id integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
    select * from ralsarel_tbl_cari_hareket_v2 where islem_id = _satis_fatura_id and islem_tipi = 2 and cari_id = _cari_id
    order by odeme_tipi, id;
$$;

-- A sale's payments summed per payment type (one movement row each, tutar the total).
create or replace function fun_satis_cari_hareket_kumulatif_getir(_satis_fatura_id integer)
returns table (id integer, cari_id integer, islem_tipi integer, islem_id integer, odeme_tipi integer, tutar numeric, borc numeric,
    alacak numeric, tarih timestamp)
language sql stable
as $$
    select min(h.id), min(h.cari_id), 2, _satis_fatura_id, h.odeme_tipi, sum(h.tutar), sum(h.borc), sum(h.alacak), max(h.tarih)
    from ralsarel_tbl_cari_hareket_v2 h
    where h.islem_id = _satis_fatura_id and h.islem_tipi = 2 and h.odeme_tipi > 0
    group by h.odeme_tipi order by h.odeme_tipi;
$$;

-- ---------------------------------------------------------------------------------------------
-- Compounded preparations, couriers, issued invoices
-- ---------------------------------------------------------------------------------------------

create or replace function fun_majistral_bilgi_selectbykalemid(_satis_kalem_id integer)
returns setof ralsarel_tbl_majistral_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_majistral_bilgi where satis_kalem_id = _satis_kalem_id order by id limit 1;
$$;

create or replace function fun_majistral_hammadde_selectbykalemid(_satis_kalem_id integer)
returns setof ralsarel_tbl_majistral_hammadde
language sql stable
as $$
    select h.* from ralsarel_tbl_majistral_hammadde h join ralsarel_tbl_majistral_bilgi b on b.id = h.majistral_bilgi_id
    where b.satis_kalem_id = _satis_kalem_id order by h.id;
$$;

-- The medicines a compounded preparation (a sale line) is made of: the lines pointing at it.
create or replace function fun_majistral_ilac_selectbykalemid(_satis_kalem_id integer)
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura_kalem where majistral_kalem_id = _satis_kalem_id order by id;
$$;

create or replace function fun_satis_kurye_insert(_id integer, _satis_id integer, _baslik text, _icerik text)
returns setof ralsarel_tbl_satis_kurye
language sql
as $$
    insert into ralsarel_tbl_satis_kurye (satis_id, baslik, icerik) values (coalesce(_satis_id, 0), _baslik, _icerik) returning *;
$$;

create or replace function fun_satis_kurye_update(_id integer, _satis_id integer, _baslik text, _icerik text)
returns setof ralsarel_tbl_satis_kurye
language sql
as $$
    update ralsarel_tbl_satis_kurye set satis_id = coalesce(_satis_id, 0), baslik = _baslik, icerik = _icerik where id = _id returning *;
$$;

create or replace function fun_satis_kurye_delete(_id integer)
returns setof ralsarel_tbl_satis_kurye
language sql
as $$
    delete from ralsarel_tbl_satis_kurye where id = _id returning *;
$$;

create or replace function fun_satis_kurye_select(_satis_id integer)
returns setof ralsarel_tbl_satis_kurye
language sql stable
as $$
    select * from ralsarel_tbl_satis_kurye where satis_id = _satis_id order by id;
$$;

create or replace function fun_kesilen_fatura_select_by_islem_id(_islem_id integer, _islem_tipi integer)
returns setof ralsarel_tbl_kesilen_fatura
language sql stable
as $$
    select * from ralsarel_tbl_kesilen_fatura where islem_id = _islem_id and islem_tipi = _islem_tipi order by id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Institution invoices (kurum fatura) of prescription sales
-- ---------------------------------------------------------------------------------------------

-- Saves an institution invoice (a new one when _id is 0) with its issued-invoice record (islem_id is
-- the institution invoice) and links the prescriptions of the listed sales to it; returns its id.
create or replace function fun_kurum_fatura_insert_update(_id integer, _kurum_id integer, _fatura_turu text, _islem_tarihi timestamp,
    _toplam_brut_fiyat numeric, _fatura_no text, _dokum_no text, _fatura_tipi integer, _fatura_baslik text, _vergi_dairesi text,
    _vergi_no text, _toplam_kurum_tutari numeric, _satis_fatura_id_list integer[], _adres text, _islem_tipi integer,
    _hizmet_bedeli numeric, _net_odenecek_tutar numeric, _fatura_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _fatura_id integer := nullif(_id, 0);
begin
    if _fatura_id is not null and exists (select 1 from ralsarel_tbl_kurum_fatura where id = _fatura_id) then
        update ralsarel_tbl_kurum_fatura set kurum_id = coalesce(_kurum_id, 0), fatura_turu = _fatura_turu, islem_tarihi = _islem_tarihi,
               toplam_brut_fiyat = coalesce(_toplam_brut_fiyat, 0), fatura_no = _fatura_no, dokum_no = _dokum_no,
               fatura_tipi = coalesce(_fatura_tipi, 0), fatura_baslik = _fatura_baslik, vergi_dairesi = _vergi_dairesi, vergi_no = _vergi_no,
               toplam_kurum_tutari = coalesce(_toplam_kurum_tutari, 0), hizmet_bedeli = coalesce(_hizmet_bedeli, 0),
               net_odenecek_tutar = coalesce(_net_odenecek_tutar, 0), fatura_tarihi = _fatura_tarihi
        where id = _fatura_id;
    else
        insert into ralsarel_tbl_kurum_fatura (kurum_id, fatura_turu, islem_tarihi, toplam_brut_fiyat, fatura_no, dokum_no, fatura_tipi,
            fatura_baslik, vergi_dairesi, vergi_no, toplam_kurum_tutari, kapatildi_mi, hizmet_bedeli, net_odenecek_tutar, fatura_tarihi)
        values (coalesce(_kurum_id, 0), _fatura_turu, coalesce(_islem_tarihi, localtimestamp), coalesce(_toplam_brut_fiyat, 0), _fatura_no,
            _dokum_no, coalesce(_fatura_tipi, 0), _fatura_baslik, _vergi_dairesi, _vergi_no, coalesce(_toplam_kurum_tutari, 0), false,
            coalesce(_hizmet_bedeli, 0), coalesce(_net_odenecek_tutar, 0), _fatura_tarihi)
        returning id into _fatura_id;
    end if;
    perform fun_kesilen_fatura_insert_update(0, _fatura_no, _fatura_tarihi, coalesce(_islem_tipi, 0), _fatura_id, false, _fatura_baslik,
        _vergi_dairesi, _vergi_no, _adres, coalesce(_hizmet_bedeli, 0));
    update ralsarel_tbl_satis_recete set kurum_fatura_id = _fatura_id, kurum_fatura_no = _fatura_no, dokum_no = _dokum_no,
           faturalandirilmis = true, faturalandirilma_tarihi = coalesce(_fatura_tarihi, localtimestamp)
    where fatura_id = any(_satis_fatura_id_list);
    return _fatura_id;
end;
$$;

-- Retail sales billed together on one institution invoice.
create or replace function fun_satis_fatura_kurum_fatura_id_update(_fatura_id integer, _satis_fatura_id_list integer[])
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_satis_fatura s set kurum_fatura_id = _fatura_id where s.id = any(_satis_fatura_id_list) returning s.id;
$$;

-- Cancels an institution invoice: its sales and prescriptions are no longer billed, its issued-invoice
-- record is cancelled and the invoice goes. Returns its id (no row for an unknown invoice).
create or replace function fun_kurum_fatura_iptal(_kurum_fatura_id integer)
returns table (id integer)
language plpgsql
as $$
begin
    update ralsarel_tbl_satis_recete set kurum_fatura_id = 0, kurum_fatura_no = null, dokum_no = null, faturalandirilmis = false,
           faturalandirilma_tarihi = null
    where kurum_fatura_id = _kurum_fatura_id;
    update ralsarel_tbl_satis_fatura set kurum_fatura_id = 0 where kurum_fatura_id = _kurum_fatura_id;
    update ralsarel_tbl_kesilen_fatura set iptal_mi = true
    where islem_id = _kurum_fatura_id and exists (select 1 from ralsarel_tbl_kurum_fatura f where f.id = _kurum_fatura_id
                                                    and f.fatura_no is not distinct from ralsarel_tbl_kesilen_fatura.fatura_no);
    return query delete from ralsarel_tbl_kurum_fatura f where f.id = _kurum_fatura_id returning f.id;
end;
$$;

-- Takes the listed sales (ids as text) off their institution invoices; returns the prescriptions changed.
create or replace function fun_satis_fatura_recete_fatura_iptal(_fatura_id_list text[])
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_satis_fatura s set kurum_fatura_id = 0 where s.id::text = any(_fatura_id_list);
    update ralsarel_tbl_satis_recete r set kurum_fatura_id = 0, kurum_fatura_no = null, dokum_no = null, faturalandirilmis = false,
           faturalandirilma_tarihi = null
    where r.fatura_id::text = any(_fatura_id_list)
    returning r.id;
$$;

-- Marks the prescriptions of the listed sales (ids as text) as billed on an institution invoice.
create or replace function fun_satis_recete_faturali_update(_id_list text[], _dokum_no text, _kurum_fatura_no text,
    _faturalandirma_tarih timestamp, _kurum_fatura_id integer)
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_satis_recete r set dokum_no = _dokum_no, kurum_fatura_no = _kurum_fatura_no,
           faturalandirilma_tarihi = _faturalandirma_tarih, faturalandirilmis = true, kurum_fatura_id = coalesce(_kurum_fatura_id, 0)
    where r.fatura_id::text = any(_id_list)
    returning r.id;
$$;

create or replace function fun_kurum_fatura_kapatildi_update(_id integer, _kapatildi_mi boolean)
returns setof ralsarel_tbl_kurum_fatura
language sql
as $$
    update ralsarel_tbl_kurum_fatura set kapatildi_mi = coalesce(_kapatildi_mi, false) where id = _id returning *;
$$;

create or replace function fun_kurum_fatura_select_by_fatura_no(_fatura_no text)
returns setof ralsarel_tbl_kurum_fatura
language sql stable
as $$
    select * from ralsarel_tbl_kurum_fatura where fatura_no = _fatura_no order by id;
$$;

-- The institution invoices the listed sales are on (one row a sale, 0 when none).
create or replace function fun_satis_fatura_kurum_fatura_id_select(_id_list integer[])
returns table (kurum_fatura_id integer)
language sql stable
as $$
    select coalesce(nullif(s.kurum_fatura_id, 0), (select max(r.kurum_fatura_id) from ralsarel_tbl_satis_recete r where r.fatura_id = s.id), 0)
    from ralsarel_tbl_satis_fatura s where s.id = any(_id_list);
$$;

create or replace function fun_kurum_fatura_view_selectall()
returns setof ralsarel_view_kurum_fatura
language sql stable
as $$
    select * from ralsarel_view_kurum_fatura order by fatura_tarihi desc nulls last, id desc;
$$;

-- The institution invoice a prescription (by transaction number) is billed on.
create or replace function fun_kurum_fatura_view_select_by_islem_no(_islem_no text)
returns setof ralsarel_view_kurum_fatura
language sql stable
as $$
    select v.* from ralsarel_view_kurum_fatura v
    where v.id in (select r.kurum_fatura_id from ralsarel_tbl_satis_recete r where r.islem_no = _islem_no)
    order by v.id desc;
$$;

-- The prescriptions billed on an institution invoice, as the prescription report shows them.
create or replace function fun_kurum_fatura_select_recete_list(_kurum_fatura_id integer)
returns table (kayit_tarihi timestamp, recete_tarihi timestamp, islem_no text, hasta_id integer, hasta_adi text, doktor_id integer,
    doktor_adi text, kurum_id integer, kurum_adi text, kurum_turu integer, tckn text, protokol_no text, dogum_tarihi timestamp,
    gsm1 text, tel1 text, teslim_alan_adi text, teslim_alan_tckn text, erecete_no text, sicil_no text, fatura_no text,
    fatura_tarihi timestamp, recete_grup text, hasta_turu integer, is_faturali boolean, recete_alt_turu integer,
    medula_recete_turu text, hasta_cari_grup_id integer, hastane_id integer, psf_toplam numeric, kamu_indirimi numeric,
    kamu_toplam numeric, ecz_isk numeric, ilac_tutar numeric, hkp numeric, kkp numeric, ilac_farki numeric, ilac_katki_payi numeric,
    muayene_kat_pay_elden numeric, recete_kat_pay_elden numeric, muayene_kat_pay numeric, recete_kat_pay numeric, hasta_borc numeric,
    kurum_borc numeric, adet integer, hasta_turu_adi text, hastane_adi text, satis_no integer, raporlu boolean, seri_no text,
    medula_fatura_tipi text, faturalandirilmis boolean, faturalandirilma_tarihi timestamp, kdv8 numeric, kdv18 numeric,
    eczanebedeliuygula boolean, ilac_katilim_payi_elden boolean, sira_no text, odenecek_tutar numeric, satis_tarih timestamp,
    kurum_fatura_id integer, eczane_farki numeric, toplam_fiyat_farki numeric)
language sql stable
as $$
    select r.islem_tarihi, r.recete_tarihi, r.islem_no::text, r.hasta_id,
           coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text,
           r.doktor_id, nullif(trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')), ''), coalesce(r.kurum_id, 0),
           k.kurumadi::text, coalesce(k.kurum_turu, 0), h.tckn::text, r.protokol_no, h.dogum_tarihi, h.gsm1, h.tel1, null::text, null::text,
           r.erecete_no::text, h.kurum_1_sicil_no, r.kurum_fatura_no, f.fatura_tarihi, r.recete_turu, r.hasta_turu, r.faturalandirilmis,
           r.recete_alt_turu, s.medula_recete_turu, coalesce(h.hasta_cari_grup_id, 0), r.hastane_id,
           l.psf, l.psf - l.kamu, l.kamu, r.ecz_indirim_tutari, s.toplam_brut_fiyat, r.hasta_katilim_payi, s.kurum_payi, r.fiyat_farki,
           r.il_katki_payi, r.mua_kat_payi_elden, r.rec_kat_payi_elden, r.mua_kat_payi_elden + r.mua_kat_payi_maastan,
           r.rec_kat_payi_elden + r.rec_kat_payi_maastan, s.hasta_payi, s.kurum_payi, l.adet, null::text, hs.hastaneadi, s.id, r.raporlu,
           r.renkli_recete_seri_no, r.medula_fatura_tipi, r.faturalandirilmis, r.faturalandirilma_tarihi, r.kdv8, r.kdv18,
           coalesce(k.eczanebedeliuygula, false), r.ilac_katilim_payi_elden, nullif(r.recete_defter_numarasi, 0)::text, r.odenecek_tutar,
           s.satis_tarih, r.kurum_fatura_id, l.eczane_farki, r.fiyat_farki
    from ralsarel_tbl_satis_recete r
    join ralsarel_tbl_satis_fatura s on s.id = r.fatura_id
    left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
    left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
    left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
    left join ralsarel_tbl_cari_hastane hs on hs.id = r.hastane_id
    left join ralsarel_tbl_kurum_fatura f on f.id = r.kurum_fatura_id
    left join lateral (select coalesce(sum(x.urun_gecerli_psf_fiyat * x.verilen_adet), 0) as psf,
                              coalesce(sum(x.urun_gecerli_kamu_fiyat * x.verilen_adet), 0) as kamu,
                              coalesce(sum(x.verilen_adet), 0)::integer as adet, coalesce(sum(x.eczane_farki), 0) as eczane_farki
                       from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = s.id) l on true
    where r.kurum_fatura_id = _kurum_fatura_id
    order by r.islem_tarihi, r.id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Bulk transfer of prescriptions (toplu aktarım): patient debts and payments
-- ---------------------------------------------------------------------------------------------

-- The patient's debt on each listed prescription (by transaction number) becomes the amount at the
-- same position of _borc_tutar: the sale's total movement (odeme_tipi 0) is set, or added.
create or replace function fun_cari_hasta_toplu_aktarim_borc_ayarla(_recete_no_list text[], _borc_tutar numeric[], _user_id integer)
returns table (satis_fatura_id integer)
language plpgsql
as $$
declare
    _i integer;
    _satis ralsarel_tbl_satis_fatura;
begin
    for _i in 1 .. coalesce(array_length(_recete_no_list, 1), 0) loop
        select s.* into _satis from ralsarel_tbl_satis_fatura s join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
        where r.islem_no = _recete_no_list[_i] order by s.id desc limit 1;
        continue when not found;
        update ralsarel_tbl_cari_hareket_v2 set borc = coalesce(_borc_tutar[_i], 0), user_id = coalesce(_user_id, user_id)
        where id = (select h.id from ralsarel_tbl_cari_hareket_v2 h where h.islem_id = _satis.id and h.islem_tipi = 2
                    and h.odeme_tipi = 0 and h.cari_id = coalesce(_satis.cari_id, 0) order by h.id limit 1);
        if not found then
            insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, islem_id, borc, aciklama, odeme_tipi, user_id)
            values (coalesce(_satis.cari_id, 0), localtimestamp, localtimestamp, 2, _satis.id, coalesce(_borc_tutar[_i], 0),
                    'SATIŞ > Toplu Aktarım', 0, coalesce(_user_id, 0));
        end if;
        satis_fatura_id := _satis.id;
        return next;
    end loop;
end;
$$;

-- Pays the patient's open debt on each listed prescription: _odeme_tipi 1 by card, 0 in cash (the
-- movement's odeme_tipi 2 or 1). With _onceki_odemeleri_sifirla the earlier payments on the sale go
-- first (kept in ralsarel_tbl_cari_hareket_deleted_v2).
create or replace function fun_cari_hasta_toplu_aktarim_odeme_ayarla(_recete_no_list text[], _odeme_tipi integer, _user_id integer,
    _onceki_odemeleri_sifirla boolean)
returns table (satis_fatura_id integer)
language plpgsql
as $$
declare
    _satis ralsarel_tbl_satis_fatura;
    _borc numeric;
    _odenen numeric;
begin
    for _satis in select s.* from ralsarel_tbl_satis_fatura s
                  where s.id in (select r.fatura_id from ralsarel_tbl_satis_recete r where r.islem_no = any(_recete_no_list)) loop
        if coalesce(_onceki_odemeleri_sifirla, false) then
            perform fun_cari_hasta_hareket_harici_hareketleri_sifirla(
                array(select h.id from ralsarel_tbl_cari_hareket_v2 h where h.islem_id = _satis.id and h.islem_tipi = 2
                      and h.odeme_tipi between 1 and 4 and h.borc = 0 and h.alacak = 0), _user_id);
        end if;
        select coalesce(sum(h.borc), 0),
               coalesce(sum(case when h.odeme_tipi between 1 and 4 and h.borc = 0 and h.alacak = 0 then h.tutar else 0 end), 0)
        into _borc, _odenen
        from ralsarel_tbl_cari_hareket_v2 h where h.islem_id = _satis.id and h.islem_tipi = 2 and h.cari_id = coalesce(_satis.cari_id, 0);
        if _borc - _odenen > 0 then
            insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, islem_id, aciklama, odeme_tipi, tutar, user_id)
            values (coalesce(_satis.cari_id, 0), localtimestamp, localtimestamp, 2, _satis.id, 'Toplu Aktarım Tahsilat',
                    case when _odeme_tipi = 1 then 2 else 1 end, _borc - _odenen, coalesce(_user_id, 0));
        end if;
        satis_fatura_id := _satis.id;
        return next;
    end loop;
end;
$$;

-- ---------------------------------------------------------------------------------------------
-- Account balances (ralsarel_view_borc_alacak)
-- ---------------------------------------------------------------------------------------------

create or replace function fun_cari_bakiye_select_by_cari_id(_cari_id integer)
returns setof ralsarel_view_borc_alacak
language sql stable
as $$
    select * from ralsarel_view_borc_alacak where cari_id = _cari_id;
$$;

-- Balances by account (null any), account type (null any), side (_alacak_borc_tumu: 1 the accounts
-- owed money, 2 the accounts that owe, else all), no movement since _hareketsiz_tarih, and the
-- balance's size between _min_tutar and _max_tutar (null bounds open).
create or replace function fun_cari_bakiyeler_select_filtered(_cari_id integer, _cari_tip integer, _alacak_borc_tumu integer,
    _hareketsiz_tarih timestamp, _min_tutar numeric, _max_tutar numeric)
returns setof ralsarel_view_borc_alacak
language sql stable
as $$
    select * from ralsarel_view_borc_alacak
    where (_cari_id is null or _cari_id = 0 or cari_id = _cari_id)
      and (_cari_tip is null or _cari_tip = 0 or cari_tipi = _cari_tip)
      and (coalesce(_alacak_borc_tumu, 0) not in (1, 2) or (_alacak_borc_tumu = 1 and bakiye < 0) or (_alacak_borc_tumu = 2 and bakiye > 0))
      and (_hareketsiz_tarih is null or son_islem_tarihi < _hareketsiz_tarih)
      and (_min_tutar is null or abs(bakiye) >= _min_tutar)
      and (_max_tutar is null or abs(bakiye) <= _max_tutar)
    order by cari_adi, cari_id;
$$;

-- ---------------------------------------------------------------------------------------------
-- Items held in trust for patients (emanet)
-- ---------------------------------------------------------------------------------------------

-- Gives an item in trust to a patient; returns its id. The item leaves the stock; its QR code (when
-- it has one) goes to the patient (bulundugu_yer 3). A QR code already held in trust raises an error.
create or replace function fun_emanet_insert(_id integer, _hasta_id integer, _urun_id integer, _emanet_tarihi timestamp,
    _vade_tarihi timestamp, _gecerli_psf_tutar numeric, _emanet_notu text, _kapandi boolean, _qr_code_id integer,
    _toplu_aktarim boolean, _emanet_fiyat_notu text)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
    _tarih timestamp;
begin
    if coalesce(_qr_code_id, 0) > 0 and exists (select 1 from ralsarel_tbl_emanet where qr_code_id = _qr_code_id and not kapandi) then
        raise exception 'Bu karekod zaten emanette (%).', _qr_code_id;
    end if;
    insert into ralsarel_tbl_emanet (hasta_id, urun_id, emanet_tarihi, vade_tarihi, gecerli_psf_tutar, emanet_notu, kapandi, qr_code_id,
        emanet_fiyat_notu, toplu_aktarim)
    values (_hasta_id, _urun_id, case when _emanet_tarihi is null or _emanet_tarihi < '1900-01-01' then localtimestamp else _emanet_tarihi end,
        _vade_tarihi, coalesce(_gecerli_psf_tutar, 0), _emanet_notu, coalesce(_kapandi, false), coalesce(_qr_code_id, 0),
        _emanet_fiyat_notu, coalesce(_toplu_aktarim, false))
    returning id, emanet_tarihi into _yeni_id, _tarih;
    if coalesce(_qr_code_id, 0) > 0 then
        update ralsarel_tbl_qr_kod set emanet_id = _yeni_id, bulundugu_yer = 3, stokta_mi = false where qr_code_id = _qr_code_id;
    end if;
    perform fun_envanter_hareket_yaz(_urun_id, -2, null, _yeni_id, 1, null, _tarih, 0, 0);
    return _yeni_id;
end;
$$;

-- The editable fields of an item held in trust.
create or replace function fun_emanet_update(_id integer, _vade_tarihi timestamp, _emanet_notu text, _emanet_fiyat_notu text)
returns setof ralsarel_tbl_emanet
language sql
as $$
    update ralsarel_tbl_emanet set vade_tarihi = _vade_tarihi, emanet_notu = _emanet_notu, emanet_fiyat_notu = _emanet_fiyat_notu
    where id = _id returning *;
$$;

-- The price note of all the open items a patient holds.
create or replace function fun_emanet_fiyat_notu_update_by_hasta(_hasta_id integer, _emanet_fiyat_notu text)
returns setof ralsarel_tbl_emanet
language sql
as $$
    update ralsarel_tbl_emanet set emanet_fiyat_notu = _emanet_fiyat_notu where hasta_id = _hasta_id and not kapandi returning *;
$$;

-- Deletes items held in trust. A closed item (its sale made) cannot be deleted: the error's message
-- is KAPALIEMANET. The items go back to stock with their QR codes (their trust movements go), or with
-- _sistemden_cikarma leave the system (QR code bulundugu_yer 107; SilinenEmanetInsertTransaction then
-- writes each one's exit in place of its trust movement). Returns the deleted ids.
create or replace function fun_emanet_delete(_id_list integer[], _sistemden_cikarma boolean)
returns table (id integer)
language plpgsql
as $$
begin
    if exists (select 1 from ralsarel_tbl_emanet e where e.id = any(_id_list) and e.kapandi) then
        raise exception 'KAPALIEMANET';
    end if;
    if coalesce(_sistemden_cikarma, false) then
        update ralsarel_tbl_qr_kod q set emanet_id = 0, bulundugu_yer = 107, stokta_mi = false
        where q.qr_code_id in (select e.qr_code_id from ralsarel_tbl_emanet e where e.id = any(_id_list) and e.qr_code_id > 0);
        delete from ralsarel_rpt_envanter_takip where islem_tipi = -2 and satis_kalem_id = any(_id_list);
    else
        update ralsarel_tbl_qr_kod q set emanet_id = 0, bulundugu_yer = 1, stokta_mi = true
        where q.qr_code_id in (select e.qr_code_id from ralsarel_tbl_emanet e where e.id = any(_id_list) and e.qr_code_id > 0);
        perform fun_envanter_hareket_sil(array[-2], null, _id_list);
    end if;
    delete from ralsarel_tbl_emanet_satis s where s.emanet_id = any(_id_list);
    return query delete from ralsarel_tbl_emanet e where e.id = any(_id_list) returning e.id;
end;
$$;

-- The QR codes of items held in trust, each carrying its item's id.
create or replace function fun_emanet_karekod_getir(_emanet_id_list integer[])
returns table (qr_code_id integer, global_ticaret_numarasi text, miad timestamp, parti_numarasi text, seri_numarasi text,
    karekod_durum integer, alis_fatura_kalem_id integer, urun_id integer, alis_bildirimi boolean, satis_fatura_kalem_id integer,
    satis_bildirimi boolean, takas_id integer, takas_tipi integer, takas_bildirimi boolean, emanet_id integer, stokta_mi boolean,
    bulundugu_yer integer, son_islem_its_kod integer, aktif boolean, alim_iade_kalem_id integer, alim_iade_bildirimi boolean,
    its_sonuc text, manuel_karekod boolean)
language sql stable
as $$
    select q.qr_code_id, q.global_ticaret_numarasi, q.miad, q.parti_numarasi, q.seri_numarasi, q.karekod_durum, q.alis_fatura_kalem_id,
           q.urun_id, q.alis_bildirimi, q.satis_fatura_kalem_id, q.satis_bildirimi, q.takas_id, q.takas_tipi, q.takas_bildirimi, e.id,
           q.stokta_mi, q.bulundugu_yer, q.son_islem_its_kod, q.aktif, q.alim_iade_kalem_id, q.alim_iade_bildirimi, q.its_sonuc,
           q.manuel_karekod
    from ralsarel_tbl_emanet e join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id
    where e.id = any(_emanet_id_list) and e.qr_code_id > 0;
$$;

-- A patient's open items held in trust.
create or replace function fun_emanet_select(_hasta_id integer)
returns setof ralsarel_tbl_emanet
language sql stable
as $$
    select * from ralsarel_tbl_emanet where hasta_id = _hasta_id and not kapandi order by emanet_tarihi, id;
$$;

create or replace function fun_emanet_select_by_id(_id integer)
returns setof ralsarel_tbl_emanet
language sql stable
as $$
    select * from ralsarel_tbl_emanet where id = _id;
$$;

-- The item held in trust with a QR code (the open one first).
create or replace function fun_emanet_select_by_qr_id(_qr_id integer)
returns setof ralsarel_tbl_emanet
language sql stable
as $$
    select * from ralsarel_tbl_emanet where qr_code_id = _qr_id and _qr_id > 0 order by kapandi, id desc;
$$;

-- The open items held in trust with the listed QR codes (by id).
create or replace function fun_emanet_qr_select_list(_id_list integer[])
returns setof ralsarel_tbl_emanet
language sql stable
as $$
    select * from ralsarel_tbl_emanet where qr_code_id = any(_id_list) and qr_code_id > 0 and not kapandi order by id;
$$;

-- The open items held in trust with the listed QR codes (trade number and serial at the same position).
create or replace function fun_emanet_select_by_qr_code_list(_barkod_list text[], _seri_no_list text[])
returns setof ralsarel_tbl_emanet
language sql stable
as $$
    select e.* from ralsarel_tbl_emanet e join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id
    join unnest(_barkod_list, _seri_no_list) as x(barkod, seri_no) on x.barkod = q.global_ticaret_numarasi and upper(x.seri_no) = upper(q.seri_numarasi)
    where not e.kapandi order by e.id;
$$;

-- QR codes by id (those of items held in trust).
create or replace function fun_emanet_qr_select(_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where qr_code_id = any(_id_list) order by qr_code_id;
$$;

create or replace function fun_emanet_qr_kod_select(_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where qr_code_id = _id;
$$;

-- The QR codes of all open items held in trust.
create or replace function fun_emanet_acik_qr_kod_selectall()
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q where q.qr_code_id in (select e.qr_code_id from ralsarel_tbl_emanet e where not e.kapandi)
    order by q.qr_code_id;
$$;

-- The patients holding open items in trust.
create or replace function fun_emanet_hasta_select()
returns setof ralsarel_view_cari_hasta
language sql stable
as $$
    select * from ralsarel_view_cari_hasta v where exists (select 1 from ralsarel_tbl_emanet e where e.hasta_id = v.cari_id and not e.kapandi)
    order by v.adi, v.soyadi, v.cari_id;
$$;

create or replace function fun_emanet_detayli_dokum()
returns setof ralsarel_view_emanet_detayli_dokum
language sql stable
as $$
    select * from ralsarel_view_emanet_detayli_dokum order by hasta_adi, emanet_tarihi, id;
$$;

-- Open items held in trust by patient, product, date and due date ranges (null any), QR code
-- (empty texts and a null expiry any), patient group (null or 0 any) and user (0 any).
create or replace function fun_emanet_filter_select(_hasta_id integer, _urun_id integer, _start_date timestamp, _end_date timestamp,
    _vade_start_date timestamp, _vade_end_date timestamp, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text,
    _seri_numarasi text, _cari_grup_id integer, _islem_yapan_id integer)
returns setof ralsarel_view_emanet_user
language sql stable
as $$
    select v.* from ralsarel_view_emanet_user v
    left join ralsarel_tbl_qr_kod q on q.qr_code_id = v.qr_code_id and v.qr_code_id > 0
    where not v.kapandi
      and (coalesce(_hasta_id, 0) = 0 or v.hasta_id = _hasta_id)
      and (coalesce(_urun_id, 0) = 0 or v.urun_id = _urun_id)
      and (_start_date is null or v.emanet_tarihi::date >= _start_date::date)
      and (_end_date is null or v.emanet_tarihi::date <= _end_date::date)
      and (_vade_start_date is null or v.vade_tarihi::date >= _vade_start_date::date)
      and (_vade_end_date is null or v.vade_tarihi::date <= _vade_end_date::date)
      and (coalesce(_global_ticaret_numarasi, '') = '' or q.global_ticaret_numarasi = _global_ticaret_numarasi)
      and (_miad is null or _miad < '1900-01-01' or q.miad::date = _miad::date)
      and (coalesce(_parti_numarasi, '') = '' or q.parti_numarasi = _parti_numarasi)
      and (coalesce(_seri_numarasi, '') = '' or upper(q.seri_numarasi) = upper(_seri_numarasi))
      and (coalesce(_cari_grup_id, 0) = 0 or v.hasta_cari_grup_id = _cari_grup_id)
      and (coalesce(_islem_yapan_id, 0) = 0 or v.user_id = _islem_yapan_id)
    order by v.emanet_tarihi, v.id;
$$;

-- The open items held in trust by the other patients of a patient's group.
create or replace function fun_emanet_grup_selectbyid(_hasta_id integer)
returns setof ralsarel_view_emanet_hasta_qr
language sql stable
as $$
    select v.* from ralsarel_view_emanet_hasta_qr v join ralsarel_tbl_cari_hasta h on h.id = v.hasta_id
    where not v.kapandi and v.hasta_id <> _hasta_id and h.hasta_cari_grup_id > 0
      and h.hasta_cari_grup_id = (select g.hasta_cari_grup_id from ralsarel_tbl_cari_hasta g where g.id = _hasta_id)
    order by v.emanet_tarihi, v.id;
$$;

-- The open items held in trust by the patients of a group.
create or replace function fun_emanet_grup_selectbygrupid(_grup_id integer)
returns setof ralsarel_view_emanet
language sql stable
as $$
    select * from ralsarel_view_emanet where not kapandi and hasta_cari_grup_id = _grup_id order by emanet_tarihi, id;
$$;

-- The patients of a group that owe the pharmacy.
create or replace function fun_veresiye_grup_selectbygrupid(_grup_id integer)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
    select h.* from ralsarel_tbl_cari_hasta h
    where h.hasta_cari_grup_id = _grup_id
      and exists (select 1 from ralsarel_view_borc_alacak b where b.cari_id = h.id and b.bakiye > 0)
    order by h.adi, h.soyadi, h.id;
$$;

-- Items held in trust with the sale that closed them: patient and product (0 any), the date ranges
-- of giving and closing (the closing range applies to closed items), and _kapalilari_gosterme to
-- leave closed items out.
create or replace function fun_emanet_hasta_dokum_select_filtered(_hasta_id integer, _urun_id integer, _emanet_tarih_baslangic timestamp,
    _emanet_tarih_bitis timestamp, _kapanma_tarih_baslangic timestamp, _kapanma_tarih_bitis timestamp, _kapalilari_gosterme boolean)
returns setof ralsarel_view_rpt_emanet_hasta_dokum
language sql stable
as $$
    select * from ralsarel_view_rpt_emanet_hasta_dokum
    where (coalesce(_hasta_id, 0) = 0 or hasta_id = _hasta_id)
      and (coalesce(_urun_id, 0) = 0 or urun_id = _urun_id)
      and (_emanet_tarih_baslangic is null or emanet_tarihi >= _emanet_tarih_baslangic)
      and (_emanet_tarih_bitis is null or emanet_tarihi < _emanet_tarih_bitis::date + 1)
      and (not kapandi or kapanma_tarih is null
           or ((_kapanma_tarih_baslangic is null or kapanma_tarih >= _kapanma_tarih_baslangic)
               and (_kapanma_tarih_bitis is null or kapanma_tarih < _kapanma_tarih_bitis::date + 1)))
      and (not coalesce(_kapalilari_gosterme, false) or not kapandi)
    order by hasta_adi_soyadi, emanet_tarihi, id;
$$;

-- Open items held in trust whose QR code expires by _miad (today when null), of a patient (0 any).
create or replace function fun_miadi_dolan_emanet_selectall(_miad timestamp, _hasta_id integer)
returns setof ralsarel_view_emanet_qr
language sql stable
as $$
    select * from ralsarel_view_emanet_qr
    where not kapandi and miad is not null and miad::date <= coalesce(_miad, localtimestamp)::date
      and (coalesce(_hasta_id, 0) = 0 or hasta_id = _hasta_id)
    order by miad, emanet_id;
$$;

-- The QR codes (by id) that cannot be given in trust: not in stock or already held by a patient.
-- _cari_id is the patient they would go to.
create or replace function fun_emanet_qr_kod_uygunluk_kontrol(_qr_id_list integer[], _cari_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where q.qr_code_id = any(_qr_id_list)
      and (not q.stokta_mi or exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id and not e.kapandi))
    order by q.qr_code_id;
$$;

-- The items held in trust with the listed QR codes (by id), closed or open as _kapandi says.
create or replace function fun_qr_list_emanet_kontrol(_id_list integer[], _kapandi boolean)
returns setof ralsarel_view_emanet
language sql stable
as $$
    select * from ralsarel_view_emanet where qr_code_id = any(_id_list) and qr_code_id > 0 and kapandi = coalesce(_kapandi, false)
    order by id;
$$;

-- A deleted (or removed from the system) item held in trust; returns the row.
create or replace function fun_silinen_emanetler_insert(_id integer, _hasta_id integer, _urun_id integer, _emanet_tarihi timestamp,
    _islem_tarihi timestamp, _qr_code_id integer, _gecerli_satis_fiyati numeric, _islem_tipi integer, _emanet_id integer)
returns setof ralsarel_tbl_silinen_emanetler
language sql
as $$
    insert into ralsarel_tbl_silinen_emanetler (id, hasta_id, urun_id, emanet_tarihi, islem_tarihi, qr_code_id, gecerli_satis_fiyati,
        islem_tipi, emanet_id)
    values (coalesce(nullif(_id, 0), coalesce(_emanet_id, 0)), coalesce(_hasta_id, 0), coalesce(_urun_id, 0), _emanet_tarihi,
        coalesce(_islem_tarihi, localtimestamp), coalesce(_qr_code_id, 0), coalesce(_gecerli_satis_fiyati, 0), coalesce(_islem_tipi, 0),
        coalesce(_emanet_id, 0))
    returning *;
$$;

-- Deleted items held in trust by the date ranges of giving and deleting (bounds before 1900 are
-- open), product and patient (0 any).
create or replace function fun_silinen_emanetler_selectfiltered(_emanet_start_date timestamp, _emanet_end_date timestamp,
    _islem_start_date timestamp, _islem_end_date timestamp, _urun_id integer, _hasta_id integer)
returns setof ralsarel_view_silinen_emanetler
language sql stable
as $$
    select * from ralsarel_view_silinen_emanetler
    where (_emanet_start_date is null or _emanet_start_date < '1900-01-01' or emanet_tarihi::date >= _emanet_start_date::date)
      and (_emanet_end_date is null or _emanet_end_date < '1900-01-01' or emanet_tarihi::date <= _emanet_end_date::date)
      and (_islem_start_date is null or _islem_start_date < '1900-01-01' or islem_tarihi::date >= _islem_start_date::date)
      and (_islem_end_date is null or _islem_end_date < '1900-01-01' or islem_tarihi::date <= _islem_end_date::date)
      and (coalesce(_urun_id, 0) = 0 or urun_id = _urun_id)
      and (coalesce(_hasta_id, 0) = 0 or hasta_id = _hasta_id)
    order by islem_tarihi desc;
$$;

-- ---------------------------------------------------------------------------------------------
-- Product sets (kofre)
-- ---------------------------------------------------------------------------------------------

-- A product set; returns its id (its products follow through fun_kofre_urun_insert).
create or replace function fun_kofre_bilgi_insert(_id integer, _kofre_adi text, _toplam_adet integer, _satilan_adet integer,
    _tutar numeric, _barkod text, _kofre_not text, _kofre_tarih timestamp)
returns integer
language sql
as $$
    insert into ralsarel_tbl_kofre_bilgi (kofre_adi, toplam_adet, satilan_adet, tutar, barkod, kofre_not, kofre_tarih)
    values (_kofre_adi, coalesce(_toplam_adet, 0), coalesce(_satilan_adet, 0), coalesce(_tutar, 0), _barkod, _kofre_not,
            case when _kofre_tarih is null or _kofre_tarih < '1900-01-01' then localtimestamp else _kofre_tarih end)
    returning id;
$$;

create or replace function fun_kofre_bilgi_update(_id integer, _kofre_adi text, _toplam_adet integer, _satilan_adet integer,
    _tutar numeric, _barkod text, _kofre_not text, _kofre_tarih timestamp)
returns setof ralsarel_tbl_kofre_bilgi
language sql
as $$
    update ralsarel_tbl_kofre_bilgi set kofre_adi = _kofre_adi, toplam_adet = coalesce(_toplam_adet, 0),
           satilan_adet = coalesce(_satilan_adet, 0), tutar = coalesce(_tutar, 0), barkod = _barkod, kofre_not = _kofre_not,
           kofre_tarih = coalesce(_kofre_tarih, kofre_tarih)
    where id = _id returning *;
$$;

-- The products of a set: the product and its quantity at the same position of the two lists.
create or replace function fun_kofre_urun_insert(_urun_id_list integer[], _adet_list integer[], _kofre_id integer)
returns setof ralsarel_tbl_kofre_urun
language sql
as $$
    insert into ralsarel_tbl_kofre_urun (kofre_id, urun_id, urun_adet)
    select _kofre_id, x.urun_id, coalesce(x.adet, 0) from unnest(_urun_id_list, _adet_list) as x(urun_id, adet) where x.urun_id is not null
    returning *;
$$;

-- The products of a set are replaced by the lists'.
create or replace function fun_kofre_urun_update(_urun_id_list integer[], _adet_list integer[], _kofre_id integer)
returns setof ralsarel_tbl_kofre_urun
language sql
as $$
    delete from ralsarel_tbl_kofre_urun where kofre_id = _kofre_id;
    insert into ralsarel_tbl_kofre_urun (kofre_id, urun_id, urun_adet)
    select _kofre_id, x.urun_id, coalesce(x.adet, 0) from unnest(_urun_id_list, _adet_list) as x(urun_id, adet) where x.urun_id is not null
    returning *;
$$;

create or replace function fun_kofre_bilgi_select(_id integer)
returns setof ralsarel_tbl_kofre_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_kofre_bilgi where id = _id;
$$;

-- Sets created in a period (null bounds open), newest first.
create or replace function fun_kofre_bilgi_select_filtered(_baslangic_tarihi timestamp, _bitis_tarihi timestamp)
returns setof ralsarel_tbl_kofre_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_kofre_bilgi
    where (_baslangic_tarihi is null or kofre_tarih::date >= _baslangic_tarihi::date)
      and (_bitis_tarihi is null or kofre_tarih::date <= _bitis_tarihi::date)
    order by kofre_tarih desc, id desc;
$$;

-- The sets with a product that still have sets to sell (newest first).
create or replace function fun_kofre_bilgi_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_kofre_bilgi
language sql stable
as $$
    select b.* from ralsarel_tbl_kofre_bilgi b
    where b.satilan_adet < b.toplam_adet and exists (select 1 from ralsarel_tbl_kofre_urun u where u.kofre_id = b.id and u.urun_id = _urun_id)
    order by b.kofre_tarih desc, b.id desc;
$$;

-- All the sets with a product.
create or replace function fun_kofre_list_bilgi_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_kofre_bilgi
language sql stable
as $$
    select b.* from ralsarel_tbl_kofre_bilgi b
    where exists (select 1 from ralsarel_tbl_kofre_urun u where u.kofre_id = b.id and u.urun_id = _urun_id)
    order by b.kofre_tarih desc, b.id desc;
$$;

create or replace function fun_kofre_selectbybarkod(_barkod text)
returns setof ralsarel_tbl_kofre_bilgi
language sql stable
as $$
    select * from ralsarel_tbl_kofre_bilgi where barkod = _barkod order by id desc;
$$;

create or replace function fun_kofre_urun_selectbykofreid(_kofre_id integer)
returns setof ralsarel_view_kofre_urun
language sql stable
as $$
    select * from ralsarel_view_kofre_urun where kofre_id = _kofre_id order by urun_id;
$$;

-- A set's products with their price and quantity.
create or replace function fun_kofre_urun_bilgi_getir(_kofre_id integer)
returns table (urun_adi text, eczane_fiyat numeric, urun_adet integer)
language sql stable
as $$
    select v.urun_adi, v.psf_fiyat, v.urun_adet from ralsarel_view_kofre_urun v where v.kofre_id = _kofre_id order by v.urun_id;
$$;

-- Sets sold (positive) or taken back (negative) from a set's stock.
create or replace function fun_kofre_stok_update(_id integer, _miktar integer)
returns setof ralsarel_tbl_kofre_bilgi
language sql
as $$
    update ralsarel_tbl_kofre_bilgi set satilan_adet = satilan_adet + coalesce(_miktar, 0) where id = _id returning *;
$$;

-- Sets sold per sale: the smallest number of full sets that the sale's lines of the set make.
-- fun_kofre_satis_bilgi and fun_kofre_donemlik_satis_bilgi count them per period.
create or replace function fun_kofre_donemlik_satis_bilgi(_kofre_id integer)
returns table (son_hafta_satislar integer, son_iki_hafta_satislar integer, son_ay_satislar integer, son_alti_ay_satislar integer)
language sql stable
as $$
    with satis as (
        select s.satis_tarih, min(k.adet / nullif(u.urun_adet, 0)) as set_adet
        from (select satis_fatura_id, urun_id, sum(verilen_adet) as adet from ralsarel_tbl_satis_fatura_kalem
              where kofre and kofre_id = _kofre_id group by satis_fatura_id, urun_id) k
        join ralsarel_tbl_kofre_urun u on u.kofre_id = _kofre_id and u.urun_id = k.urun_id
        join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
        group by s.id, s.satis_tarih)
    select coalesce(sum(set_adet) filter (where satis_tarih >= localtimestamp - interval '7 days'), 0)::integer,
           coalesce(sum(set_adet) filter (where satis_tarih >= localtimestamp - interval '14 days'), 0)::integer,
           coalesce(sum(set_adet) filter (where satis_tarih >= localtimestamp - interval '1 month'), 0)::integer,
           coalesce(sum(set_adet) filter (where satis_tarih >= localtimestamp - interval '6 months'), 0)::integer
    from satis;
$$;

-- Sets sold in a period, per day (_ozet_tipi 0), week (1), month (2) or year (other); a null set any.
create or replace function fun_kofre_satis_bilgi(_baslangic_tarihi timestamp, _bitis_tarihi timestamp, _kofre_id integer, _ozet_tipi integer)
returns table (tarih timestamp, satis_miktar integer)
language sql stable
as $$
    with satis as (
        select s.satis_tarih, min(k.adet / nullif(u.urun_adet, 0)) as set_adet
        from (select satis_fatura_id, kofre_id, urun_id, sum(verilen_adet) as adet from ralsarel_tbl_satis_fatura_kalem
              where kofre and (coalesce(_kofre_id, 0) = 0 or kofre_id = _kofre_id) group by satis_fatura_id, kofre_id, urun_id) k
        join ralsarel_tbl_kofre_urun u on u.kofre_id = k.kofre_id and u.urun_id = k.urun_id
        join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
        where (_baslangic_tarihi is null or s.satis_tarih::date >= _baslangic_tarihi::date)
          and (_bitis_tarihi is null or s.satis_tarih::date <= _bitis_tarihi::date)
        group by s.id, k.kofre_id, s.satis_tarih)
    select date_trunc(case _ozet_tipi when 0 then 'day' when 1 then 'week' when 2 then 'month' else 'year' end, satis_tarih),
           coalesce(sum(set_adet), 0)::integer
    from satis group by 1 order by 1;
$$;

-- The products of each sale in a period (null bounds open) as an id array, one row a sale of at
-- least two products; without _ilaclar_dahil drugs (ilac_tipi 1) are left out. KofreAnalizTransaction
-- runs Apriori over these baskets.
create or replace function rpt_toplu_satis_analiz(_ilaclar_dahil boolean, _satis_tarihi_baslangic timestamp, _satis_tarihi_bitis timestamp)
returns table (urun_id_list integer[])
language sql stable
as $$
    select array_agg(distinct k.urun_id order by k.urun_id)
    from ralsarel_tbl_satis_fatura s
    join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = s.id
    join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    where (_satis_tarihi_baslangic is null or s.satis_tarih >= _satis_tarihi_baslangic)
      and (_satis_tarihi_bitis is null or s.satis_tarih < _satis_tarihi_bitis::date + 1)
      and (coalesce(_ilaclar_dahil, false) or m.ilac_tipi <> 1)
      and s.islem_tipi <> 5
    group by s.id
    having count(distinct k.urun_id) > 1;
$$;

-- ---------------------------------------------------------------------------------------------
-- QR codes (karekod)
-- ---------------------------------------------------------------------------------------------

-- Stores a QR code (on purchase, or when a sale or an item held in trust brings one the system did
-- not know); returns its id. A code already stored (same trade number and serial) takes the given
-- fields instead of being stored twice.
create or replace function fun_qr_kod_insert(
    _qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text,
    _karekod_durum integer, _alis_fatura_kalem_id integer, _urun_id integer, _alis_bildirimi boolean,
    _satis_fatura_kalem_id integer, _satis_bildirimi boolean, _takas_id integer, _takas_tipi integer,
    _takas_bildirimi boolean, _emanet_id integer, _stokta_mi boolean, _bulundugu_yer integer,
    _son_islem_its_kod integer, _aktif boolean, _alim_iade_kalem_id integer, _alim_iade_bildirimi boolean,
    _its_sonuc text, _manuel_karekod boolean)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
begin
    select q.qr_code_id into _mevcut_id from ralsarel_tbl_qr_kod q
    where q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi)
    order by q.qr_code_id desc limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, karekod_durum, alis_fatura_kalem_id,
            urun_id, alis_bildirimi, satis_fatura_kalem_id, satis_bildirimi, takas_id, takas_tipi, takas_bildirimi, emanet_id, stokta_mi,
            bulundugu_yer, son_islem_its_kod, aktif, alim_iade_kalem_id, alim_iade_bildirimi, its_sonuc, manuel_karekod)
        values (_global_ticaret_numarasi, _miad, _parti_numarasi, _seri_numarasi, coalesce(_karekod_durum, 0), coalesce(_alis_fatura_kalem_id, 0),
            _urun_id, coalesce(_alis_bildirimi, false), coalesce(_satis_fatura_kalem_id, 0), coalesce(_satis_bildirimi, false),
            coalesce(_takas_id, 0), coalesce(_takas_tipi, 0), coalesce(_takas_bildirimi, false), coalesce(_emanet_id, 0),
            coalesce(_stokta_mi, false), coalesce(_bulundugu_yer, 1), coalesce(_son_islem_its_kod, 0), coalesce(_aktif, false),
            coalesce(_alim_iade_kalem_id, 0), coalesce(_alim_iade_bildirimi, false), _its_sonuc, coalesce(_manuel_karekod, false))
        returning qr_code_id into _mevcut_id;
    else
        update ralsarel_tbl_qr_kod set miad = coalesce(_miad, miad), parti_numarasi = coalesce(_parti_numarasi, parti_numarasi),
               karekod_durum = coalesce(_karekod_durum, 0), alis_fatura_kalem_id = coalesce(_alis_fatura_kalem_id, 0), urun_id = _urun_id,
               alis_bildirimi = coalesce(_alis_bildirimi, false), satis_fatura_kalem_id = coalesce(_satis_fatura_kalem_id, 0),
               satis_bildirimi = coalesce(_satis_bildirimi, false), takas_id = coalesce(_takas_id, 0), takas_tipi = coalesce(_takas_tipi, 0),
               takas_bildirimi = coalesce(_takas_bildirimi, false), emanet_id = coalesce(_emanet_id, 0), stokta_mi = coalesce(_stokta_mi, false),
               bulundugu_yer = coalesce(_bulundugu_yer, 1), son_islem_its_kod = coalesce(_son_islem_its_kod, 0), aktif = coalesce(_aktif, false),
               alim_iade_kalem_id = coalesce(_alim_iade_kalem_id, 0), alim_iade_bildirimi = coalesce(_alim_iade_bildirimi, false),
               its_sonuc = _its_sonuc, manuel_karekod = coalesce(_manuel_karekod, false)
        where qr_code_id = _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

-- The id of a stored QR code, by trade number and serial (batch and expiry as given do not have to match).
create or replace function fun_qr_kod_get_id(_global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text)
returns table (qr_code_id integer)
language sql stable
as $$
    select q.qr_code_id from ralsarel_tbl_qr_kod q
    where q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi)
    order by (q.parti_numarasi is not distinct from _parti_numarasi) desc, q.qr_code_id desc limit 1;
$$;

create or replace function fun_qr_kod_get_info(_global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi)
    order by (q.parti_numarasi is not distinct from _parti_numarasi) desc, q.qr_code_id desc limit 1;
$$;

-- The warehouse a QR code was bought from (its purchase invoice's account).
create or replace function fun_qr_kod_get_depo(global_ticaret_numarasi text, seri_numarasi text)
returns setof ralsarel_tbl_cari_depo
language sql stable
as $$
    select d.* from ralsarel_tbl_qr_kod q
    join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
    join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
    join ralsarel_tbl_cari_depo d on d.id = f.cari_id
    where q.global_ticaret_numarasi = $1 and upper(q.seri_numarasi) = upper($2)
    order by q.qr_code_id desc limit 1;
$$;

-- The purchase invoice line of a QR code, by id (when given) or by trade number, batch and serial.
create or replace function fun_qr_kod_get_depo_fatura_bilgi(qr_code_id integer, global_ticaret_numarasi text, parti_numarasi text,
    seri_numarasi text)
returns setof ralsarel_view_alis_fatura_kalem
language sql stable
as $$
    select v.* from ralsarel_view_alis_fatura_kalem v join ralsarel_tbl_qr_kod q on q.qr_code_id = v.qr_code_id
    where (coalesce($1, 0) > 0 and q.qr_code_id = $1)
       or (coalesce($1, 0) <= 0 and q.global_ticaret_numarasi = $2 and upper(q.seri_numarasi) = upper($4)
           and (coalesce($3, '') = '' or q.parti_numarasi = $3))
    order by q.qr_code_id desc limit 1;
$$;

-- The pharmacy a QR code came from in a swap (its swap invoice's pharmacy).
create or replace function fun_qr_kod_get_eczane(global_ticaret_numarasi text, seri_numarasi text)
returns setof ralsarel_tbl_cari_eczane
language sql stable
as $$
    select e.* from ralsarel_tbl_qr_kod q
    join ralsarel_tbl_takas_fatura_kalem tk on tk.id = q.takas_id
    join ralsarel_tbl_takas_fatura t on t.id = tk.takas_fatura_id
    join ralsarel_tbl_cari_eczane e on e.id = t.eczane_id
    where q.global_ticaret_numarasi = $1 and upper(q.seri_numarasi) = upper($2) and q.takas_id > 0
    order by q.qr_code_id desc limit 1;
$$;

-- Stored QR codes among the listed ones (trade number, expiry as yyyy-MM-dd, batch and serial at the
-- same position), matched on trade number and serial.
create or replace function fun_qr_code_durum_select(_global_ticaret_numarasi_list text[], _miad_list text[], _parti_numarasi_list text[],
    _seri_numarasi_list text[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) as x(gtin, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
    order by q.qr_code_id;
$$;

-- Stored QR codes matching the listed ones on trade number, batch, serial and expiry date.
create or replace function fun_qr_code_get_by_info_list(_global_ticaret_numarasi_list text[], _miad_list timestamp[],
    _parti_numarasi_list text[], _seri_numarasi_list text[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _miad_list, _parti_numarasi_list, _seri_numarasi_list) as x(gtin, miad, parti, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
     and (x.parti is null or x.parti is not distinct from q.parti_numarasi)
     and (x.miad is null or x.miad::date = q.miad::date)
    order by q.qr_code_id;
$$;

-- Stored QR codes by serial number.
create or replace function fun_qr_code_select_list_by_serino_list(_seri_no_list text[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where upper(seri_numarasi) = any(array(select upper(x) from unnest(_seri_no_list) x)) order by qr_code_id;
$$;

-- QR codes of the listed pairs (trade number and serial at the same position) with their product's
-- name; without _stokda_olmayanlar_dahil only those in stock.
create or replace function fun_qr_select_bylist(_barkod_list text[], _seri_no_list text[], _stokda_olmayanlar_dahil boolean)
returns table (qr_code_id integer, global_ticaret_numarasi text, miad timestamp, parti_numarasi text, seri_numarasi text,
    karekod_durum integer, alis_fatura_kalem_id integer, urun_id integer, alis_bildirimi boolean, satis_fatura_kalem_id integer,
    satis_bildirimi boolean, takas_id integer, takas_tipi integer, takas_bildirimi boolean, emanet_id integer, stokta_mi boolean,
    bulundugu_yer integer, son_islem_its_kod integer, aktif boolean, alim_iade_kalem_id integer, alim_iade_bildirimi boolean,
    its_sonuc text, manuel_karekod boolean, urun_adi text)
language sql stable
as $$
    select distinct q.qr_code_id, q.global_ticaret_numarasi, q.miad, q.parti_numarasi, q.seri_numarasi, q.karekod_durum,
           q.alis_fatura_kalem_id, q.urun_id, q.alis_bildirimi, q.satis_fatura_kalem_id, q.satis_bildirimi, q.takas_id, q.takas_tipi,
           q.takas_bildirimi, q.emanet_id, q.stokta_mi, q.bulundugu_yer, q.son_islem_its_kod, q.aktif, q.alim_iade_kalem_id,
           q.alim_iade_bildirimi, q.its_sonuc, q.manuel_karekod, m.urun_adi::text
    from ralsarel_tbl_qr_kod q
    join unnest(_barkod_list, _seri_no_list) as x(gtin, seri) on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = q.urun_id
    where coalesce(_stokda_olmayanlar_dahil, false) or q.stokta_mi
    order by q.qr_code_id;
$$;

-- QR codes by trade number and serial (a colour prescription's code).
create or replace function fun_renklirecete_qrcode_select(_global_ticaret_num text, _seri_num text)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where global_ticaret_numarasi = _global_ticaret_num and upper(seri_numarasi) = upper(_seri_num)
    order by qr_code_id desc;
$$;

create or replace function fun_qr_kod_select_idlist(_qr_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where qr_code_id = any(_qr_id_list) order by qr_code_id;
$$;

-- The QR codes of swap invoice lines.
create or replace function fun_qr_kod_select_by_takas_idlist(_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where takas_id = any(_id_list) and takas_id > 0 order by qr_code_id;
$$;

-- The QR codes read in a stock count for a product (0 any).
create or replace function fun_qr_kod_select_by_sayim_id(_sayim_id integer, _urun_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_sayim_karekod_bilgi kb
    join ralsarel_tbl_sayim_urun_bilgi ub on ub.id = kb.sayim_bilgi_id
    join ralsarel_tbl_sayim_alt_sayim a on a.id = ub.alt_sayim_id
    join ralsarel_tbl_qr_kod q on q.qr_code_id = kb.qr_kod_id
    where a.sayim_id = _sayim_id and (coalesce(_urun_id, 0) = 0 or kb.urun_id = _urun_id)
    order by q.qr_code_id;
$$;

-- Deleted QR codes by id, and by trade number, batch and serial at the same position.
create or replace function fun_qr_kod_select_deleted_by_qr_id_list(_qr_id_list integer[])
returns setof ralsarel_tbl_qr_kod_silinenler
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod_silinenler where qr_code_id = any(_qr_id_list) order by qr_code_id;
$$;

create or replace function fun_qr_kod_silinen_list_select(_global_ticaret_no_list text[], _parti_no_list text[], _seri_no_list text[])
returns setof ralsarel_tbl_qr_kod_silinenler
language sql stable
as $$
    select distinct s.* from ralsarel_tbl_qr_kod_silinenler s
    join unnest(_global_ticaret_no_list, _parti_no_list, _seri_no_list) as x(gtin, parti, seri)
      on x.gtin = s.global_ticaret_numarasi and upper(x.seri) = upper(s.seri_numarasi)
     and (x.parti is null or x.parti is not distinct from s.parti_numarasi)
    order by s.qr_code_id;
$$;

-- The QR codes of a product: all, at a place, or in stock; and in stock for a list of products or for all.
create or replace function fun_qr_code_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = _urun_id order by qr_code_id;
$$;

create or replace function fun_qr_code_selectbybulunduguyer(_urun_id integer, _bulundugu_yer integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = _urun_id and bulundugu_yer = _bulundugu_yer order by qr_code_id;
$$;

create or replace function fun_qr_code_stok_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = _urun_id and stokta_mi order by miad nulls last, qr_code_id;
$$;

create or replace function fun_qr_code_stok_selectbyurunid_list(_urun_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = any(_urun_id_list) and stokta_mi order by urun_id, miad nulls last, qr_code_id;
$$;

create or replace function fun_qr_code_stok_selectbyurunid_list_tumu()
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where stokta_mi order by urun_id, miad nulls last, qr_code_id;
$$;

-- The number of QR codes in stock of each listed product (read by position: product, count).
create or replace function fun_qr_code_check_by_urunid(_urun_ids integer[])
returns table (urun_id integer, count_qr_codes integer)
language sql stable
as $$
    select u.urun_id, (select count(*) from ralsarel_tbl_qr_kod q where q.urun_id = u.urun_id and q.stokta_mi)::integer
    from unnest(_urun_ids) as u(urun_id);
$$;

-- The QR codes in stock per listed product (products without any are left out).
create or replace function fun_urun_stok_karekod_sayi_getir(_urun_id_list integer[])
returns table (urun_id integer, mevcut_karekod_adet integer)
language sql stable
as $$
    select q.urun_id, count(*)::integer from ralsarel_tbl_qr_kod q
    where q.urun_id = any(_urun_id_list) and q.stokta_mi group by q.urun_id order by q.urun_id;
$$;

-- Products whose QR codes in stock differ from their recorded stock (products that track QR codes).
create or replace function fun_urun_stok_karekod_farklilik_getir()
returns table (urun_id integer, mevcut_karekod_adet integer)
language sql stable
as $$
    select m.urun_id, coalesce(q.adet, 0)::integer
    from ralsarel_tbl_mustahzar_temel m
    left join (select x.urun_id, count(*) as adet from ralsarel_tbl_qr_kod x where x.stokta_mi group by x.urun_id) q on q.urun_id = m.urun_id
    where (m.karekod_bildirimi_zorunlu or q.adet is not null) and coalesce(q.adet, 0) <> m.stok_miktari
    order by m.urun_id;
$$;

-- The manually entered QR codes in stock of the listed products.
create or replace function fun_urun_stok_manuel_karekod_getir(_urun_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where urun_id = any(_urun_id_list) and manuel_karekod and stokta_mi order by urun_id, qr_code_id;
$$;

-- Manually entered codes for stock without a QR code (trade number, expiry as yyyy-MM-dd, batch,
-- product and purchase line at the same position): each is stored in stock with its own id as its
-- serial. Returns product, batch and id, in that order.
create or replace function fun_qr_code_manuel_giris_yap(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _seri_numarasi_list text[], _urun_id_list integer[], _alis_kalem_id_list integer[])
returns table (urun_id integer, parti_numarasi text, qr_code_id integer)
language plpgsql
as $$
declare
    _i integer;
    _id integer;
begin
    for _i in 1 .. coalesce(array_length(_urun_id_list, 1), 0) loop
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, urun_id, alis_fatura_kalem_id,
            stokta_mi, bulundugu_yer, aktif, manuel_karekod)
        values (_global_ticaret_numarasi_list[_i], nullif(_miad_list[_i], '')::timestamp, _parti_numarasi_list[_i],
            coalesce(_seri_numarasi_list[_i], ''), _urun_id_list[_i], coalesce(_alis_kalem_id_list[_i], 0), true, 1, true, true)
        returning ralsarel_tbl_qr_kod.qr_code_id into _id;
        update ralsarel_tbl_qr_kod q set seri_numarasi = _id::text where q.qr_code_id = _id and q.seri_numarasi = '';
        urun_id := _urun_id_list[_i];
        parti_numarasi := _parti_numarasi_list[_i];
        qr_code_id := _id;
        return next;
    end loop;
end;
$$;

-- Manually entered codes for swapped stock (trade number, expiry, batch, product, swap line and swap
-- type at the same position), each with its own id as its serial: received stock (type 1) is in
-- stock (bulundugu_yer 6), given stock is not (4). Returns the stored codes.
create or replace function fun_qr_code_takas_manuel_giris_yap(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _urun_id_list integer[], _takas_id_list integer[], _takas_tipi_list integer[])
returns setof ralsarel_tbl_qr_kod
language plpgsql
as $$
declare
    _i integer;
    _id integer;
begin
    for _i in 1 .. coalesce(array_length(_urun_id_list, 1), 0) loop
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, urun_id, takas_id, takas_tipi,
            stokta_mi, bulundugu_yer, aktif, manuel_karekod)
        values (_global_ticaret_numarasi_list[_i], nullif(_miad_list[_i], '')::timestamp, _parti_numarasi_list[_i], '', _urun_id_list[_i],
            coalesce(_takas_id_list[_i], 0), coalesce(_takas_tipi_list[_i], 0), coalesce(_takas_tipi_list[_i], 0) = 1,
            case when coalesce(_takas_tipi_list[_i], 0) = 1 then 6 else 4 end, true, true)
        returning qr_code_id into _id;
        return query update ralsarel_tbl_qr_kod set seri_numarasi = _id::text where qr_code_id = _id returning *;
    end loop;
end;
$$;

-- Deletes manually entered codes; returns them.
create or replace function fun_urun_manuel_qr_delete(_qr_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql
as $$
    delete from ralsarel_tbl_qr_kod where qr_code_id = any(_qr_id_list) and manuel_karekod returning *;
$$;

-- Moves QR codes onto a sale line at a place (bulundugu_yer); items held in trust among them close.
create or replace function fun_qr_kod_satisa_tasi(_qr_id_list integer[], _bulundugu_yer integer, _satis_fatura_kalem_id integer)
returns setof ralsarel_tbl_qr_kod
language plpgsql
as $$
begin
    insert into ralsarel_tbl_emanet_satis (emanet_id, satis_kalem_id)
    select e.id, _satis_fatura_kalem_id from ralsarel_tbl_emanet e where e.qr_code_id = any(_qr_id_list) and e.qr_code_id > 0 and not e.kapandi;
    update ralsarel_tbl_emanet set kapandi = true where qr_code_id = any(_qr_id_list) and qr_code_id > 0;
    return query
    update ralsarel_tbl_qr_kod set satis_fatura_kalem_id = _satis_fatura_kalem_id, bulundugu_yer = _bulundugu_yer, stokta_mi = false
    where qr_code_id = any(_qr_id_list)
    returning *;
end;
$$;

-- The QR codes of a stock movement: of a purchase line, a sale line or an item held in trust (those
-- given; _islem_tipi is the movement's kind).
create or replace function fun_urun_hareket_karekod_select(_alis_kalem_id integer, _satis_kalem_id integer, _emanet_id integer,
    _islem_tipi integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where (coalesce(_alis_kalem_id, 0) > 0 and q.alis_fatura_kalem_id = _alis_kalem_id)
       or (coalesce(_satis_kalem_id, 0) > 0 and q.satis_fatura_kalem_id = _satis_kalem_id)
       or (coalesce(_emanet_id, 0) > 0 and q.qr_code_id = (select e.qr_code_id from ralsarel_tbl_emanet e where e.id = _emanet_id))
    order by q.qr_code_id;
$$;

-- The movements of a QR code: its purchase, swap, items held in trust, sale, returns and deleted sales.
create or replace function fun_qr_hareket_selectbyid(_qr_code_id integer)
returns table (islem_id integer, islem_tipi integer, islem_aciklama text, islem_tarih timestamp, succeed boolean, cari_id integer,
    carikisaadi text, manuel_bildirim boolean)
language sql stable
as $$
    select x.islem_id, x.islem_tipi, x.islem_aciklama, x.islem_tarih, x.succeed, coalesce(x.cari_id, 0), x.carikisaadi, false
    from (
        select f.fatura_id as islem_id, 1 as islem_tipi, 'Alış'::text as islem_aciklama, f.fatura_tarih as islem_tarih,
               q.alis_bildirimi as succeed, f.cari_id, d.depoadi::text as carikisaadi
        from ralsarel_tbl_qr_kod q join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
        join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id left join ralsarel_tbl_cari_depo d on d.id = f.cari_id
        where q.qr_code_id = _qr_code_id
        union all
        select t.id, 4, case when q.takas_tipi = 1 then 'Takas Alış' else 'Takas Veriş' end, t.islem_tarihi, q.takas_bildirimi, t.eczane_id,
               e.eczaneadi
        from ralsarel_tbl_qr_kod q join ralsarel_tbl_takas_fatura_kalem tk on tk.id = q.takas_id
        join ralsarel_tbl_takas_fatura t on t.id = tk.takas_fatura_id left join ralsarel_tbl_cari_eczane e on e.id = t.eczane_id
        where q.qr_code_id = _qr_code_id and q.takas_id > 0
        union all
        select em.id, 3, case when em.kapandi then 'Emanet (kapandı)' else 'Emanet' end, em.emanet_tarihi, true, em.hasta_id,
               fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text
        from ralsarel_tbl_emanet em left join ralsarel_tbl_cari_hasta h on h.id = em.hasta_id
        where em.qr_code_id = _qr_code_id and _qr_code_id > 0
        union all
        select s.id, 2, 'Satış', s.satis_tarih, q.satis_bildirimi, s.cari_id,
               fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text
        from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id
        join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
        where q.qr_code_id = _qr_code_id
        union all
        select i.id, 5, 'Satış İade', i.satis_tarih, true, i.cari_id, null::text
        from ralsarel_tbl_satis_iade_qr_kod iq join ralsarel_tbl_satis_iade_fatura_kalem k on k.id = iq.satis_iade_kalem_id
        join ralsarel_tbl_satis_iade_fatura i on i.id = k.satis_iade_fatura_id
        where iq.qr_code_id = _qr_code_id
        union all
        select s.id, 9, 'Silinen Satış', s.silme_tarihi, false, s.cari_id, null::text
        from ralsarel_tbl_silinen_qr_map m join ralsarel_tbl_satis_fatura_silinenler s on s.id = m.id
        where m.qr_code_id = _qr_code_id) x
    order by x.islem_tarih nulls first, x.islem_tipi;
$$;

-- Details of the listed QR codes (by id) with the purchase invoice they came on; the caller lists
-- the codes that cannot be taken off (already sold or gone).
create or replace function fun_kaldirilamayacak_qr_kod_bilgi_getir(_qr_id_list integer[])
returns table (id integer, satis_fatura_kalem_id integer, global_ticaret_numarasi text, miad timestamp, parti_numarasi text,
    seri_numarasi text, karekod_durum integer, alis_fatura_kalem_id integer, alis_fatura_no text)
language sql stable
as $$
    select q.qr_code_id, q.satis_fatura_kalem_id, q.global_ticaret_numarasi, q.miad, q.parti_numarasi, q.seri_numarasi, q.karekod_durum,
           q.alis_fatura_kalem_id, f.fatura_no::text
    from ralsarel_tbl_qr_kod q
    left join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
    left join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
    where q.qr_code_id = any(_qr_id_list)
    order by q.qr_code_id;
$$;

-- QR codes expiring by _miad at the listed places, of a product and a maker (0 any), active or not.
create or replace function fun_miadi_dolan_urunler_select_filtered(_urun_id integer, _firma_id integer, _miad timestamp, _aktif boolean,
    _bulundugu_yer integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q join ralsarel_tbl_mustahzar_temel m on m.urun_id = q.urun_id
    where q.miad is not null and q.miad::date <= coalesce(_miad, localtimestamp)::date
      and q.bulundugu_yer = any(_bulundugu_yer) and q.aktif = coalesce(_aktif, q.aktif)
      and (coalesce(_urun_id, 0) = 0 or q.urun_id = _urun_id)
      and (coalesce(_firma_id, 0) = 0 or m.firma_id = _firma_id)
    order by q.miad, q.qr_code_id;
$$;

-- For each trade number, up to the count at the same position of the QR codes in stock that expire
-- before the expiry at that position, soonest first.
create or replace function fun_min_miad(_gtin_list text[], _max_miad_list timestamp[], _adet_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from unnest(_gtin_list, _max_miad_list, _adet_list) as x(gtin, max_miad, adet)
    cross join lateral (select * from ralsarel_tbl_qr_kod y
                        where y.global_ticaret_numarasi = x.gtin and y.stokta_mi and y.miad is not null
                          and (x.max_miad is null or y.miad < x.max_miad)
                        order by y.miad, y.qr_code_id limit greatest(coalesce(x.adet, 0), 0)) q;
$$;

-- QR codes (trade number, expiry, batch and serial at the same position) made passive or active
-- again: they take _aktif, the place and are in stock only when active; a code made passive is
-- recorded in ralsarel_tbl_qr_kod_pasif with the reason. Returns the codes changed.
create or replace function fun_qr_code_aktif_update(_global_ticaret_numarasi_list text[], _miad_list text[], _parti_numarasi_list text[],
    _seri_numarasi_list text[], _aktif boolean, _bulundugu_yer integer, _deaktivasyon_nedeni integer)
returns setof ralsarel_tbl_qr_kod
language plpgsql
as $$
declare
    _id_list integer[];
begin
    select coalesce(array_agg(distinct q.qr_code_id), '{}') into _id_list
    from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _parti_numarasi_list, _seri_numarasi_list) as x(gtin, parti, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
     and (coalesce(x.parti, '') = '' or x.parti = q.parti_numarasi);
    if not coalesce(_aktif, false) then
        insert into ralsarel_tbl_qr_kod_pasif (qr_kod_id, islem_tarihi, urun_id, karekodlu_mu, yazdirildi, deaktivasyon_tipi)
        select q.qr_code_id, localtimestamp, q.urun_id, true, false, coalesce(_deaktivasyon_nedeni, 0)
        from ralsarel_tbl_qr_kod q where q.qr_code_id = any(_id_list);
    end if;
    return query
    update ralsarel_tbl_qr_kod q set aktif = coalesce(_aktif, false), bulundugu_yer = coalesce(_bulundugu_yer, q.bulundugu_yer),
           stokta_mi = coalesce(_aktif, false)
    where q.qr_code_id = any(_id_list)
    returning q.*;
end;
$$;

-- A passivation record: of a QR code (qr_kod_id > 0) or of a product without codes; returns its id.
create or replace function fun_qr_kod_pasif_insert(_id integer, _qr_kod_id integer, _islem_tarihi timestamp, _urun_id integer,
    _karekodlu_mu boolean, _yazdirildi boolean, _deaktivasyon_nedeni integer)
returns integer
language sql
as $$
    insert into ralsarel_tbl_qr_kod_pasif (qr_kod_id, islem_tarihi, urun_id, karekodlu_mu, yazdirildi, deaktivasyon_tipi)
    values (coalesce(_qr_kod_id, 0), coalesce(_islem_tarihi, localtimestamp), coalesce(_urun_id, 0), coalesce(_karekodlu_mu, false),
            coalesce(_yazdirildi, false), coalesce(_deaktivasyon_nedeni, 0))
    returning id;
$$;

-- Undoes a QR code's passivation: its records go and the code is active in stock again.
create or replace function fun_qr_code_passive_delete(_qr_code_id integer)
returns setof ralsarel_tbl_qr_kod_pasif
language plpgsql
as $$
begin
    update ralsarel_tbl_qr_kod set aktif = true, stokta_mi = true, bulundugu_yer = 12 where qr_code_id = _qr_code_id;
    return query delete from ralsarel_tbl_qr_kod_pasif p where p.qr_kod_id = _qr_code_id and _qr_code_id > 0 returning p.*;
end;
$$;

-- Deletes passivation records by id (products without codes made active again).
create or replace function fun_qr_code_passive_delete_list(_id_list integer[])
returns setof ralsarel_tbl_qr_kod_pasif
language sql
as $$
    delete from ralsarel_tbl_qr_kod_pasif where id = any(_id_list) returning *;
$$;

-- Passive QR codes by expiry and passivation date ranges (null bounds open), printed ones only with
-- _yazdirildi, and reason (0 any).
create or replace function fun_qr_kod_pasif_select_filtered(_miad_baslagic timestamp, _miad_bitis timestamp, _pasif_tarih_baslangic timestamp,
    _pasif_tarih_bitis timestamp, _yazdirildi boolean, _deaktivasyon_nedeni integer)
returns setof ralsarel_view_pasif_qr_kod
language sql stable
as $$
    select * from ralsarel_view_pasif_qr_kod
    where (_miad_baslagic is null or miad::date >= _miad_baslagic::date)
      and (_miad_bitis is null or miad::date <= _miad_bitis::date)
      and (_pasif_tarih_baslangic is null or pasif_tarih::date >= _pasif_tarih_baslangic::date)
      and (_pasif_tarih_bitis is null or pasif_tarih::date <= _pasif_tarih_bitis::date)
      and (coalesce(_yazdirildi, false) or not yazdirildi)
      and (coalesce(_deaktivasyon_nedeni, 0) = 0 or deaktivasyon_tipi = _deaktivasyon_nedeni)
    order by pasif_tarih desc, id desc;
$$;

create or replace function fun_qr_kod_pasif_yazdirildi_guncelle(_id_list integer[], _yazdirildi boolean)
returns setof ralsarel_tbl_qr_kod_pasif
language sql
as $$
    update ralsarel_tbl_qr_kod_pasif set yazdirildi = coalesce(_yazdirildi, false) where id = any(_id_list) returning *;
$$;

-- The QR codes (trade number and serial at the same position) a prescription cannot take: not in
-- stock and not already sold on that prescription's sale. Returns their ids.
create or replace function fun_qr_code_recete_uygunluk(_global_ticaret_numarasi_list text[], _seri_numarasi_list text[], _recete_no text)
returns table (qr_code_id integer)
language sql stable
as $$
    select distinct q.qr_code_id from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) as x(gtin, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
    where not q.stokta_mi
      and not exists (select 1 from ralsarel_tbl_satis_fatura_kalem k join ralsarel_tbl_satis_recete r on r.fatura_id = k.satis_fatura_id
                      where k.id = q.satis_fatura_kalem_id and (r.islem_no = _recete_no or r.erecete_no = _recete_no))
      and not exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id and not e.kapandi);
$$;

-- The QR codes (trade number, expiry, batch and serial at the same position) a sale cannot take:
-- not in stock, unless already on this sale or held in trust for this patient.
create or replace function fun_qr_code_satis_uygun_olmayan_kontrol(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _seri_numarasi_list text[], _satis_fatura_id integer, _cari_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) as x(gtin, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
    where not q.stokta_mi
      and not (coalesce(_satis_fatura_id, 0) > 0 and exists (select 1 from ralsarel_tbl_satis_fatura_kalem k
                                                            where k.id = q.satis_fatura_kalem_id and k.satis_fatura_id = _satis_fatura_id))
      and not exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id and not e.kapandi and e.hasta_id = _cari_id)
    order by q.qr_code_id;
$$;

-- The QR codes (at the same positions) a swap cannot take: given (_takas_tipi 2) codes not in stock
-- unless already on this swap invoice, received (1) codes already in stock.
create or replace function fun_takas_qr_kod_uygunluk_kontrol(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _seri_numarasi_list text[], _takas_fatura_id integer, _takas_tipi integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) as x(gtin, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
    where case when _takas_tipi = 1 then q.stokta_mi
               else not q.stokta_mi and not exists (select 1 from ralsarel_tbl_takas_fatura_kalem tk
                                                    where tk.id = q.takas_id and tk.takas_fatura_id = _takas_fatura_id and _takas_fatura_id > 0) end
    order by q.qr_code_id;
$$;

-- The QR codes (at the same positions) that cannot be given in a swap: stored but not in stock.
create or replace function fun_takas_verilen_qr_uygunluk_kontrol(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _seri_numarasi_list text[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) as x(gtin, seri)
      on x.gtin = q.global_ticaret_numarasi and upper(x.seri) = upper(q.seri_numarasi)
    where not q.stokta_mi
    order by q.qr_code_id;
$$;

-- All QR codes of the kinds asked: in stock, given in swaps, held in trust, and sold ones that have
-- not expired by _satis_tarihi.
create or replace function fun_qr_kod_karekod_sorgula(_uzerindeki_karekodlar boolean, _takas_karekodlar boolean, _emanet_karekodlar boolean,
    _satilan_karekodlar boolean, _satis_tarihi timestamp)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where (coalesce(_uzerindeki_karekodlar, false) and q.stokta_mi)
       or (coalesce(_takas_karekodlar, false) and q.takas_id > 0 and q.takas_tipi <> 1 and not q.stokta_mi)
       or (coalesce(_emanet_karekodlar, false) and exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id and not e.kapandi))
       or (coalesce(_satilan_karekodlar, false) and q.satis_fatura_kalem_id > 0
           and (_satis_tarihi is null or q.miad is null or q.miad >= _satis_tarihi))
    order by q.qr_code_id;
$$;

-- QR codes of the kinds asked whose movement falls in the period (null bounds open): in stock,
-- bought, given in swaps, held in trust, sold; of a product (0 any); sold ones by notification state
-- (_satis_bilgi_durumu 1 notified, 2 not notified, else any).
create or replace function fun_qr_kod_karekod_tarihli_sorgula(_uzerindeki_karekodlar boolean, _alinan_karekodlar boolean,
    _takas_karekodlar boolean, _emanet_karekodlar boolean, _satilan_karekodlar boolean, _baslangic_tarih timestamp,
    _bitis_tarih timestamp, _urun_id integer, _satis_bilgi_durumu integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    left join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
    left join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
    left join ralsarel_tbl_takas_fatura_kalem tk on tk.id = q.takas_id
    left join ralsarel_tbl_takas_fatura t on t.id = tk.takas_fatura_id
    left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = q.satis_fatura_kalem_id
    left join ralsarel_tbl_satis_fatura s on s.id = sk.satis_fatura_id
    left join lateral (select e.emanet_tarihi from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id and not e.kapandi limit 1) em on true
    where (coalesce(_urun_id, 0) = 0 or q.urun_id = _urun_id)
      and ((coalesce(_uzerindeki_karekodlar, false) and q.stokta_mi)
           or (coalesce(_alinan_karekodlar, false) and f.fatura_id is not null
               and (_baslangic_tarih is null or f.fatura_tarih >= _baslangic_tarih) and (_bitis_tarih is null or f.fatura_tarih < _bitis_tarih::date + 1))
           or (coalesce(_takas_karekodlar, false) and t.id is not null and q.takas_tipi <> 1
               and (_baslangic_tarih is null or t.islem_tarihi >= _baslangic_tarih) and (_bitis_tarih is null or t.islem_tarihi < _bitis_tarih::date + 1))
           or (coalesce(_emanet_karekodlar, false) and em.emanet_tarihi is not null
               and (_baslangic_tarih is null or em.emanet_tarihi >= _baslangic_tarih) and (_bitis_tarih is null or em.emanet_tarihi < _bitis_tarih::date + 1))
           or (coalesce(_satilan_karekodlar, false) and s.id is not null
               and (_baslangic_tarih is null or s.satis_tarih >= _baslangic_tarih) and (_bitis_tarih is null or s.satis_tarih < _bitis_tarih::date + 1)
               and (coalesce(_satis_bilgi_durumu, 0) not in (1, 2) or (_satis_bilgi_durumu = 1) = q.satis_bildirimi)))
    order by q.qr_code_id;
$$;

-- The sales of a product (a return picks from them): with _is_qr the sales of that QR code (one row
-- each), else the product's sale lines; in the period (null bounds open).
create or replace function fun_urun_satis_bilgi_select(_urun_id integer, _global_ticaret_numarasi text, _seri_numarasi text, _is_qr boolean,
    start_date timestamp, end_date timestamp)
returns table (id integer, satis_tarih timestamp, cari_id integer, hasta_adi text, adet integer, birim_net_fiyat numeric,
    birim_brut_fiyat numeric, gecerli_psf_tutar numeric, toplam_psf_tutar numeric, islem_no text, qr_code_id integer, kampanyali boolean,
    selected boolean, islem_tipi integer, medulali boolean, cezaevi_recete boolean)
language sql stable
as $$
    select s.id, s.satis_tarih, coalesce(s.cari_id, 0),
           fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text,
           case when q.qr_code_id is null then k.verilen_adet else 1 end, k.net_birim_tutar, k.brut_birim_tutar, k.urun_gecerli_psf_fiyat,
           k.urun_gecerli_psf_fiyat * case when q.qr_code_id is null then k.verilen_adet else 1 end, r.islem_no::text,
           coalesce(q.qr_code_id, 0), k.kampanya, false, s.islem_tipi, s.medulali, coalesce(r.cezaevi_recete, false)
    from ralsarel_tbl_satis_fatura_kalem k
    join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
    left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
    left join lateral (select x.islem_no, x.cezaevi_recete from ralsarel_tbl_satis_recete x where x.fatura_id = s.id limit 1) r on true
    left join ralsarel_tbl_qr_kod q on coalesce(_is_qr, false) and q.satis_fatura_kalem_id = k.id
    where ($5 is null or s.satis_tarih >= $5) and ($6 is null or s.satis_tarih <= $6)
      and case when coalesce(_is_qr, false)
               then q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi)
               else k.urun_id = _urun_id end
    order by s.satis_tarih desc, s.id desc;
$$;

-- The expiries of the QR codes in stock.
create or replace function rpt_fun_miad_bilgisi_getir()
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod where stokta_mi and miad is not null order by miad, urun_id, qr_code_id;
$$;

-- The expiry report's filters over the QR codes in stock: expiry range (null bounds open), product
-- and maker (0 any), expired ones and/or ones expiring within 3 months (neither flag: all), user
-- product groups and keywords (empty any), and with _son_depo_alim the products last bought from the
-- warehouse _depo_id.
create or replace function rpt_fun_miad_bilgisi_getir_filtered_qr_code(_miad_baslangic_tarih timestamp, _miad_bitis_tarih timestamp,
    _urun_id integer, _uretici_id integer, _miadi_dolan boolean, _miadi_dolmak_uzere boolean, _miadsiz_stok_urunleri boolean,
    _urun_grup_id_list integer[], _son_depo_alim boolean, _depo_id integer, _keyword_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q join ralsarel_tbl_mustahzar_temel m on m.urun_id = q.urun_id
    where q.stokta_mi
      and (_miad_baslangic_tarih is null or q.miad::date >= _miad_baslangic_tarih::date)
      and (_miad_bitis_tarih is null or q.miad::date <= _miad_bitis_tarih::date)
      and (coalesce(_urun_id, 0) = 0 or q.urun_id = _urun_id)
      and (coalesce(_uretici_id, 0) = 0 or m.firma_id = _uretici_id)
      and ((not coalesce(_miadi_dolan, false) and not coalesce(_miadi_dolmak_uzere, false))
           or (coalesce(_miadi_dolan, false) and q.miad < current_date)
           or (coalesce(_miadi_dolmak_uzere, false) and q.miad >= current_date and q.miad < current_date + interval '3 months'))
      and (coalesce(cardinality(_urun_grup_id_list), 0) = 0
           or exists (select 1 from ralsarel_tbl_urun_grup_mustahzar_temel g where g.urun_id = m.urun_id and g.urun_grup_id = any(_urun_grup_id_list)))
      and (coalesce(cardinality(_keyword_list), 0) = 0
           or exists (select 1 from ralsarel_tbl_urun_grup_keyword_match k where k.urun_id = m.urun_id and k.keyword_id = any(_keyword_list)))
      and (not coalesce(_son_depo_alim, false)
           or (select f.cari_id from ralsarel_tbl_fatura f join ralsarel_tbl_fatura_kalem fk on fk.fatura_id = f.fatura_id
               where fk.urun_id = m.urun_id order by f.fatura_tarih desc, f.fatura_id desc limit 1) = _depo_id)
    order by q.miad, q.urun_id, q.qr_code_id;
$$;

-- The same filters per product: its earliest expiry, the codes in stock and the difference from the
-- recorded stock; with _miadsiz_stok_urunleri also the products in stock with no code in stock.
create or replace function rpt_fun_miad_bilgisi_getir_filtered(_miad_baslangic_tarih timestamp, _miad_bitis_tarih timestamp,
    _urun_id integer, _uretici_id integer, _miadi_dolan boolean, _miadi_dolmak_uzere boolean, _miadsiz_stok_urunleri boolean,
    _urun_grup_id_list integer[], _son_depo_alim boolean, _depo_id integer, _keyword_list integer[])
returns table (urun_id integer, urun_adi text, urun_barkod text, erken_miad timestamp, miktar integer, qr_adet integer, qr_fark integer,
    stok_miktari integer)
language sql stable
as $$
    with q as (
        select * from rpt_fun_miad_bilgisi_getir_filtered_qr_code(_miad_baslangic_tarih, _miad_bitis_tarih, _urun_id, _uretici_id, _miadi_dolan,
            _miadi_dolmak_uzere, _miadsiz_stok_urunleri, _urun_grup_id_list, _son_depo_alim, _depo_id, _keyword_list))
    select m.urun_id, m.urun_adi::text, m.urun_barkod::text, min(q.miad), count(q.qr_code_id)::integer,
           (select count(*) from ralsarel_tbl_qr_kod y where y.urun_id = m.urun_id and y.stokta_mi)::integer,
           (m.stok_miktari - (select count(*) from ralsarel_tbl_qr_kod y where y.urun_id = m.urun_id and y.stokta_mi))::integer, m.stok_miktari
    from ralsarel_tbl_mustahzar_temel m join q on q.urun_id = m.urun_id
    group by m.urun_id
    union all
    select m.urun_id, m.urun_adi::text, m.urun_barkod::text, null::timestamp, 0, 0, m.stok_miktari, m.stok_miktari
    from ralsarel_tbl_mustahzar_temel m
    where coalesce(_miadsiz_stok_urunleri, false) and m.stok_miktari > 0
      and not exists (select 1 from ralsarel_tbl_qr_kod y where y.urun_id = m.urun_id and y.stokta_mi)
      and (coalesce(_urun_id, 0) = 0 or m.urun_id = _urun_id)
      and (coalesce(_uretici_id, 0) = 0 or m.firma_id = _uretici_id)
    order by 4 nulls last, 1;
$$;

-- ---------------------------------------------------------------------------------------------
-- Sales returns (satış iade): lines and QR codes recorded by GenerateSatisIadeCommand
-- ---------------------------------------------------------------------------------------------

-- A return line brings its quantity back to stock: a sale return movement (5) of the line, dated with
-- the return, at the average cost.
create or replace function fun_satis_iade_kalem_envanter_yaz(_satis_iade_kalem_id integer)
returns void
language sql
as $$
    select fun_envanter_hareket_yaz(k.urun_id, 5, null, k.id, k.adet, null, i.satis_tarih, 0, 0)
    from ralsarel_tbl_satis_iade_fatura_kalem k join ralsarel_tbl_satis_iade_fatura i on i.id = k.satis_iade_fatura_id
    where k.id = _satis_iade_kalem_id;
$$;

create or replace function fun_satis_iade_fatura_kalem_select_all(_id integer)
returns setof ralsarel_tbl_satis_iade_fatura_kalem
language sql stable
as $$
    select * from ralsarel_tbl_satis_iade_fatura_kalem where satis_iade_fatura_id = _id order by id;
$$;

-- The QR codes a return brought back.
create or replace function fun_satis_iade_fatura_get_qr_codes(_satis_fatura_iade_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where q.qr_code_id in (select iq.qr_code_id from ralsarel_tbl_satis_iade_qr_kod iq
                           join ralsarel_tbl_satis_iade_fatura_kalem k on k.id = iq.satis_iade_kalem_id
                           where k.satis_iade_fatura_id = _satis_fatura_iade_id)
    order by q.qr_code_id;
$$;

-- The QR codes returned from the listed sales.
create or replace function fun_satis_iade_qr_code_select_by_fatura_id_list(_fatura_id_list integer[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    where q.qr_code_id in (select iq.qr_code_id from ralsarel_tbl_satis_iade_qr_kod iq
                           join ralsarel_tbl_satis_iade_fatura_kalem k on k.id = iq.satis_iade_kalem_id
                           join ralsarel_tbl_satis_iade_fatura i on i.id = k.satis_iade_fatura_id
                           where i.satis_fatura_id = any(_fatura_id_list) or iq.satis_fatura_id = any(_fatura_id_list))
    order by q.qr_code_id;
$$;

-- The QR codes that keep a return from being deleted: the ones it brought back that are no longer
-- in stock (sold or given again).
create or replace function fun_satis_iade_fatura_delete_sequential_control(_satis_fatura_iade_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from fun_satis_iade_fatura_get_qr_codes(_satis_fatura_iade_id) where not stokta_mi;
$$;

-- Deletes a return: the QR codes it brought back are sold again, its lines with their stock, codes and
-- account movements (islem_id the return) go. A code no longer in stock keeps it from being deleted (an
-- error). Returns the codes.
create or replace function fun_satis_iade_fatura_delete_sequential(_satis_fatura_iade_id integer)
returns setof ralsarel_tbl_qr_kod
language plpgsql
as $$
declare
    _qr_id_list integer[];
begin
    if not exists (select 1 from ralsarel_tbl_satis_iade_fatura where id = _satis_fatura_iade_id) then
        raise exception 'Silinecek satış iadesi bulunamadı (%).', _satis_fatura_iade_id;
    end if;
    if exists (select 1 from fun_satis_iade_fatura_delete_sequential_control(_satis_fatura_iade_id)) then
        raise exception 'İade edilen karekodlar stokta değil, iade silinemez.';
    end if;
    select coalesce(array_agg(x.qr_code_id), '{}') into _qr_id_list from fun_satis_iade_fatura_get_qr_codes(_satis_fatura_iade_id) x;
    update ralsarel_tbl_qr_kod set stokta_mi = false, bulundugu_yer = 2 where qr_code_id = any(_qr_id_list);
    perform fun_envanter_hareket_sil(array[5], null,
        array(select id from ralsarel_tbl_satis_iade_fatura_kalem where satis_iade_fatura_id = _satis_fatura_iade_id));
    delete from ralsarel_tbl_satis_iade_qr_kod where satis_iade_kalem_id in
        (select id from ralsarel_tbl_satis_iade_fatura_kalem where satis_iade_fatura_id = _satis_fatura_iade_id);
    delete from ralsarel_tbl_satis_iade_fatura_kalem where satis_iade_fatura_id = _satis_fatura_iade_id;
    perform fun_cari_hasta_hareket_harici_hareketleri_sifirla(
        array(select id from ralsarel_tbl_cari_hareket_v2 where islem_id = _satis_fatura_iade_id and islem_tipi = 6), null);
    delete from ralsarel_tbl_satis_iade_fatura where id = _satis_fatura_iade_id;
    return query select * from ralsarel_tbl_qr_kod where qr_code_id = any(_qr_id_list) order by qr_code_id;
end;
$$;

-- Returns by account and sale (0 any), period, product, barcode and serial (empty any), and total
-- between _tutar_min and _tutar_max (0 open).
create or replace function fun_satis_iade_select_filtered(_cari_id integer, _fatura_id integer, _start_date timestamp, _end_date timestamp,
    _urun_id integer, _urun_barkod text, _seri_numarasi text, _tutar_max numeric, _tutar_min numeric)
returns setof ralsarel_view_satis_iade_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_iade_liste v
    join ralsarel_tbl_satis_iade_fatura i on i.id = v.id
    where (coalesce(_cari_id, 0) = 0 or v.cari_id = _cari_id)
      and (coalesce(_fatura_id, 0) = 0 or i.id = _fatura_id or i.satis_fatura_id = _fatura_id)
      and (_start_date is null or v.satis_tarih >= _start_date) and (_end_date is null or v.satis_tarih <= _end_date)
      and (coalesce(_urun_id, 0) = 0 or exists (select 1 from ralsarel_tbl_satis_iade_fatura_kalem k
                                                 where k.satis_iade_fatura_id = i.id and k.urun_id = _urun_id))
      and (coalesce(_urun_barkod, '') = '' or exists (select 1 from ralsarel_tbl_satis_iade_fatura_kalem k
                                                       join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
                                                       where k.satis_iade_fatura_id = i.id and m.urun_barkod = _urun_barkod))
      and (coalesce(_seri_numarasi, '') = '' or exists (select 1 from ralsarel_tbl_satis_iade_fatura_kalem k
                                                         join ralsarel_tbl_satis_iade_qr_kod iq on iq.satis_iade_kalem_id = k.id
                                                         where k.satis_iade_fatura_id = i.id and upper(iq.seri_numarasi) = upper(_seri_numarasi)))
      and (coalesce(_tutar_max, 0) = 0 or v.toplam_brut_fiyat <= _tutar_max)
      and (coalesce(_tutar_min, 0) = 0 or v.toplam_brut_fiyat >= _tutar_min)
    order by v.satis_tarih desc, v.id desc;
$$;
