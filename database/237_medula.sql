-- The functions of the Medula transactions (part 003 Medula/): prescriptions taken from Medula and
-- stored as sales, what could not be taken, deleted prescriptions, QR codes, notes, approvals,
-- reports, warning codes and old drugs of a patient (views in 015_views_37_medula.sql).

-- ConvertMedulaInfoToSatisTransaction: a known patient's birth date and gender from Medula (0 keeps the gender).
create or replace function fun_cari_hasta_cinsiyet_dogumgunu_update(_hasta_id integer, _dogum_tarihi timestamp, _cinsiyeti integer)
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta
set dogum_tarihi = coalesce(_dogum_tarihi, dogum_tarihi),
    cinsiyeti = case when coalesce(_cinsiyeti, 0) <> 0 then _cinsiyeti else cinsiyeti end
where id = _hasta_id;
$$;

-- The extra barcodes among a list, leading zeros not counted (the callers pad barcodes to 14 digits); the
-- e-invoice product matching sends '%barcode%' patterns.
create or replace function fun_ek_barkod_select_bylist(_barkod text[])
returns setof ralsarel_tbl_ek_barkod
language sql stable
as $$
select e.* from ralsarel_tbl_ek_barkod e
where exists (select 1 from unnest(_barkod) b where ltrim(e.urun_barkod, '0') = ltrim(b, '0') or e.urun_barkod like b);
$$;

-- Open items held in trust for the patient of a TCKN.
create or replace function fun_emanet_bireysel_select(_tckn text)
returns setof ralsarel_tbl_emanet
language sql stable
as $$
select e.* from ralsarel_tbl_emanet e
join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
where h.tckn = _tckn and not e.kapandi
order by e.emanet_tarihi;
$$;

-- Open items held in trust for the others of the patient's group, unless the group leaves them out.
create or replace function fun_emanet_grup_select(_tckn text)
returns setof ralsarel_tbl_emanet
language sql stable
as $$
select e.* from ralsarel_tbl_cari_hasta h
join ralsarel_tbl_hasta_cari_grup g on g.id = h.hasta_cari_grup_id and not g.emanetleri_dahil_etme
join ralsarel_tbl_cari_hasta o on o.hasta_cari_grup_id = g.id and o.id <> h.id
join ralsarel_tbl_emanet e on e.hasta_id = o.id and not e.kapandi
where h.tckn = _tckn and h.hasta_cari_grup_id <> 0
order by e.emanet_tarihi;
$$;

-- The QR codes of the patient's open trust items whose product has one of the barcodes (or an extra barcode of them).
create or replace function fun_emanet_by_tckn_barkod_select(_tckn text, _barkod_list text[])
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
select q.* from ralsarel_tbl_emanet e
join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
where h.tckn = _tckn and not e.kapandi
  and (ltrim(q.global_ticaret_numarasi, '0') in (select ltrim(b, '0') from unnest(_barkod_list) b)
       or ltrim(m.urun_barkod, '0') in (select ltrim(b, '0') from unnest(_barkod_list) b)
       or exists (select 1 from ralsarel_tbl_ek_barkod x where x.urun_id = e.urun_id
                  and ltrim(x.urun_barkod, '0') in (select ltrim(b, '0') from unnest(_barkod_list) b)))
order by e.emanet_tarihi;
$$;

-- A patient's old drug from Medula; the same prescription, drug and dispensing date is kept once.
create or replace function fun_eski_ilaclar_insert(_id integer, _hasta_id integer, _recete_no text, _ilac_adi text, _ilac_id integer,
    _recete_tarihi timestamp, _ilac_alim_tarihi timestamp, _verilebilecegi_tarih timestamp, _adet integer, _ilac_kullanimi text,
    _rapor_teshisi text, _urun_barkod text, _uyari_kodu text)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    select id into _yeni_id from ralsarel_tbl_eski_ilaclar
    where hasta_id = _hasta_id and recete_no is not distinct from _recete_no and ilac_adi is not distinct from _ilac_adi
      and ilac_alim_tarihi is not distinct from _ilac_alim_tarihi;
    if _yeni_id is null then
        insert into ralsarel_tbl_eski_ilaclar (hasta_id, recete_no, ilac_adi, ilac_id, recete_tarihi, ilac_alim_tarihi, verilebilecegi_tarih,
                                               adet, ilac_kullanimi, rapor_teshisi, urun_barkod, uyari_kodu)
        values (coalesce(_hasta_id, 0), _recete_no, _ilac_adi, coalesce(_ilac_id, 0), _recete_tarihi, _ilac_alim_tarihi, _verilebilecegi_tarih,
                coalesce(_adet, 0), _ilac_kullanimi, _rapor_teshisi, _urun_barkod, _uyari_kodu)
        returning id into _yeni_id;
    else
        update ralsarel_tbl_eski_ilaclar
        set verilebilecegi_tarih = _verilebilecegi_tarih, adet = coalesce(_adet, 0), ilac_kullanimi = _ilac_kullanimi,
            rapor_teshisi = _rapor_teshisi, urun_barkod = _urun_barkod, uyari_kodu = _uyari_kodu
        where id = _yeni_id;
    end if;
    return _yeni_id;
end;
$$;

-- The sale's SQL text (CommandBuilderHelper) sends the old drugs as one array of rows.
create or replace function fun_eski_ilaclar_insert(_eski_ilaclar ralsarel_tbl_eski_ilaclar[])
returns void
language plpgsql
as $$
declare
    e ralsarel_tbl_eski_ilaclar;
begin
    foreach e in array coalesce(_eski_ilaclar, array[]::ralsarel_tbl_eski_ilaclar[]) loop
        perform fun_eski_ilaclar_insert(e.id, e.hasta_id, e.recete_no, e.ilac_adi, e.ilac_id, e.recete_tarihi, e.ilac_alim_tarihi,
                                        e.verilebilecegi_tarih, e.adet, e.ilac_kullanimi, e.rapor_teshisi, e.urun_barkod, e.uyari_kodu);
    end loop;
end;
$$;

-- The pairs of the two lists (same position) whose Medula name no product carries.
create or replace function fun_get_not_exist_medula_tanim(_medula_tanim_list text[], _barkod_list text[])
returns table (barkod text, medula_tanim text)
language sql stable
as $$
select p.barkod, p.medula_tanim
from unnest(_barkod_list, _medula_tanim_list) as p(barkod, medula_tanim)
where not exists (select 1 from ralsarel_tbl_mustahzar_temel m where m.medula_tanim = p.medula_tanim)
  and not exists (select 1 from ralsarel_tbl_medula_ilac i where i.medula_ilac_adi = p.medula_tanim);
$$;

-- Stores the Medula name of each pair (same position) under the product of its barcode; returns
-- the pairs whose barcode names a product.
create or replace function fun_update_not_exist_medula_tanim(_barkod_list text[], _medula_tanim_list text[])
returns table (barkod text, medula_tanim text)
language plpgsql
as $$
begin
    insert into ralsarel_tbl_medula_ilac (urun_id, medula_ilac_adi)
    select distinct m.urun_id, p.medula_tanim
    from unnest(_barkod_list, _medula_tanim_list) as p(barkod, medula_tanim)
    join ralsarel_tbl_mustahzar_temel m on ltrim(m.urun_barkod, '0') = ltrim(p.barkod, '0')
    where coalesce(p.medula_tanim, '') <> ''
      and not exists (select 1 from ralsarel_tbl_medula_ilac i where i.urun_id = m.urun_id and i.medula_ilac_adi = p.medula_tanim);

    return query
    select p.barkod, p.medula_tanim
    from unnest(_barkod_list, _medula_tanim_list) as p(barkod, medula_tanim)
    where exists (select 1 from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(p.barkod, '0'));
end;
$$;

create or replace function fun_hasta_gecmis_satislar_ozet_select_by_hasta(_hasta_id integer)
returns setof ralsarel_view_hasta_gecmis_satislar_ozet
language sql stable
as $$
select * from ralsarel_view_hasta_gecmis_satislar_ozet where id = _hasta_id;
$$;

-- The doctors of a patient's report, by report number and, when given, an active ingredient of it.
create or replace function fun_hasta_rapor_doktor_info_select_by_rapor_info(_hasta_id integer, _sgk_kodu text, _rapor_no text)
returns setof ralsarel_tbl_hasta_rapor_doktor
language sql stable
as $$
select d.* from ralsarel_tbl_hasta_rapor r
join ralsarel_tbl_hasta_rapor_doktor d on d.rapor_id = r.id
where r.hasta_id = _hasta_id and r.rapor_no = _rapor_no
  and (coalesce(_sgk_kodu, '') = '' or exists (select 1 from ralsarel_tbl_hasta_rapor_etken_madde e where e.rapor_id = r.id and e.sgk_kodu = _sgk_kodu))
order by d.id;
$$;

create or replace function fun_hasta_rapor_tani_info_select_by_rapor_info(_hasta_id integer, _sgk_kodu text, _rapor_no text)
returns setof ralsarel_tbl_hasta_rapor_tani
language sql stable
as $$
select t.* from ralsarel_tbl_hasta_rapor r
join ralsarel_tbl_hasta_rapor_tani t on t.rapor_id = r.id
where r.hasta_id = _hasta_id and r.rapor_no = _rapor_no
  and (coalesce(_sgk_kodu, '') = '' or exists (select 1 from ralsarel_tbl_hasta_rapor_etken_madde e where e.rapor_id = r.id and e.sgk_kodu = _sgk_kodu))
order by t.id;
$$;

-- The active ingredients of a patient's reports with the report's notes.
create or replace function fun_hasta_rapor_etken_madde_select_by_hasta_id(_hasta_id integer)
returns table (rapor_no text, sgk_kodu text, tedavi_sema text, aciklama text)
language sql stable
as $$
select r.rapor_no, e.sgk_kodu, e.tedavi_sema,
       (select string_agg(a.aciklama, ' ') from ralsarel_tbl_hasta_rapor_aciklama a where a.rapor_id = r.id)
from ralsarel_tbl_hasta_rapor r
join ralsarel_tbl_hasta_rapor_etken_madde e on e.rapor_id = r.id
where r.hasta_id = _hasta_id
order by r.rapor_tarihi desc, e.id;
$$;

-- A patient's report from Medula; the same report and diagnosis is stored once, with the newest dates.
create or replace function fun_hasta_rapor_insert(_id integer, _hasta_id integer, _tani text, _rapor_no text, _rapor_tarihi timestamp, _rapor_bitis_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    select id into _yeni_id from ralsarel_tbl_hasta_raporlar
    where hasta_id = _hasta_id and rapor_no is not distinct from _rapor_no and tani is not distinct from _tani;
    if _yeni_id is null then
        insert into ralsarel_tbl_hasta_raporlar (hasta_id, tani, rapor_no, rapor_tarihi, rapor_bitis_tarihi)
        values (coalesce(_hasta_id, 0), _tani, _rapor_no, _rapor_tarihi, _rapor_bitis_tarihi)
        returning id into _yeni_id;
    else
        update ralsarel_tbl_hasta_raporlar set rapor_tarihi = _rapor_tarihi, rapor_bitis_tarihi = _rapor_bitis_tarihi where id = _yeni_id;
    end if;
    return _yeni_id;
end;
$$;

-- The QR codes sold on the magistral lines of a prescription's sale.
create or replace function fun_majistral_kk_select(_recete_no text)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
select q.* from ralsarel_tbl_satis_recete r
join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.fatura_id and (k.majistral_icerik or k.majistral_kalem_id <> 0)
join ralsarel_tbl_qr_kod q on q.satis_fatura_kalem_id = k.id
where r.islem_no = _recete_no
order by q.qr_code_id;
$$;

-- Prescriptions that could not be taken from Medula.
create or replace function fun_medula_aktarilamayan_recete_insert(_id integer, _user_id integer, _recete_no text, _tekrar_sayisi integer,
    _ignored boolean, _aktarim_deneme_tarihi timestamp)
returns integer
language sql
as $$
insert into ralsarel_tbl_medula_aktarilamayan_recete (user_id, recete_no, tekrar_sayisi, ignored, aktarim_deneme_tarihi)
values (coalesce(_user_id, 0), _recete_no, coalesce(_tekrar_sayisi, 0), coalesce(_ignored, false), coalesce(_aktarim_deneme_tarihi, now()))
returning id;
$$;

create or replace function fun_medula_aktarilamayan_recete_update(_id integer, _user_id integer, _recete_no text, _tekrar_sayisi integer,
    _ignored boolean, _aktarim_deneme_tarihi timestamp)
returns integer
language sql
as $$
update ralsarel_tbl_medula_aktarilamayan_recete
set user_id = coalesce(_user_id, 0), recete_no = _recete_no, tekrar_sayisi = coalesce(_tekrar_sayisi, 0), ignored = coalesce(_ignored, false),
    aktarim_deneme_tarihi = coalesce(_aktarim_deneme_tarihi, now())
where id = _id
returning id;
$$;

-- The prescription number's row is updated when it is there, else added.
create or replace function fun_medula_aktarilamayan_recete_insert_update(_id integer, _user_id integer, _recete_no text, _tekrar_sayisi integer,
    _ignored boolean, _aktarim_deneme_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _mevcut integer;
begin
    select id into _mevcut from ralsarel_tbl_medula_aktarilamayan_recete where recete_no = _recete_no order by id limit 1;
    if _mevcut is null then
        return fun_medula_aktarilamayan_recete_insert(_id, _user_id, _recete_no, _tekrar_sayisi, _ignored, _aktarim_deneme_tarihi);
    end if;
    return fun_medula_aktarilamayan_recete_update(_mevcut, _user_id, _recete_no, _tekrar_sayisi, _ignored, _aktarim_deneme_tarihi);
end;
$$;

create or replace function fun_medula_aktarilamayan_recete_delete(_recete_no text)
returns void
language sql
as $$
delete from ralsarel_tbl_medula_aktarilamayan_recete where recete_no = _recete_no;
$$;

create or replace function fun_medula_aktarilamayan_recete_select_byreceteno(_recete_no text)
returns setof ralsarel_tbl_medula_aktarilamayan_recete
language sql stable
as $$
select * from ralsarel_tbl_medula_aktarilamayan_recete where recete_no = _recete_no order by id;
$$;

create or replace function fun_medula_aktarilamayan_recete_select_byuserid(_user_id integer)
returns setof ralsarel_tbl_medula_aktarilamayan_recete
language sql stable
as $$
select * from ralsarel_tbl_medula_aktarilamayan_recete where user_id = _user_id and not ignored order by id;
$$;

-- The injectable products among the barcodes, for the syringes they need (their box text, e.g. "5x2ml ...").
create or replace function fun_medula_enjektor_kontrol(_barkodList text[])
returns setof ralsarel_tbl_mustahzar_temel
language sql stable
as $$
select m.* from ralsarel_tbl_mustahzar_temel m
where ltrim(m.urun_barkod, '0') in (select ltrim(b, '0') from unnest(_barkodList) b)
  and m.kutu ~* '^[0-9]+ *x *[0-9]+ *ml'
order by m.urun_id;
$$;

-- An e-prescription's page as taken from Medula, one row per e-prescription number.
create or replace function fun_medula_erecete_bilgi_insert_update(_id integer, _erecete_no text, _erecete_html text)
returns integer
language plpgsql
as $$
declare
    _mevcut integer;
begin
    update ralsarel_tbl_medula_erecete_bilgi set erecete_html = _erecete_html where erecete_no = _erecete_no returning id into _mevcut;
    if _mevcut is null then
        insert into ralsarel_tbl_medula_erecete_bilgi (erecete_no, erecete_html) values (_erecete_no, _erecete_html) returning id into _mevcut;
    end if;
    return _mevcut;
end;
$$;

create or replace function fun_medula_erecete_bilgi_select(_erecete_no text)
returns setof ralsarel_tbl_medula_erecete_bilgi
language sql stable
as $$
select * from ralsarel_tbl_medula_erecete_bilgi where erecete_no = _erecete_no order by id desc limit 1;
$$;

-- One row per prescription number, in the list's order: whether old drugs are stored for the patient of its sale.
create or replace function fun_medula_eski_ilac_check(_recete_no_list text[])
returns table (eski_ilac_var boolean)
language sql stable
as $$
select exists (select 1 from ralsarel_tbl_satis_recete r join ralsarel_tbl_eski_ilaclar e on e.hasta_id = r.hasta_id where r.islem_no = l.recete_no)
from unnest(_recete_no_list) with ordinality as l(recete_no, sira)
order by l.sira;
$$;

-- The stored prescriptions among a list of prescription numbers, and of e-prescription numbers.
create or replace function fun_medula_fatura_check_view(_recete_no text[])
returns setof ralsarel_view_medula_recete_liste_kontrol
language sql stable
as $$
select * from ralsarel_view_medula_recete_liste_kontrol where islem_no = any(_recete_no) order by id;
$$;

create or replace function fun_medula_fatura_erecete_no_check_view(_recete_no text[])
returns setof ralsarel_view_medula_recete_liste_kontrol
language sql stable
as $$
select * from ralsarel_view_medula_recete_liste_kontrol where erecete_no = any(_recete_no) order by id;
$$;

-- The deleted invoice of a prescription number that has no stored sale any more.
create or replace function fun_medula_fatura_silinen_check(_recete_no text)
returns setof ralsarel_tbl_satis_fatura_silinenler
language sql stable
as $$
select s.* from ralsarel_tbl_satis_recete_silinenler r
join ralsarel_tbl_satis_fatura_silinenler s on s.id = r.fatura_id
where r.islem_no = _recete_no
  and not exists (select 1 from ralsarel_tbl_satis_recete x where x.islem_no = _recete_no)
order by s.silme_tarihi desc nulls last;
$$;

-- The QR codes whose dispensing Medula closed for a prescription (miad as dd/MM/yyyy).
create or replace function fun_medula_its_sonlandirma_qr_insert(_global_ticaret_numarasi_list text[], _miad_list text[], _parti_numarasi_list text[],
    _seri_numarasi_list text[], _recete_no text)
returns void
language sql
as $$
insert into ralsarel_tbl_medula_karekod_bilgi (urun_id, global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, recete_numarasi)
select coalesce((select m.urun_id from ralsarel_tbl_mustahzar_temel m where ltrim(m.urun_barkod, '0') = ltrim(q.gtin, '0') order by m.urun_id limit 1), 0),
       q.gtin, to_timestamp(q.miad, 'DD/MM/YYYY')::timestamp, q.parti, q.seri, _recete_no
from unnest(_global_ticaret_numarasi_list, _miad_list, _parti_numarasi_list, _seri_numarasi_list) as q(gtin, miad, parti, seri)
where not exists (select 1 from ralsarel_tbl_medula_karekod_bilgi k
                  where k.recete_numarasi = _recete_no and k.global_ticaret_numarasi = q.gtin and k.seri_numarasi = q.seri);
$$;

create or replace function fun_medula_its_sonlandirma_select(_recete_no text)
returns setof ralsarel_tbl_medula_karekod_bilgi
language sql stable
as $$
select * from ralsarel_tbl_medula_karekod_bilgi where recete_numarasi = _recete_no order by id;
$$;

-- A row when the prescription's sale has a QR code for every unit that must be reported.
create or replace function fun_medula_kk_check(_recete_no text)
returns table (recete_id integer)
language sql stable
as $$
select r.id from ralsarel_tbl_satis_recete r
where r.islem_no = _recete_no
  and not exists (select 1 from ralsarel_view_medula_recete_kalem v join ralsarel_tbl_satis_fatura_kalem k on k.id = v.kalem_id
                  where k.satis_fatura_id = r.fatura_id and v.karekod_bildirimi_zorunlu and not v.karekod_bilgi);
$$;

-- QR codes read for prescriptions before their sale.
create or replace function fun_medula_qr_insert(_id integer, _global_ticaret_numarasi text, _miad timestamp, _parti_numarasi text, _seri_numarasi text,
    _recete_no text, _qr_not text)
returns integer
language sql
as $$
insert into ralsarel_tbl_medula_qr (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, recete_no, qr_not)
values (_global_ticaret_numarasi, _miad, _parti_numarasi, _seri_numarasi, _recete_no, _qr_not)
returning id;
$$;

create or replace function fun_medula_qr_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_medula_qr where id = _id;
$$;

create or replace function fun_medula_qr_select(_recete_no text)
returns setof ralsarel_tbl_medula_qr
language sql stable
as $$
select * from ralsarel_tbl_medula_qr where recete_no = _recete_no order by id;
$$;

create or replace function fun_medula_qr_select_all()
returns setof ralsarel_tbl_medula_qr
language sql stable
as $$
select * from ralsarel_tbl_medula_qr order by id;
$$;

-- The stored QR code of a GTIN and serial number.
create or replace function fun_medula_qr_selectbyqr(_gtin text, _seri_no text)
returns setof ralsarel_tbl_qr_kod
language sql stable
as $$
select * from ralsarel_tbl_qr_kod where ltrim(global_ticaret_numarasi, '0') = ltrim(_gtin, '0') and seri_numarasi = _seri_no
order by qr_code_id desc limit 1;
$$;

-- Report notes: a note with an id is updated, else added; the id is returned.
create or replace function fun_medula_rapor_notu_insert_or_update(_id integer, _recete_no text, _rapor_no text, _rapor_notu text, _rapor_not_tipi integer,
    _created_date timestamp, _modified_date timestamp, _created_user integer, _updated_user integer)
returns integer
language plpgsql
as $$
declare
    _sonuc integer;
begin
    update ralsarel_tbl_medula_rapor_notu
    set recete_no = _recete_no, rapor_no = _rapor_no, rapor_notu = _rapor_notu, rapor_not_tipi = coalesce(_rapor_not_tipi, 0),
        modified_date = now(), updated_user = coalesce(_updated_user, 0)
    where id = _id and coalesce(_id, 0) <> 0
    returning id into _sonuc;
    if _sonuc is null then
        insert into ralsarel_tbl_medula_rapor_notu (recete_no, rapor_no, rapor_notu, rapor_not_tipi, created_date, modified_date, created_user, updated_user)
        values (_recete_no, _rapor_no, _rapor_notu, coalesce(_rapor_not_tipi, 0), now(), now(), coalesce(_created_user, 0), coalesce(_updated_user, 0))
        returning id into _sonuc;
    end if;
    return _sonuc;
end;
$$;

create or replace function fun_medula_rapor_notu_select_by_raporno_list(_rapor_no_list text[])
returns setof ralsarel_tbl_medula_rapor_notu
language sql stable
as $$
select * from ralsarel_tbl_medula_rapor_notu where rapor_no = any(_rapor_no_list) order by id;
$$;

-- The report notes of a prescription with the barcodes (and extra barcodes) of its lines on that report.
create or replace function fun_medula_rapor_notu_select_by_receteno(_recete_no text)
returns table (rapor_no text, rapor_notu text, urun_barkod text, rapor_not_tipi integer, ek_barkod text)
language sql stable
as $$
select n.rapor_no, n.rapor_notu, m.urun_barkod::text, n.rapor_not_tipi,
       (select string_agg(e.urun_barkod, ',') from ralsarel_tbl_ek_barkod e where e.urun_id = m.urun_id)
from ralsarel_tbl_medula_rapor_notu n
left join ralsarel_tbl_satis_recete r on r.islem_no = n.recete_no
left join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.fatura_id and k.rapor_no = n.rapor_no
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
where n.recete_no = _recete_no
order by n.id;
$$;

-- Whether a prescription number is stored as a sale.
create or replace function fun_medula_recete_aktarim_kontrol(_recete_no text)
returns boolean
language sql stable
as $$
select exists (select 1 from ralsarel_tbl_satis_recete where islem_no = _recete_no);
$$;

-- The patient's account movements of the listed prescriptions' sales whose debt differs from the
-- patient share given at the same position.
create or replace function fun_medula_recete_degisim(_recete_no_list text[], _hasta_payi numeric[])
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
select c.* from unnest(_recete_no_list, _hasta_payi) as l(recete_no, hasta_payi)
join ralsarel_tbl_satis_recete r on r.islem_no = l.recete_no
join ralsarel_tbl_cari_hareket_v2 c on c.islem_id = r.fatura_id and c.cari_id = r.hasta_id
where c.borc <> coalesce(l.hasta_payi, 0)
order by c.id;
$$;

create or replace function fun_medula_recete_kalemler(_satis_id integer)
returns setof ralsarel_view_medula_recete_kalem
language sql stable
as $$
select v.* from ralsarel_view_medula_recete_kalem v
join ralsarel_tbl_satis_fatura_kalem k on k.id = v.kalem_id
where k.satis_fatura_id = _satis_id
order by v.kalem_id;
$$;

create or replace function fun_medula_recete_kontrol_liste(_recete_no_list text[])
returns setof ralsarel_view_medula_recete_kontrol
language sql stable
as $$
select * from ralsarel_view_medula_recete_kontrol where recete_no = any(_recete_no_list) order by recete_id;
$$;

-- The prescriptions of an invoice type (empty: every type) dispensed between two dates.
create or replace function fun_medula_recete_kontrol_liste_by_tarih(_satis_tarihi_baslangic timestamp, _satis_tarihi_bitis timestamp, _fatura_turu text)
returns setof ralsarel_view_medula_recete_kontrol
language sql stable
as $$
select v.* from ralsarel_view_medula_recete_kontrol v
join ralsarel_tbl_satis_recete r on r.id = v.recete_id
where r.ilac_alim_tarihi >= _satis_tarihi_baslangic and r.ilac_alim_tarihi < _satis_tarihi_bitis + interval '1 day'
  and (coalesce(_fatura_turu, '') = '' or v.fatura_turu = _fatura_turu)
order by r.ilac_alim_tarihi, v.recete_id;
$$;

-- Medula sales line by line; every filter left empty (null, 0, '') is not applied.
create or replace function fun_medula_recete_kontrol_select_all_filtered(_islem_start_date timestamp, _islem_end_date timestamp, _recete_start_date timestamp,
    _recete_end_date timestamp, _hasta_id integer, _mdl_recete_tip text, _atc_kod text)
returns setof ralsarel_view_medula_kontrol
language sql stable
as $$
select v.* from ralsarel_view_medula_kontrol v
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = v.urun_id
where (_islem_start_date is null or v.islem_tarihi >= _islem_start_date)
  and (_islem_end_date is null or v.islem_tarihi < _islem_end_date + interval '1 day')
  and (_recete_start_date is null or v.recete_tarihi >= _recete_start_date)
  and (_recete_end_date is null or v.recete_tarihi < _recete_end_date + interval '1 day')
  and (coalesce(_hasta_id, 0) = 0 or v.hasta_id = _hasta_id)
  and (coalesce(_mdl_recete_tip, '') = '' or v.medula_fatura_tipi = _mdl_recete_tip)
  and (coalesce(_atc_kod, '') = '' or m.atc like _atc_kod || '%')
order by v.islem_tarihi, v.recete_id, v.urun_id;
$$;

-- Prescription notes and approvals.
create or replace function fun_medula_recete_notu_insert(_id integer, _recete_id integer, _recete_no text, _atanan_kullanici text, _recete_notu text,
    _kontrol_edildi boolean, _islem_tarihi timestamp)
returns integer
language sql
as $$
insert into ralsarel_tbl_medula_recete_notu (recete_id, recete_no, atanan_kullanici, recete_notu, kontrol_edildi, islem_tarihi)
values (coalesce(_recete_id, 0), _recete_no, _atanan_kullanici, _recete_notu, coalesce(_kontrol_edildi, false), coalesce(_islem_tarihi, now()))
returning id;
$$;

-- The note with the id, else the prescription number's latest note, is updated; otherwise a note is added.
create or replace function fun_medula_recete_notu_insert_or_update(_id integer, _recete_id integer, _recete_no text, _atanan_kullanici text, _recete_notu text,
    _kontrol_edildi boolean, _islem_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _mevcut integer;
begin
    select id into _mevcut from ralsarel_tbl_medula_recete_notu
    where (coalesce(_id, 0) <> 0 and id = _id) or (coalesce(_id, 0) = 0 and recete_no = _recete_no)
    order by id desc limit 1;
    if _mevcut is null then
        return fun_medula_recete_notu_insert(_id, _recete_id, _recete_no, _atanan_kullanici, _recete_notu, _kontrol_edildi, _islem_tarihi);
    end if;
    update ralsarel_tbl_medula_recete_notu
    set recete_id = coalesce(_recete_id, 0), recete_no = _recete_no, atanan_kullanici = _atanan_kullanici, recete_notu = _recete_notu,
        kontrol_edildi = coalesce(_kontrol_edildi, false), islem_tarihi = coalesce(_islem_tarihi, now())
    where id = _mevcut;
    return _mevcut;
end;
$$;

create or replace function fun_medula_recete_not_select(_recete_id integer)
returns setof ralsarel_tbl_medula_recete_notu
language sql stable
as $$
select * from ralsarel_tbl_medula_recete_notu where recete_id = _recete_id order by id desc;
$$;

create or replace function fun_medula_recete_not_select_by_receteno(_recete_no text)
returns setof ralsarel_tbl_medula_recete_notu
language sql stable
as $$
select * from ralsarel_tbl_medula_recete_notu where recete_no = _recete_no order by id desc;
$$;

-- The prescription's latest note and whether an approval of it stands (not cancelled).
create or replace function fun_medula_recete_not_and_onay_select_by_receteno(_recete_no text)
returns table (recete_notu text, recete_onayi boolean)
language sql stable
as $$
select (select n.recete_notu from ralsarel_tbl_medula_recete_notu n where n.recete_no = _recete_no order by n.id desc limit 1),
       exists (select 1 from ralsarel_tbl_medula_recete_onay o where o.recete_no = _recete_no and o.onay_iptal_tarihi is null)
where exists (select 1 from ralsarel_tbl_medula_recete_notu n where n.recete_no = _recete_no)
   or exists (select 1 from ralsarel_tbl_medula_recete_onay o where o.recete_no = _recete_no);
$$;

create or replace function fun_medula_recete_onay_insert(_recete_id integer, _recete_no text, _kullanici_id integer, _islem_tarihi timestamp)
returns integer
language sql
as $$
insert into ralsarel_tbl_medula_recete_onay (recete_id, recete_no, kullanici_id, islem_tarihi)
values (coalesce(_recete_id, 0), _recete_no, coalesce(_kullanici_id, 0), coalesce(_islem_tarihi, now()))
returning id;
$$;

create or replace function fun_medula_recete_onay_list_select_by_receteno(_recete_no text)
returns table (id integer, recete_id integer, recete_no text, kullanici_id integer, kullanici_adi text, islem_tarihi timestamp, onay_iptal_tarihi timestamp)
language sql stable
as $$
select o.id, o.recete_id, o.recete_no, o.kullanici_id, k.kullanici_adi::text, o.islem_tarihi, o.onay_iptal_tarihi
from ralsarel_tbl_medula_recete_onay o
left join ralsarel_tbl_kullanicilar k on k.id = o.kullanici_id
where o.recete_no = _recete_no
order by o.id;
$$;

-- Cancels approvals (the table keeps only when; the cancelling user is not stored).
create or replace function fun_medula_recete_onay_update_iptal_tarih_by_id(_id_list integer[], _onay_iptal_user_id integer)
returns void
language sql
as $$
update ralsarel_tbl_medula_recete_onay set onay_iptal_tarihi = now() where id = any(_id_list) and onay_iptal_tarihi is null;
$$;

create or replace function fun_medula_recete_ozet_selectby_recete_no(_recete_no text)
returns setof ralsarel_view_medula_recete_ozet
language sql stable
as $$
select * from ralsarel_view_medula_recete_ozet where islem_no = _recete_no order by id desc limit 1;
$$;

create or replace function fun_medula_medula_recete_ozet_kalem_selectby_faturaid(_fatura_id text)
returns setof ralsarel_view_medula_recete_ozet_kalem
language sql stable
as $$
select * from ralsarel_view_medula_recete_ozet_kalem where satis_fatura_id::text = _fatura_id;
$$;

-- The people who took the patient's prescriptions, less those the patient had removed.
create or replace function fun_medula_recete_teslim_alan_select_by_hasta(_hasta_id integer)
returns table (id integer, unvani text, carikisaadi text, tckn text, tel text, gln text, cari_tipi integer)
language sql stable
as $$
select distinct t.id, fun_hasta_adi(t.adi, t.soyadi, t.unvani)::text,
       trim(coalesce(t.adi, '') || ' ' || coalesce(t.soyadi, '')), t.tckn::text, coalesce(nullif(t.gsm1, ''), t.tel1), null::text, 5
from ralsarel_tbl_satis_fatura f
join ralsarel_tbl_cari_hasta t on t.id = f.cari_id
where f.hasta_id = _hasta_id and f.receteli and f.cari_id <> _hasta_id
  and not exists (select 1 from ralsarel_tbl_recete_teslim_alan_silinenler s where s.recete_sahibi_id = _hasta_id and s.teslim_alan_id = t.id);
$$;

-- Per prescription: its sale's products and whether a Medula note stands for it (the SUT warning
-- is worked out by the caller).
create or replace function fun_medula_recete_uyari_kontrol(_recete_no_list text[])
returns table (m_urun_id integer[], m_recete_no text, m_satis_fatura_id integer, m_sut_uyari boolean, m_medula_uyar_notu boolean)
language sql stable
as $$
select (select coalesce(array_agg(k.urun_id order by k.id), array[]::integer[]) from ralsarel_tbl_satis_fatura_kalem k where k.satis_fatura_id = r.fatura_id),
       r.islem_no::text, r.fatura_id, false,
       exists (select 1 from ralsarel_tbl_medula_recete_notu n where n.recete_no = r.islem_no)
       or exists (select 1 from ralsarel_tbl_medula_rapor_notu n where n.recete_no = r.islem_no)
from ralsarel_tbl_satis_recete r
where r.islem_no = any(_recete_no_list)
order by r.id;
$$;

-- Prescriptions whose sale was deleted and that are still to be deleted in Medula.
create or replace function fun_medula_silinen_recete_insert(_id integer, _user_id integer, _islem_no text, _ignored boolean, _silme_deneme_tarihi timestamp)
returns integer
language sql
as $$
insert into ralsarel_tbl_medula_silinen_recete (id, user_id, islem_no, ignored, silme_deneme_tarihi)
values (coalesce(_id, 0), coalesce(_user_id, 0), _islem_no, coalesce(_ignored, false), coalesce(_silme_deneme_tarihi, now()))
returning id;
$$;

create or replace function fun_medula_silinen_recete_select()
returns setof ralsarel_tbl_medula_silinen_recete
language sql stable
as $$
select * from ralsarel_tbl_medula_silinen_recete where not ignored order by silme_deneme_tarihi;
$$;

create or replace function fun_medula_silinen_recete_select_by_receteno(_islem_no text)
returns setof ralsarel_tbl_medula_silinen_recete
language sql stable
as $$
select * from ralsarel_tbl_medula_silinen_recete where islem_no = _islem_no and not ignored order by silme_deneme_tarihi desc;
$$;

-- The listed prescriptions are no longer waiting for their deletion.
create or replace function fun_medula_silinen_recete_update(_islem_no_list text[])
returns void
language sql
as $$
update ralsarel_tbl_medula_silinen_recete set ignored = true, silme_deneme_tarihi = now() where islem_no = any(_islem_no_list) and not ignored;
$$;

-- The warning codes Medula gave on a prescription's lines, with their meaning and the line's barcode.
create or replace function fun_medula_uyari_kodu_select_by_receteno(_recete_no text)
returns table (uyari_kodu text, uyari_kodu_tanim text, urun_barkod text)
language sql stable
as $$
select u.uyari_kodu, (select t.uyari_kodu_tanim from ralsarel_tbl_medula_uyari_kodu_tanim t where t.uyari_kodu = u.uyari_kodu order by t.id desc limit 1),
       m.urun_barkod::text
from ralsarel_tbl_satis_recete r
join ralsarel_tbl_medula_recete_uyari_kodu u on u.satis_id = r.fatura_id
left join ralsarel_tbl_satis_fatura_kalem k on k.id = u.satis_fatura_kalem_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
where r.islem_no = _recete_no
order by u.id;
$$;

-- For each product, its equivalents (same equivalence group) with the nearest expiry among their
-- QR codes in stock, as fun_min_miad_with_esdeger (230_purchase_bills.sql) finds them; _miad_list is
-- sent empty.
create or replace function fun_min_miad_with_esdeger_medula(_urun_id_list integer[], _miad_list integer[])
returns table (secili_urun_id integer, urun_id integer, miad timestamp, esdeger text)
language sql stable
as $$
    select * from fun_min_miad_with_esdeger(_urun_id_list, _miad_list);
$$;

-- The products of equivalence groups with their prices, stock and unit cost.
create or replace function fun_select_mustahzar_fiyat_by_esgrup_list(esgruplist text[])
returns table (urun_id integer, esgrup text, tarih timestamp, eczane_fiyat numeric, kamu_fiyat numeric, stok_miktari integer, birim_maliyet numeric)
language sql stable
as $$
select distinct on (m.urun_id) m.urun_id, g.esgrup, g.tarih, m.eczane_fiyat, m.kamu_fiyat, m.stok_miktari, m.karliliga_tabi_birim_maliyet
from ralsarel_tbl_mustahzar_esgrup g
join ralsarel_tbl_mustahzar_temel m on m.urun_id = g.urun_id
where g.esgrup = any(esgruplist)
order by m.urun_id, g.tarih desc nulls last;
$$;

create or replace function fun_muayene_select(_satis_id integer)
returns setof ralsarel_tbl_muayene
language sql stable
as $$
select * from ralsarel_tbl_muayene where satis_id = _satis_id order by id;
$$;

create or replace function fun_recete_kontrol_edildi_update(_recete_no text, _kontrol_edildi boolean)
returns void
language sql
as $$
update ralsarel_tbl_satis_recete set kontrol_edildi = coalesce(_kontrol_edildi, false) where islem_no = _recete_no;
$$;

-- The serial number of a coloured prescription.
create or replace function fun_recete_serino_select(_recete_no text)
returns table (renkli_recete_seri_no text)
language sql stable
as $$
select renkli_recete_seri_no from ralsarel_tbl_satis_recete where islem_no = _recete_no and coalesce(renkli_recete_seri_no, '') <> '' order by id desc limit 1;
$$;

create or replace function fun_recete_serino_update(_recete_no text, _seri_no text)
returns void
language sql
as $$
update ralsarel_tbl_satis_recete set renkli_recete_seri_no = _seri_no where islem_no = _recete_no;
$$;

-- Receivers the patient removed from the list of people who take the patient's prescriptions.
create or replace function fun_recete_teslim_alan_silinenler_insert(_id integer, _recete_sahibi_id integer, _teslim_alan_id integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_recete_teslim_alan_silinenler (id, recete_sahibi_id, teslim_alan_id)
select coalesce(_id, 0), coalesce(_recete_sahibi_id, 0), coalesce(_teslim_alan_id, 0)
where not exists (select 1 from ralsarel_tbl_recete_teslim_alan_silinenler where recete_sahibi_id = _recete_sahibi_id and teslim_alan_id = _teslim_alan_id)
returning id;
$$;

create or replace function fun_recete_teslim_alan_silinenler_delete(_recete_sahibi_id integer, _teslim_alan_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_recete_teslim_alan_silinenler where recete_sahibi_id = _recete_sahibi_id and teslim_alan_id = _teslim_alan_id;
$$;

-- The lines of a prescription's sale with one product (the caller names the product id _islem_no).
create or replace function fun_satis_fatura_kalem_get_by_recete_no_and_urun_id(_recete_no text, _islem_no integer)
returns setof ralsarel_tbl_satis_fatura_kalem
language sql stable
as $$
select k.* from ralsarel_tbl_satis_recete r
join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.fatura_id
where r.islem_no = _recete_no and k.urun_id = _islem_no
order by k.id;
$$;

-- Warning codes of a sale's prescription.
create or replace function fun_satis_uyari_kodu_insert(_id integer, _satis_id integer, _uyari_kodu text, _recete_no text, _urun_id integer, _teshis text)
returns integer
language sql
as $$
insert into ralsarel_tbl_medula_recete_uyari (satis_id, uyari_kodu, recete_no, urun_id, teshis)
values (coalesce(_satis_id, 0), _uyari_kodu, _recete_no, coalesce(_urun_id, 0), _teshis)
returning id;
$$;

create or replace function fun_satis_uyari_kodu_update(_id integer, _satis_id integer, _uyari_kodu text, _recete_no text, _urun_id integer, _teshis text)
returns void
language sql
as $$
update ralsarel_tbl_medula_recete_uyari
set satis_id = coalesce(_satis_id, 0), uyari_kodu = _uyari_kodu, recete_no = _recete_no, urun_id = coalesce(_urun_id, 0), teshis = _teshis
where id = _id;
$$;

create or replace function fun_satis_uyari_kodu_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_medula_recete_uyari where id = _id;
$$;

create or replace function fun_satis_uyari_kodu_select_by_satis_id(_satis_id integer)
returns setof ralsarel_tbl_medula_recete_uyari
language sql stable
as $$
select * from ralsarel_tbl_medula_recete_uyari where satis_id = _satis_id order by id;
$$;
