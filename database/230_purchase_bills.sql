-- Purchase bills, expense bills and e-invoice records of part 003: the functions that the
-- transactions of Ticari/Fatura, Ticari/GenelGiderKalemler, Commercial/Bill, Ticari/EFatura and
-- Ticari/EFaturaEntegrasyon call, directly or through the bill SQL that CommandBuilderHelper builds
-- for them. Tables are in 000_tables.sql, views and the added table in 015_views_30_purchase_bills.sql.
--
-- A purchase invoice (ralsarel_tbl_fatura) has islem_tipi 1 (purchase) or 4 (purchase return); its
-- account movements carry islem_tipi 1 and islem_id the invoice. Each line (ralsarel_tbl_fatura_kalem)
-- writes one row of the inventory trail (ralsarel_rpt_envanter_takip, islem_tipi 0 for a purchase, 4 for
-- a return) with its quantity (paid and free goods) and its net total; the trail is rebuilt from the
-- invoice's date (fun_envanter_hareket_yaz), which gives the product's stock (a return gives the
-- quantity back) and unit cost. QR codes of a purchase line point at
-- it with alis_fatura_kalem_id, those of a return line with alim_iade_kalem_id; bulundugu_yer follows
-- QRKodBulunduguYer (1 in stock, 2 sold, 3 held in trust, 4 swapped, 5 returned to the warehouse).

-- ---------------------------------------------------------------------------------------------
-- Recording a purchase (GenerateFaturaInsertSql / GenerateFaturaUpdateSql /
-- GenerateAlimIadeFaturaUpdateSql: values as literals, in the row's order)
-- ---------------------------------------------------------------------------------------------

-- The invoice; returns its id. A number the account already has on an invoice of the same kind in the
-- same year is refused.
create or replace function fun_fatura_insert(
    _fatura_id integer, _islem_tipi integer, _fatura_tipi integer, _irsaliye_tarih timestamp, _fatura_tarih timestamp,
    _cari_tipi integer, _cari_id integer, _irsaliye_no text, _fatura_no text, _aciklama text, _toplam_net_fiyat numeric,
    _toplam_brut_fiyat numeric, _depocu_fiyati numeric, _kki_artisi_var boolean, _kki_dususu_var boolean,
    _fiyat_artisi_var boolean, _fiyat_dususu_var boolean, _kirmizi_recete_var boolean, _yesil_recete_var boolean,
    _iskonto_oncesi_tutar numeric, _toplam_fiyata_iskonto_oran numeric, _toplam_fiyata_iskonto_tutar numeric,
    _satici_gln text, _urun_tipi integer, _efatura_aktarim boolean, _alim_bildirimi_yapilmis boolean)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
    _tarih timestamp := coalesce(_fatura_tarih, current_date);
begin
    if coalesce(trim(_fatura_no), '') <> '' and exists (
        select 1 from ralsarel_tbl_fatura f
        where f.fatura_no = _fatura_no and f.cari_id = _cari_id and f.islem_tipi = _islem_tipi
          and extract(year from f.fatura_tarih) = extract(year from _tarih)) then
        raise exception 'Fatura numarası bu cari için kayıtlı: %', _fatura_no;
    end if;
    insert into ralsarel_tbl_fatura (
        islem_tipi, fatura_tipi, irsaliye_tarih, fatura_tarih, cari_tipi, cari_id, irsaliye_no, fatura_no, aciklama,
        toplam_net_fiyat, toplam_brut_fiyat, depocu_fiyati, kki_artisi_var, kki_dususu_var, fiyat_artisi_var,
        fiyat_dususu_var, kirmizi_recete_var, yesil_recete_var, iskonto_oncesi_tutar, toplam_fiyata_iskonto_oran,
        toplam_fiyata_iskonto_tutar, satici_gln, urun_tipi, efatura_aktarim, alim_bildirimi_yapilmis)
    values (
        coalesce(_islem_tipi, 1), coalesce(_fatura_tipi, 0), _irsaliye_tarih, _tarih, coalesce(_cari_tipi, 0), _cari_id,
        _irsaliye_no, _fatura_no, _aciklama, coalesce(_toplam_net_fiyat, 0), coalesce(_toplam_brut_fiyat, 0),
        coalesce(_depocu_fiyati, 0), coalesce(_kki_artisi_var, false), coalesce(_kki_dususu_var, false),
        coalesce(_fiyat_artisi_var, false), coalesce(_fiyat_dususu_var, false), coalesce(_kirmizi_recete_var, false),
        coalesce(_yesil_recete_var, false), coalesce(_iskonto_oncesi_tutar, 0), coalesce(_toplam_fiyata_iskonto_oran, 0),
        coalesce(_toplam_fiyata_iskonto_tutar, 0), _satici_gln, coalesce(_urun_tipi, 0), coalesce(_efatura_aktarim, false),
        coalesce(_alim_bildirimi_yapilmis, false))
    returning fatura_id into _yeni_id;
    return _yeni_id;
end;
$$;

-- Every field of the invoice by id; returns the id, or null when there is no such invoice.
create or replace function fun_fatura_update(
    _fatura_id integer, _islem_tipi integer, _fatura_tipi integer, _irsaliye_tarih timestamp, _fatura_tarih timestamp,
    _cari_tipi integer, _cari_id integer, _irsaliye_no text, _fatura_no text, _aciklama text, _toplam_net_fiyat numeric,
    _toplam_brut_fiyat numeric, _depocu_fiyati numeric, _kki_artisi_var boolean, _kki_dususu_var boolean,
    _fiyat_artisi_var boolean, _fiyat_dususu_var boolean, _kirmizi_recete_var boolean, _yesil_recete_var boolean,
    _iskonto_oncesi_tutar numeric, _toplam_fiyata_iskonto_oran numeric, _toplam_fiyata_iskonto_tutar numeric,
    _satici_gln text, _urun_tipi integer, _efatura_aktarim boolean, _alim_bildirimi_yapilmis boolean)
returns integer
language sql
as $$
    update ralsarel_tbl_fatura set
        islem_tipi = coalesce(_islem_tipi, islem_tipi), fatura_tipi = coalesce(_fatura_tipi, 0), irsaliye_tarih = _irsaliye_tarih,
        fatura_tarih = coalesce(_fatura_tarih, fatura_tarih), cari_tipi = coalesce(_cari_tipi, 0), cari_id = _cari_id,
        irsaliye_no = _irsaliye_no, fatura_no = _fatura_no, aciklama = _aciklama, toplam_net_fiyat = coalesce(_toplam_net_fiyat, 0),
        toplam_brut_fiyat = coalesce(_toplam_brut_fiyat, 0), depocu_fiyati = coalesce(_depocu_fiyati, 0),
        kki_artisi_var = coalesce(_kki_artisi_var, false), kki_dususu_var = coalesce(_kki_dususu_var, false),
        fiyat_artisi_var = coalesce(_fiyat_artisi_var, false), fiyat_dususu_var = coalesce(_fiyat_dususu_var, false),
        kirmizi_recete_var = coalesce(_kirmizi_recete_var, false), yesil_recete_var = coalesce(_yesil_recete_var, false),
        iskonto_oncesi_tutar = coalesce(_iskonto_oncesi_tutar, 0), toplam_fiyata_iskonto_oran = coalesce(_toplam_fiyata_iskonto_oran, 0),
        toplam_fiyata_iskonto_tutar = coalesce(_toplam_fiyata_iskonto_tutar, 0), satici_gln = _satici_gln,
        urun_tipi = coalesce(_urun_tipi, 0), efatura_aktarim = coalesce(_efatura_aktarim, false),
        alim_bildirimi_yapilmis = coalesce(_alim_bildirimi_yapilmis, false)
    where fatura_id = _fatura_id
    returning fatura_id;
$$;

-- A line of an invoice; returns its id. Its trail row is dated with the invoice (today's invoice at the
-- time it is saved), costs its net total spread over the quantity and the free goods, and the trail of
-- the product is rebuilt from that day; the product's stock takes the quantity (a return line, of a
-- purchase return invoice or marked iade_kalem, gives it back).
create or replace function fun_fatura_kalem_insert(
    _fatura_kalem_id integer, _fatura_id integer, _urun_id integer, _mal_adet integer, _mal_fazlasi_adet integer,
    _fiyat_tarihi timestamp, _kk_iskontosu_orani numeric, _mf_iskontosu_orani numeric, _aidiet_iskontosu_orani numeric,
    _ticari_iskonto_orani numeric, _ozel_iskonto_orani numeric, _kampanya_iskontosu_orani numeric,
    _kk_iskontosu_tutar numeric, _mf_iskontosu_tutar numeric, _aidiet_iskonto_tutar numeric, _ticari_iskonto_tutar numeric,
    _ozel_iskonto_tutar numeric, _kampanya_iskontosu_tutar numeric, _toplam_iskonto_tutar numeric,
    _toplam_iskonto_oran numeric, _depocu_fiyati numeric, _birim_net_fiyat numeric, _birim_brut_fiyat numeric,
    _kdv_oran numeric, _kdv_tutar numeric, _vade_tarihi timestamp, _kki_farki_var boolean, _fiyat_farki integer,
    _recete_durumu integer, _kki_farki integer, _urun_efatura_kodu text, _fatura_genel_iskonto_tutar_payi numeric,
    _fatura_genel_iskonto_oran numeric, _satir_iskontosu numeric, _satir_tutari numeric, _toplam_psf_tutar numeric,
    _toplam_net_tutar numeric, _iade_kalem boolean, _edak_bildirim_durumu boolean, _edak_hata_durumu text,
    _siparis_id integer, _kupon_var boolean)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
    _fatura ralsarel_tbl_fatura;
    _adet integer := coalesce(_mal_adet, 0) + coalesce(_mal_fazlasi_adet, 0);
    _net numeric := coalesce(nullif(_toplam_net_tutar, 0), coalesce(_birim_net_fiyat, 0) * coalesce(_mal_adet, 0));
    _iade boolean;
begin
    select * into _fatura from ralsarel_tbl_fatura where fatura_id = _fatura_id;
    insert into ralsarel_tbl_fatura_kalem (
        fatura_id, urun_id, mal_adet, mal_fazlasi_adet, fiyat_tarihi, kk_iskontosu_orani, mf_iskontosu_orani,
        aidiet_iskontosu_orani, ticari_iskonto_orani, ozel_iskonto_orani, kampanya_iskontosu_orani, kk_iskontosu_tutar,
        mf_iskontosu_tutar, aidiet_iskonto_tutar, ticari_iskonto_tutar, ozel_iskonto_tutar, kampanya_iskontosu_tutar,
        toplam_iskonto_tutar, toplam_iskonto_oran, depocu_fiyati, birim_net_fiyat, birim_brut_fiyat, kdv_oran, kdv_tutar,
        vade_tarihi, kki_farki_var, fiyat_farki, recete_durumu, kki_farki, urun_efatura_kodu, fatura_genel_iskonto_tutar_payi,
        fatura_genel_iskonto_oran, satir_iskontosu, satir_tutari, toplam_psf_tutar, toplam_net_tutar, iade_kalem,
        edak_bildirim_durumu, edak_hata_durumu, siparis_id, kupon_var)
    values (
        _fatura_id, _urun_id, coalesce(_mal_adet, 0), coalesce(_mal_fazlasi_adet, 0), _fiyat_tarihi, coalesce(_kk_iskontosu_orani, 0),
        coalesce(_mf_iskontosu_orani, 0), coalesce(_aidiet_iskontosu_orani, 0), coalesce(_ticari_iskonto_orani, 0),
        coalesce(_ozel_iskonto_orani, 0), coalesce(_kampanya_iskontosu_orani, 0), coalesce(_kk_iskontosu_tutar, 0),
        coalesce(_mf_iskontosu_tutar, 0), coalesce(_aidiet_iskonto_tutar, 0), coalesce(_ticari_iskonto_tutar, 0),
        coalesce(_ozel_iskonto_tutar, 0), coalesce(_kampanya_iskontosu_tutar, 0), coalesce(_toplam_iskonto_tutar, 0),
        coalesce(_toplam_iskonto_oran, 0), coalesce(_depocu_fiyati, 0), coalesce(_birim_net_fiyat, 0), coalesce(_birim_brut_fiyat, 0),
        coalesce(_kdv_oran, 0), coalesce(_kdv_tutar, 0), _vade_tarihi, coalesce(_kki_farki_var, false), coalesce(_fiyat_farki, 0),
        coalesce(_recete_durumu, 0), coalesce(_kki_farki, 0), _urun_efatura_kodu, coalesce(_fatura_genel_iskonto_tutar_payi, 0),
        coalesce(_fatura_genel_iskonto_oran, 0), coalesce(_satir_iskontosu, 0), coalesce(_satir_tutari, 0),
        coalesce(_toplam_psf_tutar, 0), coalesce(_toplam_net_tutar, 0), coalesce(_iade_kalem, false),
        coalesce(_edak_bildirim_durumu, false), _edak_hata_durumu, coalesce(_siparis_id, 0), coalesce(_kupon_var, false))
    returning fatura_kalem_id into _yeni_id;

    if _adet > 0 then
        _iade := _fatura.islem_tipi = 4 or coalesce(_iade_kalem, false);
        perform fun_envanter_hareket_yaz(_urun_id, case when _iade then 4 else 0 end, _yeni_id, null, _adet, round(_net / _adet, 4),
            _fatura.fatura_tarih, 0, _kdv_oran);
    end if;
    return _yeni_id;
end;
$$;

-- Deletes a line (null: nothing): its trail row goes and the trail is rebuilt from its day, the
-- product's stock gives back what the line brought. Its QR codes stay: the builders delete a line this
-- way when a new line of the same product replaces it, and carry the codes over or collect them.
-- Returns the number of lines deleted.
create or replace function fun_fatura_kalem_delete(_fatura_kalem_id integer)
returns integer
language plpgsql
as $$
begin
    if not exists (select 1 from ralsarel_tbl_fatura_kalem where fatura_kalem_id = _fatura_kalem_id) then
        return 0;
    end if;
    perform fun_envanter_hareket_sil(array[0, 4], array[_fatura_kalem_id], null);
    delete from ralsarel_tbl_fatura_kalem where fatura_kalem_id = _fatura_kalem_id;
    return 1;
end;
$$;

-- Deletes the lines an edited invoice no longer has: the QR codes they brought into stock leave with
-- them (fun_qr_code_delete), then each line goes as above.
create or replace function fun_fatura_kalem_delete(_fatura_kalem_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _id integer;
    _adet integer := 0;
begin
    foreach _id in array coalesce(_fatura_kalem_id_list, '{}') loop
        perform fun_qr_code_delete(array(select q.qr_code_id from ralsarel_tbl_qr_kod q
                                         where q.alis_fatura_kalem_id = _id and q.satis_fatura_kalem_id = 0 and q.alim_iade_kalem_id = 0),
                                   array(select k.fatura_id from ralsarel_tbl_qr_kod q join ralsarel_tbl_fatura_kalem k on k.fatura_kalem_id = q.alis_fatura_kalem_id
                                         where q.alis_fatura_kalem_id = _id and q.satis_fatura_kalem_id = 0 and q.alim_iade_kalem_id = 0));
        _adet := _adet + fun_fatura_kalem_delete(_id);
    end loop;
    return _adet;
end;
$$;

-- Sets the product's warehouse price from its latest purchase line that has one; returns the product id.
create or replace function fun_mustahzar_depocu_fiyat_ayarla(_urun_id integer)
returns table (urun_id integer)
language sql
as $$
    update ralsarel_tbl_mustahzar_temel m set depocu_fiyat = s.depocu_fiyati
    from (select k.depocu_fiyati from ralsarel_tbl_fatura_kalem k join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
          where k.urun_id = _urun_id and f.islem_tipi <> 4 and not k.iade_kalem and k.depocu_fiyati > 0
          order by f.fatura_tarih desc, k.fatura_kalem_id desc limit 1) s
    where m.urun_id = _urun_id
    returning m.urun_id;
$$;

-- A QR code of a purchase return line (the code's fields in the row's order, alim_iade_kalem_id the
-- line, and the return's date): the code known in the system (in stock first) leaves the stock as
-- returned to the warehouse; one the system does not know is stored so. Returns its id.
create or replace function fun_qr_kod_alim_iade(
    _qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text,
    _karekod_durum integer, _alis_fatura_kalem_id integer, _urun_id integer, _alis_bildirimi boolean,
    _satis_fatura_kalem_id integer, _satis_bildirimi boolean, _takas_id integer, _takas_tipi integer,
    _takas_bildirimi boolean, _emanet_id integer, _stokta_mi boolean, _bulundugu_yer integer,
    _son_islem_its_kod integer, _aktif boolean, _alim_iade_kalem_id integer, _alim_iade_bildirimi boolean,
    _its_sonuc text, _manuel_karekod boolean, _iade_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _id integer;
    _yer integer := coalesce(nullif(_bulundugu_yer, 0), 5);
begin
    select q.qr_code_id into _id from ralsarel_tbl_qr_kod q
    where q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi)
    order by q.stokta_mi desc, q.qr_code_id desc limit 1;
    if _id is null then
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, karekod_durum, urun_id,
            stokta_mi, bulundugu_yer, aktif, alim_iade_kalem_id, alim_iade_bildirimi, its_sonuc, manuel_karekod)
        values (_global_ticaret_numarasi, _miad, _parti_numarasi, upper(_seri_numarasi), coalesce(_karekod_durum, 0),
            coalesce(nullif(_urun_id, 0), (select k.urun_id from ralsarel_tbl_fatura_kalem k where k.fatura_kalem_id = _alim_iade_kalem_id)),
            coalesce(_stokta_mi, false), _yer, coalesce(_aktif, true), coalesce(_alim_iade_kalem_id, 0),
            coalesce(_alim_iade_bildirimi, false), _its_sonuc, coalesce(_manuel_karekod, false))
        returning qr_code_id into _id;
    else
        update ralsarel_tbl_qr_kod set alim_iade_kalem_id = coalesce(_alim_iade_kalem_id, 0), stokta_mi = coalesce(_stokta_mi, false),
               bulundugu_yer = _yer, alim_iade_bildirimi = coalesce(_alim_iade_bildirimi, false), aktif = coalesce(_aktif, true)
        where qr_code_id = _id;
    end if;
    return _id;
end;
$$;

-- A QR code sent again with an edited purchase line: the code (by id, else by trade number and serial)
-- moves to the line with its fields; a code the system does not know is stored in stock. Returns its id.
create or replace function fun_qr_kod_update_or_insert(
    _qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text,
    _karekod_durum integer, _fatura_kalem_id integer)
returns integer
language plpgsql
as $$
declare
    _id integer;
begin
    select q.qr_code_id into _id from ralsarel_tbl_qr_kod q
    where (coalesce(_qr_code_id, 0) > 0 and q.qr_code_id = _qr_code_id)
       or (q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi))
    order by (q.qr_code_id = _qr_code_id) desc, q.qr_code_id desc limit 1;
    if _id is null then
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, karekod_durum,
            alis_fatura_kalem_id, urun_id, stokta_mi, bulundugu_yer, aktif)
        select _global_ticaret_numarasi, _miad, _parti_numarasi, upper(_seri_numarasi), coalesce(_karekod_durum, 0),
               _fatura_kalem_id, k.urun_id, true, 1, true
        from ralsarel_tbl_fatura_kalem k where k.fatura_kalem_id = _fatura_kalem_id
        returning qr_code_id into _id;
    else
        update ralsarel_tbl_qr_kod set global_ticaret_numarasi = _global_ticaret_numarasi, miad = coalesce(_miad, miad),
               parti_numarasi = _parti_numarasi, seri_numarasi = upper(_seri_numarasi), karekod_durum = coalesce(_karekod_durum, 0),
               alis_fatura_kalem_id = _fatura_kalem_id
        where qr_code_id = _id;
    end if;
    return _id;
end;
$$;

-- The same for an edited purchase return line: the code moves to the line as returned to the warehouse.
create or replace function fun_qr_kod_iade_update_or_insert(
    _qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text,
    _karekod_durum integer, _fatura_kalem_id integer)
returns integer
language plpgsql
as $$
declare
    _id integer;
begin
    select q.qr_code_id into _id from ralsarel_tbl_qr_kod q
    where (coalesce(_qr_code_id, 0) > 0 and q.qr_code_id = _qr_code_id)
       or (q.global_ticaret_numarasi = _global_ticaret_numarasi and upper(q.seri_numarasi) = upper(_seri_numarasi))
    order by (q.qr_code_id = _qr_code_id) desc, q.qr_code_id desc limit 1;
    if _id is null then
        insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, karekod_durum,
            urun_id, stokta_mi, bulundugu_yer, aktif, alim_iade_kalem_id)
        select _global_ticaret_numarasi, _miad, _parti_numarasi, upper(_seri_numarasi), coalesce(_karekod_durum, 0),
               k.urun_id, false, 5, true, _fatura_kalem_id
        from ralsarel_tbl_fatura_kalem k where k.fatura_kalem_id = _fatura_kalem_id
        returning qr_code_id into _id;
    else
        update ralsarel_tbl_qr_kod set miad = coalesce(_miad, miad), parti_numarasi = _parti_numarasi,
               karekod_durum = coalesce(_karekod_durum, 0), alim_iade_kalem_id = _fatura_kalem_id, stokta_mi = false,
               bulundugu_yer = 5
        where qr_code_id = _id;
    end if;
    return _id;
end;
$$;

-- After a purchase line's QR codes are stored: a code that is on a sale line (sold before its purchase
-- was entered) or held in trust for a patient is not in stock. Returns the number of codes set so.
create or replace function fun_qr_satis_kontrol_et(_fatura_kalem_id integer)
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    update ralsarel_tbl_qr_kod q
    set stokta_mi = false,
        bulundugu_yer = case when q.satis_fatura_kalem_id > 0 then 2 else 3 end
    where q.alis_fatura_kalem_id = _fatura_kalem_id and _fatura_kalem_id is not null
      and (q.satis_fatura_kalem_id > 0
           or exists (select 1 from ralsarel_tbl_emanet e where e.qr_code_id = q.qr_code_id and not e.kapandi));
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- The QR codes of a purchase invoice's lines that have left the stock (sold, held in trust, swapped or
-- returned to the warehouse): such a line can not lose them.
create or replace function fun_kaldirilamayacak_qr_kodlari_getir(_fatura_id integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select q.* from ralsarel_tbl_qr_kod q
    join ralsarel_tbl_fatura_kalem k on k.fatura_kalem_id = q.alis_fatura_kalem_id
    where k.fatura_id = _fatura_id
      and (q.satis_fatura_kalem_id > 0 or q.alim_iade_kalem_id > 0 or q.takas_id > 0 or q.bulundugu_yer not in (1, -1))
    order by q.qr_code_id;
$$;

-- QR codes taken off an edited purchase invoice (each with its invoice, at the same position): kept
-- among the deleted codes with the invoice's seller GLN, then deleted. Returns how many were deleted.
create or replace function fun_qr_code_delete(_qr_code_id_list integer[], _fatura_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    insert into ralsarel_tbl_qr_kod_silinenler (qr_code_id, global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi,
        status, iade_bildirimi, satici_gln)
    select q.qr_code_id, q.global_ticaret_numarasi, q.miad, q.parti_numarasi, q.seri_numarasi, 'Alış faturasından silindi',
           false, f.satici_gln
    from unnest(coalesce(_qr_code_id_list, '{}'), coalesce(_fatura_id_list, '{}')) as x(qr_code_id, fatura_id)
    join ralsarel_tbl_qr_kod q on q.qr_code_id = x.qr_code_id
    left join ralsarel_tbl_fatura f on f.fatura_id = x.fatura_id;
    delete from ralsarel_tbl_qr_kod where qr_code_id = any(coalesce(_qr_code_id_list, '{}'));
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- ---------------------------------------------------------------------------------------------
-- Purchase invoices: reading, deleting, checks
-- ---------------------------------------------------------------------------------------------

create or replace function fun_fatura_select(_fatura_id integer)
returns setof ralsarel_tbl_fatura
language sql stable
as $$
    select * from ralsarel_tbl_fatura where fatura_id = _fatura_id;
$$;

-- An invoice of the account by number, kind and year (an empty year: any).
create or replace function fun_fatura_select_by_fatura_no(_fatura_no text, _cari_id integer, _islem_tipi integer, _yil text)
returns setof ralsarel_tbl_fatura
language sql stable
as $$
    select * from ralsarel_tbl_fatura f
    where f.fatura_no = _fatura_no and f.cari_id = _cari_id and f.islem_tipi = _islem_tipi
      and (coalesce(_yil, '') = '' or extract(year from f.fatura_tarih)::integer::text = _yil)
    order by f.fatura_id desc;
$$;

-- An invoice of the account by its delivery note's number, kind and year (the note's date, else the
-- invoice's).
create or replace function fun_fatura_select_by_irsaliye_no(_irsaliye_no text, _cari_id integer, _islem_tipi integer, _yil text)
returns setof ralsarel_tbl_fatura
language sql stable
as $$
    select * from ralsarel_tbl_fatura f
    where f.irsaliye_no = _irsaliye_no and f.cari_id = _cari_id and f.islem_tipi = _islem_tipi
      and (coalesce(_yil, '') = '' or extract(year from coalesce(f.irsaliye_tarih, f.fatura_tarih))::integer::text = _yil)
    order by f.fatura_id desc;
$$;

create or replace function fun_fatura_select_by_kalem_id(_fatura_kalem_id integer)
returns setof ralsarel_tbl_fatura
language sql stable
as $$
    select f.* from ralsarel_tbl_fatura f join ralsarel_tbl_fatura_kalem k on k.fatura_id = f.fatura_id
    where k.fatura_kalem_id = _fatura_kalem_id;
$$;

create or replace function fun_fatura_select_last_id()
returns table (fatura_id integer)
language sql stable
as $$
    select coalesce(max(f.fatura_id), 0) from ralsarel_tbl_fatura f;
$$;

create or replace function fun_fatura_selectall()
returns setof ralsarel_view_faturalar
language sql stable
as $$
    select * from ralsarel_view_faturalar order by fatura_tarih desc, fatura_id desc;
$$;

create or replace function fun_fatura_view_select_by_id(_fatura_id integer)
returns setof ralsarel_view_faturalar
language sql stable
as $$
    select * from ralsarel_view_faturalar where fatura_id = _fatura_id;
$$;

-- The invoice list's filter (FaturaListesiFiltresi): 0, an empty text or "0" leaves a condition out.
-- _fatura_islem_tipi is the invoice's kind (1 purchase, 4 return); _fatura_fatura_tipi is fatura_tipi
-- + 1 (1 invoice, 2 invoice with delivery note, 3 delivery note); the days are compared without time;
-- the amounts bound the gross total (a maximum of 0: none); _kki_degisim and _fiyat_degisim are 1 for
-- a rise and 2 for a fall; _recete_turu "1" red, "2" green prescription products; the barcode (padded
-- to 14 digits) and the QR code (trade number and serial) pick invoices with such a line; _uts_bilgi
-- picks invoices with lines of UTS products.
create or replace function fun_fatura_view_select_filtered(
    _fatura_cari_id integer, _fatura_islem_tipi integer, _fatura_fatura_tipi integer, _fatura_tarih_baslangic timestamp,
    _fatura_tarih_bitis timestamp, _fatura_tutar_min numeric, _fatura_tutar_max numeric, _kki_degisim integer,
    _fiyat_degisim integer, _recete_turu text, _fatura_numarasi text, _barcode text, _seri_numarasi text,
    _global_ticaret_numarasi text, _uts_bilgi boolean)
returns setof ralsarel_view_faturalar
language sql stable
as $$
    select v.* from ralsarel_view_faturalar v
    where (coalesce(_fatura_cari_id, 0) = 0 or v.cari_id = _fatura_cari_id)
      and (coalesce(_fatura_islem_tipi, 0) = 0 or v.islem_tipi = _fatura_islem_tipi)
      and (coalesce(_fatura_fatura_tipi, 0) = 0 or v.fatura_tipi = _fatura_fatura_tipi - 1)
      and v.fatura_tarih::date between coalesce(_fatura_tarih_baslangic, '1980-01-01')::date and coalesce(_fatura_tarih_bitis, '2100-01-01')::date
      and (coalesce(_fatura_tutar_min, 0) = 0 or v.toplam_brut_fiyat >= _fatura_tutar_min)
      and (coalesce(_fatura_tutar_max, 0) = 0 or v.toplam_brut_fiyat <= _fatura_tutar_max)
      and (coalesce(_kki_degisim, 0) = 0 or (_kki_degisim = 1 and v.kki_artis) or (_kki_degisim = 2 and v.kki_dusus))
      and (coalesce(_fiyat_degisim, 0) = 0 or (_fiyat_degisim = 1 and v.fiyat_artis) or (_fiyat_degisim = 2 and v.fiyat_dusus))
      and (coalesce(_recete_turu, '0') in ('', '0') or (_recete_turu = '1' and v.kirmizi_recete) or (_recete_turu = '2' and v.yesil_recete))
      and (coalesce(_fatura_numarasi, '') = '' or v.fatura_no = _fatura_numarasi or v.irsaliye_no = _fatura_numarasi)
      and (coalesce(_barcode, '') = '' or exists (
            select 1 from ralsarel_tbl_fatura_kalem k join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
            where k.fatura_id = v.fatura_id and lpad(m.urun_barkod, 14, '0') = lpad(_barcode, 14, '0')))
      and (coalesce(_seri_numarasi, '') = '' or exists (
            select 1 from ralsarel_tbl_qr_kod q join ralsarel_tbl_fatura_kalem k
              on k.fatura_kalem_id in (q.alis_fatura_kalem_id, q.alim_iade_kalem_id)
            where k.fatura_id = v.fatura_id and upper(q.seri_numarasi) = upper(_seri_numarasi)
              and (coalesce(_global_ticaret_numarasi, '') = '' or q.global_ticaret_numarasi = _global_ticaret_numarasi)))
      and (not coalesce(_uts_bilgi, false) or exists (
            select 1 from ralsarel_tbl_fatura_kalem k join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
            where k.fatura_id = v.fatura_id and m.uts_urun))
    order by v.fatura_tarih desc, v.fatura_id desc;
$$;

create or replace function fun_fatura_select_filtered_barcode_and_qrcode(
    _fatura_cari_id integer, _fatura_islem_tipi integer, _fatura_fatura_tipi integer, _fatura_tarih_baslangic timestamp,
    _fatura_tarih_bitis timestamp, _fatura_tutar_min numeric, _fatura_tutar_max numeric, _kki_degisim integer,
    _fiyat_degisim integer, _recete_turu text, _fatura_numarasi text, _barcode text, _seri_numarasi text,
    _global_ticaret_numarasi text, _uts_bilgi boolean)
returns setof ralsarel_view_faturalar
language sql stable
as $$
    select * from fun_fatura_view_select_filtered(_fatura_cari_id, _fatura_islem_tipi, _fatura_fatura_tipi,
        _fatura_tarih_baslangic, _fatura_tarih_bitis, _fatura_tutar_min, _fatura_tutar_max, _kki_degisim, _fiyat_degisim,
        _recete_turu, _fatura_numarasi, _barcode, _seri_numarasi, _global_ticaret_numarasi, _uts_bilgi);
$$;

-- The lines of an invoice, of a list of invoices, and of an invoice checked against its date and kind
-- (an unset date or kind: not checked).
create or replace function fun_fatura_kalem_get_by_fatura_id(_fatura_id integer)
returns setof ralsarel_view_faturakalemler
language sql stable
as $$
    select * from ralsarel_view_faturakalemler where fatura_id = _fatura_id order by fatura_kalem_id;
$$;

create or replace function fun_fatura_kalem_get_by_fatura_id_list(_fatura_id integer[])
returns setof ralsarel_view_faturakalemler
language sql stable
as $$
    select * from ralsarel_view_faturakalemler where fatura_id = any(_fatura_id) order by fatura_id, fatura_kalem_id;
$$;

create or replace function fun_fatura_kalem_get_by_fatura_info(_fatura_id integer, _fatura_tarih timestamp, _islem_tipi integer)
returns setof ralsarel_view_faturakalemler
language sql stable
as $$
    select v.* from ralsarel_view_faturakalemler v join ralsarel_tbl_fatura f on f.fatura_id = v.fatura_id
    where v.fatura_id = _fatura_id
      and (_fatura_tarih is null or _fatura_tarih < '1980-01-02' or f.fatura_tarih::date = _fatura_tarih::date)
      and (coalesce(_islem_tipi, 0) = 0 or f.islem_tipi = _islem_tipi)
    order by v.fatura_kalem_id;
$$;

-- Invoices of the warehouses' bills (numbers, kinds, years and accounts at the same position): a
-- bill's kind from the e-invoice import (5 e-warehouse, 6 other) matches either kind of invoice.
create or replace function fun_fatura_select_by_fatura_no_list(_fatura_no_list text[], _islem_tipi_list integer[], _yil_list text[], _cari_id_list integer[])
returns setof ralsarel_tbl_fatura
language sql stable
as $$
    select distinct f.* from ralsarel_tbl_fatura f
    join unnest(_fatura_no_list, _islem_tipi_list, _yil_list, _cari_id_list) as x(fatura_no, islem_tipi, yil, cari_id)
      on f.fatura_no = x.fatura_no and f.cari_id = x.cari_id
     and (x.islem_tipi in (5, 6) or f.islem_tipi = x.islem_tipi)
     and (coalesce(x.yil, '') = '' or extract(year from f.fatura_tarih)::integer::text = x.yil);
$$;

create or replace function fun_fatura_silinenler_select_by_fatura_no_list(_fatura_no_list text[], _islem_tipi_list integer[], _yil_list text[], _cari_id_list integer[])
returns setof ralsarel_tbl_fatura_silinenler
language sql stable
as $$
    select distinct f.* from ralsarel_tbl_fatura_silinenler f
    join unnest(_fatura_no_list, _islem_tipi_list, _yil_list, _cari_id_list) as x(fatura_no, islem_tipi, yil, cari_id)
      on f.fatura_no = x.fatura_no and f.cari_id = x.cari_id
     and (x.islem_tipi in (5, 6) or f.islem_tipi = x.islem_tipi)
     and (coalesce(x.yil, '') = '' or extract(year from f.fatura_tarih)::integer::text = x.yil);
$$;

-- Purchase invoices with a line of the product of the barcode (its own or an extra barcode, leading
-- zeros aside), and with a line that carries the QR code (by id, else by trade number and serial).
create or replace function fun_fatura_by_barcod_select(_barcod text)
returns table (fatura_id integer)
language sql stable
as $$
    select distinct k.fatura_id from ralsarel_tbl_fatura_kalem k
    where k.urun_id in (select m.urun_id from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(_barcod, '0')
                        union select b.urun_id from ralsarel_tbl_ek_barkod b where ltrim(b.urun_barkod, '0') = ltrim(_barcod, '0'))
    order by 1;
$$;

create or replace function fun_fatura_by_qr_select(_qr_code_id integer, _global_ticaret_numarasi text, _miad timestamp,
    _parti_numarasi text, _seri_numarasi text)
returns table (fatura_id integer)
language sql stable
as $$
    select distinct k.fatura_id from ralsarel_tbl_qr_kod q
    join ralsarel_tbl_fatura_kalem k on k.fatura_kalem_id in (q.alis_fatura_kalem_id, q.alim_iade_kalem_id)
    where (coalesce(_qr_code_id, 0) > 0 and q.qr_code_id = _qr_code_id)
       or (coalesce(_qr_code_id, 0) = 0 and q.global_ticaret_numarasi = _global_ticaret_numarasi
           and upper(q.seri_numarasi) = upper(_seri_numarasi))
    order by 1;
$$;

-- Deletes purchase invoices one after another: each is kept among the deleted invoices with its lines,
-- its lines go (stock and trail follow), its QR codes still in stock are kept among the deleted codes
-- and go, the codes it returned to the warehouse come back to stock, and its account movements go. An
-- invoice with a QR code that has left the stock is refused. Returns the ids deleted.
create or replace function fun_fatura_list_delete_sequential(_fatura_id_list integer[])
returns table (fatura_id integer)
language plpgsql
as $$
declare
    _id integer;
    _fatura ralsarel_tbl_fatura;
begin
    foreach _id in array coalesce(_fatura_id_list, '{}') loop
        select * into _fatura from ralsarel_tbl_fatura f where f.fatura_id = _id;
        if not found then
            continue;
        end if;
        if exists (select 1 from fun_kaldirilamayacak_qr_kodlari_getir(_id)) then
            raise exception 'Faturanın stoktan çıkmış karekodları var: %', _fatura.fatura_no;
        end if;
        insert into ralsarel_tbl_fatura_silinenler select (_fatura).*;
        insert into ralsarel_tbl_fatura_kalem_silinenler (fatura_kalem_id, fatura_id, urun_id, mal_adet, mal_fazlasi_adet,
            fiyat_tarihi, kk_iskontosu_orani, mf_iskontosu_orani, aidiet_iskontosu_orani, ticari_iskonto_orani, ozel_iskonto_orani,
            kampanya_iskontosu_orani, kk_iskontosu_tutar, mf_iskontosu_tutar, aidiet_iskonto_tutar, ticari_iskonto_tutar,
            ozel_iskonto_tutar, kampanya_iskontosu_tutar, toplam_iskonto_tutar, toplam_iskonto_oran, depocu_fiyati,
            birim_net_fiyat, birim_brut_fiyat, kdv_oran, kdv_tutar, vade_tarihi, kki_farki_var, fiyat_farki, recete_durumu,
            kki_farki, urun_efatura_kodu, fatura_genel_iskonto_tutar_payi, fatura_genel_iskonto_oran, satir_iskontosu,
            satir_tutari, toplam_psf_tutar, toplam_net_tutar, iade_kalem, edak_bildirim_durumu, edak_hata_durumu, siparis_id)
        select k.fatura_kalem_id, k.fatura_id, k.urun_id, k.mal_adet, k.mal_fazlasi_adet, k.fiyat_tarihi, k.kk_iskontosu_orani,
            k.mf_iskontosu_orani, k.aidiet_iskontosu_orani, k.ticari_iskonto_orani, k.ozel_iskonto_orani, k.kampanya_iskontosu_orani,
            k.kk_iskontosu_tutar, k.mf_iskontosu_tutar, k.aidiet_iskonto_tutar, k.ticari_iskonto_tutar, k.ozel_iskonto_tutar,
            k.kampanya_iskontosu_tutar, k.toplam_iskonto_tutar, k.toplam_iskonto_oran, k.depocu_fiyati, k.birim_net_fiyat,
            k.birim_brut_fiyat, k.kdv_oran, k.kdv_tutar, k.vade_tarihi, k.kki_farki_var, k.fiyat_farki, k.recete_durumu,
            k.kki_farki, k.urun_efatura_kodu, k.fatura_genel_iskonto_tutar_payi, k.fatura_genel_iskonto_oran, k.satir_iskontosu,
            k.satir_tutari, k.toplam_psf_tutar, k.toplam_net_tutar, k.iade_kalem, k.edak_bildirim_durumu, k.edak_hata_durumu,
            k.siparis_id
        from ralsarel_tbl_fatura_kalem k where k.fatura_id = _id;
        perform fun_qr_code_delete(array(select q.qr_code_id from ralsarel_tbl_qr_kod q
                                         join ralsarel_tbl_fatura_kalem k on k.fatura_kalem_id = q.alis_fatura_kalem_id
                                         where k.fatura_id = _id),
                                   array(select _id from ralsarel_tbl_qr_kod q
                                         join ralsarel_tbl_fatura_kalem k on k.fatura_kalem_id = q.alis_fatura_kalem_id
                                         where k.fatura_id = _id));
        update ralsarel_tbl_qr_kod q set alim_iade_kalem_id = 0, alim_iade_bildirimi = false, stokta_mi = true, bulundugu_yer = 1
        from ralsarel_tbl_fatura_kalem k where k.fatura_kalem_id = q.alim_iade_kalem_id and k.fatura_id = _id;
        perform fun_fatura_kalem_delete(array(select k.fatura_kalem_id from ralsarel_tbl_fatura_kalem k where k.fatura_id = _id));
        delete from ralsarel_tbl_cari_hareket_v2 h where h.islem_id = _id and h.islem_tipi in (1, -4);
        delete from ralsarel_tbl_fatura f where f.fatura_id = _id;
        fatura_id := _id;
        return next;
    end loop;
end;
$$;

-- The QR codes of a purchase (_alis_islem_tipi 1) or a purchase return (4) that do not fit it (the
-- codes' fields at the same position, miad as yyyy-MM-dd): for a purchase, a code already in stock
-- from another invoice; for a return, a known code that is not in stock (and not on this return).
create or replace function fun_qr_code_alis_uygun_olmayan_kontrol(_global_ticaret_numarasi_list text[], _miad_list text[],
    _parti_numarasi_list text[], _seri_numarasi_list text[], _alis_fatura_id integer, _alis_islem_tipi integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select distinct q.* from ralsarel_tbl_qr_kod q
    join unnest(_global_ticaret_numarasi_list, _seri_numarasi_list) as x(gtin, seri)
      on q.global_ticaret_numarasi = x.gtin and upper(q.seri_numarasi) = upper(x.seri)
    left join ralsarel_tbl_fatura_kalem a on a.fatura_kalem_id = q.alis_fatura_kalem_id
    left join ralsarel_tbl_fatura_kalem i on i.fatura_kalem_id = q.alim_iade_kalem_id
    where case when _alis_islem_tipi = 4
               then not q.stokta_mi and i.fatura_id is distinct from _alis_fatura_id
               else q.stokta_mi and a.fatura_id is distinct from _alis_fatura_id end;
$$;

-- Lines of a purchase that differ from the basket order they came from (siparis_id): warehouse price,
-- quantity, free goods or due date.
create or replace function fun_alis_siparis_kontrol(_fatura_kalem_list integer[])
returns table (urun_adi text, fatura_no text, depocu_fiyat_kalem numeric, depocu_fiyat_siparis numeric,
    mal_adet_kalem integer, mal_adet_siparis integer, mal_fazlasi_kalem integer, mal_fazlasi_siparis integer,
    vade_tarihi_kalem timestamp, vade_tarihi_siparis timestamp)
language sql stable
as $$
    select m.urun_adi::text, f.fatura_no::text, k.depocu_fiyati, s.depocu_fiyati, k.mal_adet,
           coalesce(nullif(s.siparis_urun_adet, 0), s.miktar), k.mal_fazlasi_adet, s.mal_fazlasi,
           coalesce(k.vade_tarihi, f.fatura_tarih), coalesce(s.vade_tarihi, k.vade_tarihi, f.fatura_tarih)
    from ralsarel_tbl_fatura_kalem k
    join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
    join ralsarel_tbl_urun_siparis s on s.id = k.siparis_id
    left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
    where k.fatura_kalem_id = any(_fatura_kalem_list) and k.siparis_id > 0
      and (k.depocu_fiyati <> s.depocu_fiyati or k.mal_adet <> coalesce(nullif(s.siparis_urun_adet, 0), s.miktar)
           or k.mal_fazlasi_adet <> s.mal_fazlasi or k.vade_tarihi::date is distinct from coalesce(s.vade_tarihi, k.vade_tarihi)::date)
    order by k.fatura_kalem_id;
$$;

-- The product's latest purchase line (not a return).
create or replace function fun_urun_son_alis_select(_urun_id integer)
returns setof ralsarel_tbl_fatura_kalem
language sql stable
as $$
    select k.* from ralsarel_tbl_fatura_kalem k join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
    where k.urun_id = _urun_id and f.islem_tipi <> 4 and not k.iade_kalem
    order by f.fatura_tarih desc, k.fatura_kalem_id desc limit 1;
$$;

-- The profit rate of the product's group (the first group it is in that has one).
create or replace function fun_urun_grup_karlilik_select_by_urun_id(_urun_id integer)
returns table (kar_oran numeric)
language sql stable
as $$
    select g.kar_oran from ralsarel_tbl_urun_grup_mustahzar_temel gm join ralsarel_tbl_urun_grup g on g.id = gm.urun_grup_id
    where gm.urun_id = _urun_id and g.kar_oran <> 0
    order by gm.id limit 1;
$$;

-- For each product, its equivalents (same equivalence group) with the nearest expiry among their QR
-- codes in stock; the expiries sent with the products do not narrow the list.
create or replace function fun_min_miad_with_esdeger(_urun_id_list integer[], _miad_list integer[])
returns table (secili_urun_id integer, urun_id integer, miad timestamp, esdeger text)
language sql stable
as $$
with grup as (
    select distinct on (g.urun_id) g.urun_id, g.esgrup
    from ralsarel_tbl_mustahzar_esgrup g
    where coalesce(g.esgrup, '') <> ''
    order by g.urun_id, g.tarih desc nulls last, g.id desc
)
select s.urun_id, e.urun_id, min(q.miad), s.esgrup::text
from grup s
join grup e on e.esgrup = s.esgrup
join ralsarel_tbl_qr_kod q on q.urun_id = e.urun_id and q.stokta_mi and q.miad is not null
where s.urun_id = any(_urun_id_list)
group by s.urun_id, e.urun_id, s.esgrup
order by 1, 3;
$$;

-- ---------------------------------------------------------------------------------------------
-- Paying purchase invoices (their account movements: islem_tipi 1, islem_id the invoice)
-- ---------------------------------------------------------------------------------------------

-- The invoices of the list that have been paid (a movement of theirs closed), with what was paid in
-- cash, by card, cheque or bond and what is left.
create or replace function fun_alis_fatura_odeme_bilgisi_getir(_fatura_id integer[])
returns table (fatura_id integer, cari_id integer, cari_adi text, fatura_tarihi timestamp, fatura_no text, fatura_tutar numeric,
    nakit_odenen numeric, kredi_karti_odenen numeric, cek_tutar numeric, senet_tutar numeric, kredi_karti_id integer,
    cek_vade_tarihi timestamp, senet_vade_tarihi timestamp, toplam_odeme_tutar numeric, kalan_borc numeric)
language sql stable
as $$
    select f.fatura_id, f.cari_id, v.cari_adi, f.fatura_tarih, f.fatura_no::text, f.toplam_brut_fiyat,
           coalesce(sum(h.tutar) filter (where h.odeme_tipi = 1), 0), coalesce(sum(h.tutar) filter (where h.odeme_tipi = 2), 0),
           coalesce(sum(h.tutar) filter (where h.odeme_tipi = 3), 0), coalesce(sum(h.tutar) filter (where h.odeme_tipi = 4), 0),
           coalesce(max(h.kredi_karti_id), 0), max(h.vade_tarihi) filter (where h.odeme_tipi = 3),
           max(h.vade_tarihi) filter (where h.odeme_tipi = 4), coalesce(sum(h.tutar), 0),
           f.toplam_brut_fiyat - coalesce(sum(h.tutar), 0)
    from ralsarel_tbl_fatura f
    join ralsarel_view_faturalar v on v.fatura_id = f.fatura_id
    join lateral (select x.odeme_tipi, x.kredi_karti_id, x.vade_tarihi,
                         coalesce(nullif(x.alacak, 0), nullif(x.borc, 0), abs(x.tutar)) as tutar
                  from ralsarel_tbl_cari_hareket_v2 x
                  where x.islem_tipi = 1 and x.islem_id = f.fatura_id and x.kapatildi) h on true
    where f.fatura_id = any(_fatura_id)
    group by f.fatura_id, v.cari_adi;
$$;

-- Closes the debt of the invoices: all their movements are closed.
create or replace function fun_fatura_borc_kapat(_fatura_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    update ralsarel_tbl_cari_hareket_v2 set kapatildi = true
    where islem_tipi = 1 and islem_id = any(_fatura_id_list) and not kapatildi;
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- Whether the invoice's debt is closed: it has movements and none is open.
create or replace function fun_fatura_kapandi_select(_fatura_id integer)
returns table (kapandi boolean)
language sql stable
as $$
    select count(*) > 0 and bool_and(h.kapatildi) from ralsarel_tbl_cari_hareket_v2 h
    where h.islem_tipi = 1 and h.islem_id = _fatura_id;
$$;

-- Closes the chosen due-date movements of one account, and the payment movement that closes them.
create or replace function fun_fatura_vade_kapat(_vade_hareket_list integer[], _cari_id integer, _cari_hareket_id integer)
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    update ralsarel_tbl_cari_hareket_v2 set kapatildi = true
    where id = any(_vade_hareket_list) and cari_id = _cari_id;
    get diagnostics _adet = row_count;
    update ralsarel_tbl_cari_hareket_v2 set kapatildi = true where id = _cari_hareket_id and coalesce(_cari_hareket_id, 0) > 0;
    return _adet;
end;
$$;

-- Reopens closed movements (the invoices' due dates or payments) by id.
create or replace function fun_fatura_kapatma_iptal(_cari_hareket_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _adet integer;
begin
    update ralsarel_tbl_cari_hareket_v2 set kapatildi = false where id = any(_cari_hareket_id_list) and kapatildi;
    get diagnostics _adet = row_count;
    return _adet;
end;
$$;

-- ---------------------------------------------------------------------------------------------
-- QR codes of a line, sales looked up from the bill screens
-- ---------------------------------------------------------------------------------------------

-- The QR codes of a purchase line (or a return line), and of those the ones not sold.
create or replace function fun_qr_kod_select_byfaturakalemid(faturakalemid integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod q
    where q.alis_fatura_kalem_id = faturakalemid or q.alim_iade_kalem_id = faturakalemid
    order by q.qr_code_id;
$$;

create or replace function fun_qr_kod_satilmamis_select_byfaturakalemid(faturakalemid integer)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
    select * from ralsarel_tbl_qr_kod q
    where q.alis_fatura_kalem_id = faturakalemid and q.satis_fatura_kalem_id = 0 and q.bulundugu_yer <> 2
    order by q.qr_code_id;
$$;

create or replace function fun_satis_fatura_select_by_id(_id integer)
returns setof ralsarel_tbl_satis_fatura
language sql stable
as $$
    select * from ralsarel_tbl_satis_fatura where id = _id;
$$;

create or replace function fun_satis_fatura_get_by_kalem_id(_satis_kalem_id integer)
returns setof ralsarel_tbl_satis_fatura
language sql stable
as $$
    select s.* from ralsarel_tbl_satis_fatura s join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = s.id
    where k.id = _satis_kalem_id;
$$;

-- The sale of a prescription's transaction number.
create or replace function fun_satis_fatura_id_select_by_islem_no(_islem_no text)
returns table (fatura_id integer)
language sql stable
as $$
    select r.fatura_id from ralsarel_tbl_satis_recete r where r.islem_no = _islem_no order by r.id desc limit 1;
$$;

-- The patient, date and sale of a prescription, by its transaction number or its e-prescription number.
create or replace function fun_satis_recete_ozet_bilgi(_recete_numarasi text)
returns table (hasta_adi text, islem_tarihi timestamp, fatura_id integer)
language sql stable
as $$
    select coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text,
           coalesce(r.islem_tarihi, s.satis_tarih), r.fatura_id
    from ralsarel_tbl_satis_recete r
    left join ralsarel_tbl_satis_fatura s on s.id = r.fatura_id
    left join ralsarel_tbl_cari_hasta h on h.id = coalesce(nullif(r.hasta_id, 0), s.hasta_id)
    where r.islem_no = _recete_numarasi or r.erecete_no = _recete_numarasi
    order by r.id desc limit 1;
$$;

-- What a sale gave of each product: quantity and the gross line total after every discount.
create or replace function fun_satis_fatura_kalem_ozet_getby_fatura_id(_satis_fatura_id integer)
returns table (urun_id integer, verilen_adet integer, gecerli_brut_satir_tutari numeric)
language sql stable
as $$
    select k.urun_id, sum(k.verilen_adet)::integer, sum(k.kalem_tum_iskontolar_sonrasi_brut_tutar)
    from ralsarel_tbl_satis_fatura_kalem k where k.satis_fatura_id = _satis_fatura_id
    group by k.urun_id order by k.urun_id;
$$;

-- The id of the user's latest sale (a user id of 0 or less: anyone's); with filtre, of a sale with the
-- prescription and Medula flags given.
create or replace function fun_satis_fatura_select_last_id(user_id integer, filtre boolean, receteli boolean, medulali boolean)
returns table (id integer)
language sql stable
as $$
    select coalesce(max(s.id), 0) from ralsarel_tbl_satis_fatura s
    where (coalesce(fun_satis_fatura_select_last_id.user_id, 0) <= 0
           or exists (select 1 from ralsarel_tbl_satis_kullanici_bilgi b
                      where b.satis_fatura_id = s.id and b.kullanici_id = fun_satis_fatura_select_last_id.user_id))
      and (not coalesce(fun_satis_fatura_select_last_id.filtre, false)
           or (s.receteli = fun_satis_fatura_select_last_id.receteli and s.medulali = fun_satis_fatura_select_last_id.medulali));
$$;

-- Sales with a line of the product of the barcode, with a line that carries the QR code, and by the
-- number of their invoice (_durum null: any state).
create or replace function fun_satis_fatura_by_barcod_select(_barcod text)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste v
    where v.id in (select k.satis_fatura_id from ralsarel_tbl_satis_fatura_kalem k
                   where k.urun_id in (select m.urun_id from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(_barcod, '0')
                                       union select b.urun_id from ralsarel_tbl_ek_barkod b where ltrim(b.urun_barkod, '0') = ltrim(_barcod, '0')))
    order by v.satis_tarih desc, v.id desc;
$$;

create or replace function fun_satis_fatura_by_qr_select(_id integer, _global_ticaret_numarasi text, _miad timestamp,
    _parti_numarasi text, _seri_numarasi text)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste v
    where v.id in (select k.satis_fatura_id from ralsarel_tbl_qr_kod q
                   join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id
                   where (coalesce(_id, 0) > 0 and q.qr_code_id = _id)
                      or (coalesce(_id, 0) = 0 and q.global_ticaret_numarasi = _global_ticaret_numarasi
                          and upper(q.seri_numarasi) = upper(_seri_numarasi)))
    order by v.satis_tarih desc, v.id desc;
$$;

create or replace function fun_satis_fatura_by_faturano_select(_fatura_no text, _durum integer)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
    select v.* from ralsarel_view_satis_liste v
    where v.fatura_no = _fatura_no and (_durum is null or v.durum = _durum)
    order by v.satis_tarih desc, v.id desc;
$$;

-- The documents of a sale (BelgeTipi): its invoice, issued (0), then its receipts (1).
create or replace function fun_satis_fatura_belge_select_by_fatura_id(_id integer)
returns table (islem_id integer, islem_tipi integer, belge_tarihi timestamp, belge_tipi text, belge_tipi_id integer)
language plpgsql stable
as $$
begin
    return query
    select s.id, s.islem_tipi, f.fatura_tarihi, 'E-Fatura/E-Arşiv'::text, 0
    from ralsarel_tbl_satis_fatura s join ralsarel_tbl_kesilen_fatura f on f.islem_id = s.id and not f.iptal_mi
    where s.id = _id
    union all
    select s.id, s.islem_tipi, x.fis_tarihi, 'Fiş'::text, 1
    from ralsarel_tbl_satis_fatura s join ralsarel_tbl_fis x on x.islem_id = s.id
    where s.id = _id
    order by 5, 3;
end;
$$;

-- ---------------------------------------------------------------------------------------------
-- Expense invoices and expense items
-- ---------------------------------------------------------------------------------------------

create or replace function fun_genel_gider_fatura_insert(_gg_fatura_id integer, _cari_id integer, _fatura_tarihi timestamp,
    _toplam_tutar numeric, _aciklama text, _fatura_no text, _satis_fatura_id integer)
returns table (gg_fatura_id integer)
language sql
as $$
    insert into ralsarel_tbl_genel_gider_fatura (cari_id, fatura_tarihi, toplam_tutar, aciklama, fatura_no, satis_fatura_id)
    values (coalesce(_cari_id, 0), case when _fatura_tarihi > '1980-01-01' then _fatura_tarihi else localtimestamp end,
            coalesce(_toplam_tutar, 0), _aciklama, _fatura_no, coalesce(_satis_fatura_id, 0))
    returning ralsarel_tbl_genel_gider_fatura.gg_fatura_id;
$$;

create or replace function fun_genel_gider_fatura_update(_gg_fatura_id integer, _cari_id integer, _fatura_tarihi timestamp,
    _toplam_tutar numeric, _aciklama text, _fatura_no text, _satis_fatura_id integer)
returns table (gg_fatura_id integer)
language sql
as $$
    update ralsarel_tbl_genel_gider_fatura g set cari_id = coalesce(_cari_id, 0),
           fatura_tarihi = case when _fatura_tarihi > '1980-01-01' then _fatura_tarihi else g.fatura_tarihi end,
           toplam_tutar = coalesce(_toplam_tutar, 0), aciklama = _aciklama, fatura_no = _fatura_no,
           satis_fatura_id = coalesce(_satis_fatura_id, 0)
    where g.gg_fatura_id = _gg_fatura_id
    returning g.gg_fatura_id;
$$;

-- Deletes an expense invoice with its account movements (its lines go first, one by one).
create or replace function fun_genel_gider_fatura_delete(_gg_fatura_id integer)
returns table (gg_fatura_id integer)
language plpgsql
as $$
begin
    delete from ralsarel_tbl_cari_hareket_v2 h where h.islem_tipi = -2 and h.islem_id = _gg_fatura_id;
    delete from ralsarel_tbl_genel_gider_fatura_kalemler k where k.gg_fatura_id = _gg_fatura_id;
    return query delete from ralsarel_tbl_genel_gider_fatura g where g.gg_fatura_id = _gg_fatura_id returning g.gg_fatura_id;
end;
$$;

-- The sale that took the expense's products out of stock.
create or replace function fun_genel_gider_fatura_satis_insert(_gg_fatura_id integer, _satis_fatura_id integer)
returns table (gg_fatura_id integer)
language sql
as $$
    update ralsarel_tbl_genel_gider_fatura g set satis_fatura_id = coalesce(_satis_fatura_id, 0)
    where g.gg_fatura_id = _gg_fatura_id
    returning g.gg_fatura_id;
$$;

create or replace function fun_genel_gider_fatura_select(_gg_fatura_id integer)
returns setof ralsarel_tbl_genel_gider_fatura
language sql stable
as $$
    select * from ralsarel_tbl_genel_gider_fatura where gg_fatura_id = _gg_fatura_id;
$$;

create or replace function fun_genel_gider_fatura_selectall()
returns setof ralsarel_tbl_genel_gider_fatura
language sql stable
as $$
    select * from ralsarel_tbl_genel_gider_fatura order by fatura_tarihi desc, gg_fatura_id desc;
$$;

-- Expense invoices of an account (0: any), of the days between the dates and with a line of an expense
-- item (0: any).
create or replace function fun_gg_fatura_filtre(_cari_id integer, _start_date timestamp, _end_date timestamp, _gg_kalem_id integer)
returns setof ralsarel_view_genel_gider_fatura
language sql stable
as $$
    select v.* from ralsarel_view_genel_gider_fatura v
    where (coalesce(_cari_id, 0) = 0 or v.cari_id = _cari_id)
      and v.fatura_tarihi::date between coalesce(_start_date, '1980-01-01')::date and coalesce(_end_date, '2100-01-01')::date
      and (coalesce(_gg_kalem_id, 0) = 0 or exists (select 1 from ralsarel_tbl_genel_gider_fatura_kalemler k
                                                      where k.gg_fatura_id = v.gg_fatura_id and k.gg_kalem_id = _gg_kalem_id))
    order by v.fatura_tarihi desc, v.gg_fatura_id desc;
$$;

create or replace function fun_genel_gider_fatura_kalem_insert(_gg_fatura_kalem_id integer, _gg_fatura_id integer, _urun_adi text,
    _icsel_miktar text, _miktar integer, _tutar numeric, _gg_kalem_id integer, _kdv numeric, _toplam_tutar numeric,
    _net_toplam_tutar numeric, _net_tutar numeric)
returns table (gg_fatura_kalem_id integer)
language sql
as $$
    insert into ralsarel_tbl_genel_gider_fatura_kalemler (gg_fatura_id, urun_adi, icsel_miktar, miktar, tutar, gg_kalem_id, kdv,
        toplam_tutar, net_toplam_tutar, net_tutar)
    values (_gg_fatura_id, _urun_adi, _icsel_miktar, coalesce(_miktar, 0), coalesce(_tutar, 0), coalesce(_gg_kalem_id, 0),
        coalesce(_kdv, 0), coalesce(_toplam_tutar, 0), coalesce(_net_toplam_tutar, 0), coalesce(_net_tutar, 0))
    returning ralsarel_tbl_genel_gider_fatura_kalemler.gg_fatura_kalem_id;
$$;

create or replace function fun_genel_gider_fatura_kalem_update(_gg_fatura_kalem_id integer, _gg_fatura_id integer, _urun_adi text,
    _icsel_miktar text, _miktar integer, _tutar numeric, _gg_kalem_id integer, _kdv numeric, _toplam_tutar numeric,
    _net_toplam_tutar numeric, _net_tutar numeric)
returns table (gg_fatura_kalem_id integer)
language sql
as $$
    update ralsarel_tbl_genel_gider_fatura_kalemler k set gg_fatura_id = _gg_fatura_id, urun_adi = _urun_adi,
           icsel_miktar = _icsel_miktar, miktar = coalesce(_miktar, 0), tutar = coalesce(_tutar, 0),
           gg_kalem_id = coalesce(_gg_kalem_id, 0), kdv = coalesce(_kdv, 0), toplam_tutar = coalesce(_toplam_tutar, 0),
           net_toplam_tutar = coalesce(_net_toplam_tutar, 0), net_tutar = coalesce(_net_tutar, 0)
    where k.gg_fatura_kalem_id = _gg_fatura_kalem_id
    returning k.gg_fatura_kalem_id;
$$;

create or replace function fun_gg_fatura_kalem_delete(_gg_fatura_kalem_id integer)
returns table (gg_fatura_kalem_id integer)
language sql
as $$
    delete from ralsarel_tbl_genel_gider_fatura_kalemler k where k.gg_fatura_kalem_id = _gg_fatura_kalem_id
    returning k.gg_fatura_kalem_id;
$$;

create or replace function fun_genel_gider_fatura_kalem_select(_gg_fatura_id integer)
returns setof ralsarel_tbl_genel_gider_fatura_kalemler
language sql stable
as $$
    select * from ralsarel_tbl_genel_gider_fatura_kalemler where gg_fatura_id = _gg_fatura_id order by gg_fatura_kalem_id;
$$;

create or replace function fun_gg_fatura_kalem_select_by_fatura_id(_gg_fatura_id integer)
returns setof ralsarel_tbl_genel_gider_fatura_kalemler
language sql stable
as $$
    select * from ralsarel_tbl_genel_gider_fatura_kalemler where gg_fatura_id = _gg_fatura_id order by gg_fatura_kalem_id;
$$;

-- Whether the product has the quantity in stock for the expense invoice: what the invoice's sale
-- already took of it counts as available.
create or replace function fun_genel_gider_aktarim_kontrol(_fatura_id integer, _urun_id integer, _urun_adet integer)
returns table (uygun boolean)
language sql stable
as $$
    select coalesce(m.stok_miktari, 0)
           + coalesce((select sum(k.verilen_adet) from ralsarel_tbl_genel_gider_fatura g
                       join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = g.satis_fatura_id
                       where g.gg_fatura_id = _fatura_id and g.satis_fatura_id > 0 and k.urun_id = _urun_id), 0)
           >= coalesce(_urun_adet, 0)
    from (select 1) x left join ralsarel_tbl_mustahzar_temel m on m.urun_id = _urun_id;
$$;

-- Expense items: a name another item has is refused, an item used on an expense line is not deleted.
create or replace function fun_genel_gider_kalemler_insert(_id integer, _kalem_adi text, _muhasebe_kodu text)
returns table (id integer)
language plpgsql
as $$
begin
    if exists (select 1 from ralsarel_tbl_genel_gider_kalemler k where upper(trim(k.kalem_adi)) = upper(trim(_kalem_adi))) then
        raise exception 'Genel gider kalemi kayıtlı: %', _kalem_adi;
    end if;
    return query insert into ralsarel_tbl_genel_gider_kalemler (kalem_adi, muhasebe_kodu) values (_kalem_adi, _muhasebe_kodu)
    returning ralsarel_tbl_genel_gider_kalemler.id;
end;
$$;

create or replace function fun_genel_gider_kalemler_update(_id integer, _kalem_adi text, _muhasebe_kodu text)
returns table (id integer)
language plpgsql
as $$
begin
    if exists (select 1 from ralsarel_tbl_genel_gider_kalemler k where k.id <> _id and upper(trim(k.kalem_adi)) = upper(trim(_kalem_adi))) then
        raise exception 'Genel gider kalemi kayıtlı: %', _kalem_adi;
    end if;
    return query update ralsarel_tbl_genel_gider_kalemler k set kalem_adi = _kalem_adi, muhasebe_kodu = _muhasebe_kodu
    where k.id = _id returning k.id;
end;
$$;

create or replace function fun_genel_gider_kalemler_delete(_id integer)
returns table (id integer)
language plpgsql
as $$
begin
    if exists (select 1 from ralsarel_tbl_genel_gider_fatura_kalemler k where k.gg_kalem_id = _id) then
        raise exception 'Genel gider kalemi faturalarda kullanılıyor: %', _id;
    end if;
    return query delete from ralsarel_tbl_genel_gider_kalemler k where k.id = _id returning k.id;
end;
$$;

create or replace function fun_genel_gider_kalemler_select(_id integer)
returns setof ralsarel_tbl_genel_gider_kalemler
language sql stable
as $$
    select * from ralsarel_tbl_genel_gider_kalemler where id = _id;
$$;

create or replace function fun_genel_gider_kalemler_selectall()
returns setof ralsarel_tbl_genel_gider_kalemler
language sql stable
as $$
    select * from ralsarel_tbl_genel_gider_kalemler order by kalem_adi, id;
$$;

-- ---------------------------------------------------------------------------------------------
-- E-invoices: product matching and the e-invoice records (ralsarel_tbl_efatura_entegration)
-- ---------------------------------------------------------------------------------------------

-- A warehouse's product code (ozel_kod, of the e-invoice system) matched to a product; the barcode the
-- warehouse's bill gives the line becomes an extra barcode of the product (unless a product holds it),
-- so the bills' lines find the product by it. Returns the match's id.
create or replace function fun_efatura_urun_es_insert(_ozel_kod text, _efatura_sistem integer, _urun_id integer, _urun_barkod text)
returns table (id integer)
language plpgsql
as $$
declare
    _es_id integer;
begin
    update ralsarel_tbl_efatura_urun_es e set urun_id = _urun_id
    where e.ozel_kod = _ozel_kod and e.efatura_sistem = coalesce(_efatura_sistem, 0)
    returning e.id into _es_id;
    if _es_id is null then
        insert into ralsarel_tbl_efatura_urun_es (ozel_kod, efatura_sistem, urun_id)
        values (_ozel_kod, coalesce(_efatura_sistem, 0), _urun_id)
        returning ralsarel_tbl_efatura_urun_es.id into _es_id;
    end if;
    if coalesce(ltrim(_urun_barkod, '0'), '') <> ''
       and not exists (select 1 from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(_urun_barkod, '0'))
       and not exists (select 1 from ralsarel_tbl_ek_barkod b where ltrim(b.urun_barkod, '0') = ltrim(_urun_barkod, '0')) then
        insert into ralsarel_tbl_ek_barkod (urun_id, urun_barkod, aktif) values (_urun_id, _urun_barkod, true);
    end if;
    return query select _es_id;
end;
$$;

-- A record for the invoices of the list (their kind _e_donusum_tipi); returns its id. The time of the
-- record is when it is saved unless given.
create or replace function fun_efatura_ent_insert(_id integer, _relation_code text, _fatura_no text, _fatura_xml text,
    _islem_tarihi timestamp, _response_code text, _response_explanation text, _response_cause text, _fatura_durum integer,
    _fatura_turu integer, _e_donusum_tipi integer, _fatura_id_list integer[])
returns table (id integer)
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    insert into ralsarel_tbl_efatura_entegration (relation_code, fatura_no, fatura_xml, islem_tarihi, response_code,
        response_explanation, response_cause, fatura_durum, fatura_turu)
    values (_relation_code, _fatura_no, _fatura_xml, case when _islem_tarihi > '1980-01-01' then _islem_tarihi else localtimestamp end,
        _response_code, _response_explanation, _response_cause, coalesce(_fatura_durum, 0), coalesce(_fatura_turu, 0))
    returning ralsarel_tbl_efatura_entegration.id into _yeni_id;
    insert into ralsarel_tbl_edonusum_fatura (edonusum_id, fatura_id, e_donusum_tipi)
    select _yeni_id, x, coalesce(_e_donusum_tipi, 0) from unnest(coalesce(_fatura_id_list, '{}')) x;
    return query select _yeni_id;
end;
$$;

create or replace function fun_efatura_ent_update(_id integer, _relation_code text, _fatura_no text, _fatura_xml text,
    _islem_tarihi timestamp, _response_code text, _response_explanation text, _response_cause text, _fatura_durum integer,
    _fatura_turu integer)
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_efatura_entegration e set relation_code = _relation_code, fatura_no = _fatura_no, fatura_xml = _fatura_xml,
           islem_tarihi = coalesce(_islem_tarihi, e.islem_tarihi), response_code = _response_code,
           response_explanation = _response_explanation, response_cause = _response_cause,
           fatura_durum = coalesce(_fatura_durum, 0), fatura_turu = coalesce(_fatura_turu, 0)
    where e.id = _id
    returning e.id;
$$;

-- The record of an invoice number and kind (fatura_turu 0 e-invoice, 1 e-archive).
create or replace function fun_efatura_ent_get_invoice(_fatura_no text, _fatura_turu integer)
returns setof ralsarel_tbl_efatura_entegration
language sql stable
as $$
    select * from ralsarel_tbl_efatura_entegration where fatura_no = _fatura_no and fatura_turu = _fatura_turu order by id desc;
$$;

create or replace function fun_efatura_ent_get_invoice_with_id(_edonusum_id integer)
returns setof ralsarel_tbl_efatura_entegration
language sql stable
as $$
    select * from ralsarel_tbl_efatura_entegration where id = _edonusum_id;
$$;

create or replace function fun_efatura_ent_get_invoice_with_relation_code(_relation_code text)
returns setof ralsarel_tbl_efatura_entegration
language sql stable
as $$
    select * from ralsarel_tbl_efatura_entegration where relation_code = _relation_code order by id desc;
$$;

-- The invoice number of the record with the unique code (relation code).
create or replace function fun_efatura_ent_check_invoice(_unique_code text)
returns table (fatura_no text)
language sql stable
as $$
    select e.fatura_no from ralsarel_tbl_efatura_entegration e where e.relation_code = _unique_code order by e.id desc limit 1;
$$;

create or replace function fun_efatura_ent_delete(_relation_code text)
returns table (id integer)
language plpgsql
as $$
begin
    delete from ralsarel_tbl_edonusum_fatura l
    where l.edonusum_id in (select e.id from ralsarel_tbl_efatura_entegration e where e.relation_code = _relation_code);
    return query delete from ralsarel_tbl_efatura_entegration e where e.relation_code = _relation_code returning e.id;
end;
$$;

-- The highest document number with the prefix (a LIKE pattern: the prefix and %).
create or replace function fun_efatura_ent_get_last_document_id(_prefix text)
returns table (fatura_no text)
language sql stable
as $$
    select max(e.fatura_no) from ralsarel_tbl_efatura_entegration e where e.fatura_no like _prefix;
$$;

create or replace function fun_efatura_ent_update_document_id(_fatura_no text, _fatura_turu integer, _new_fatura_no text, _fatura_xml text)
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_efatura_entegration e set fatura_no = _new_fatura_no, fatura_xml = coalesce(_fatura_xml, e.fatura_xml)
    where e.fatura_no = _fatura_no and e.fatura_turu = _fatura_turu
    returning e.id;
$$;

-- The provider's answer on the record of the number and kind.
create or replace function fun_efatura_ent_update_response(_response_code text, _response_explanation text, _response_cause text,
    _fatura_durum integer, _fatura_no text, _fatura_turu integer)
returns table (id integer)
language sql
as $$
    update ralsarel_tbl_efatura_entegration e set response_code = _response_code, response_explanation = _response_explanation,
           response_cause = _response_cause, fatura_durum = coalesce(_fatura_durum, 0)
    where e.fatura_no = _fatura_no and e.fatura_turu = _fatura_turu
    returning e.id;
$$;

-- Records of a state and kind made on the days between the dates.
create or replace function fun_efatura_select_by_fatura_durum_and_date(_fatura_durum integer, _baslangic_tarihi timestamp,
    _bitis_tarihi timestamp, _fatura_turu integer)
returns setof ralsarel_tbl_efatura_entegration
language sql stable
as $$
    select * from ralsarel_tbl_efatura_entegration e
    where e.fatura_durum = _fatura_durum and e.fatura_turu = _fatura_turu
      and e.islem_tarihi::date between _baslangic_tarihi::date and _bitis_tarihi::date
    order by e.islem_tarihi, e.id;
$$;

-- The record made for an invoice of a kind, and deleting a record by id.
create or replace function fun_edonusum_ent_get_invoice(_fatura_id integer, _fatura_tipi integer)
returns setof ralsarel_tbl_efatura_entegration
language sql stable
as $$
    select e.* from ralsarel_tbl_efatura_entegration e join ralsarel_tbl_edonusum_fatura l on l.edonusum_id = e.id
    where l.fatura_id = _fatura_id and l.e_donusum_tipi = _fatura_tipi
    order by e.id desc limit 1;
$$;

create or replace function fun_edonusum_ent_delete_invoice(_donusum_id integer)
returns table (id integer)
language plpgsql
as $$
begin
    delete from ralsarel_tbl_edonusum_fatura l where l.edonusum_id = _donusum_id;
    return query delete from ralsarel_tbl_efatura_entegration e where e.id = _donusum_id returning e.id;
end;
$$;
