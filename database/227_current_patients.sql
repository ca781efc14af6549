-- Functions of the current-account area of part 003: Commercial/Current for patients
-- (cards, groups, diagnosis groups and their patients, ICD-10 pairs, follow-up values, photos, past
-- sales, reports, drugs), doctors, hospitals, institutions, warehouses, pharmacies and their contacts,
-- other accounts and notes; CariBirlestir: duplicate records and merging them. The views they read are
-- in 015_views_27_current_patients.sql.
--
-- Row functions take every column of the row type in its order (the data layer passes a row object's
-- properties by position); an insert returns the new key. A select_range returns the rows StartRow to
-- EndRow (1-based, both included) in key order. A selectfiltered list takes its filters with null
-- defaults (the transactions call it without parameters when the request is missing). In the filters an
-- empty text, a zero number or a null leaves that filter out, a text matches anywhere in the column
-- whatever its case.

-- ==== Warehouses (ralsarel_tbl_cari_depo)
create or replace function fun_cari_depo_insert(
    _id integer, _depoadi text, _adres text, _tel1 text, _tel2 text, _fax text, _eposta text, _web text,
    _efaturalistedegoster boolean, _xml text, _muhasebekodu text, _glnno text, _vergidaireadi text,
    _vergino text, _malfazlasindankdval boolean, _deposorumluadi text, _deposorumlutel text,
    _muhasebeyetkiliadi text, _muhasebeyetkilitel text, _sevkiyatyetkiliadi text, _sevkiyatyetkilitel text,
    _kullaniciadi text, _sifre text, _il text, _depodangelenislensin boolean, _eczanekodu text,
    _depo_notu text, _cari_listede_goster boolean, _search_text text, _ticariunvan text, _ilce text,
    _firmayetkiliad text, _firmayetkilisoyad text, _uts_kurum_kodu text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_depo (
    depoadi, adres, tel1, tel2, fax, eposta, web, efaturalistedegoster, xml, muhasebekodu, glnno,
    vergidaireadi, vergino, malfazlasindankdval, deposorumluadi, deposorumlutel, muhasebeyetkiliadi,
    muhasebeyetkilitel, sevkiyatyetkiliadi, sevkiyatyetkilitel, kullaniciadi, sifre, il, depodangelenislensin,
    eczanekodu, depo_notu, cari_listede_goster, search_text, ticariunvan, ilce, firmayetkiliad,
    firmayetkilisoyad, uts_kurum_kodu)
values (
    coalesce(_depoadi, ''), _adres, _tel1, _tel2, _fax, _eposta, _web, _efaturalistedegoster, _xml, _muhasebekodu, _glnno,
    _vergidaireadi, _vergino, _malfazlasindankdval, _deposorumluadi, _deposorumlutel, _muhasebeyetkiliadi,
    _muhasebeyetkilitel, _sevkiyatyetkiliadi, _sevkiyatyetkilitel, _kullaniciadi, _sifre, _il,
    _depodangelenislensin, _eczanekodu, _depo_notu, _cari_listede_goster, _search_text, _ticariunvan, _ilce,
    _firmayetkiliad, _firmayetkilisoyad, _uts_kurum_kodu)
returning id;
$$;

create or replace function fun_cari_depo_update(
    _id integer, _depoadi text, _adres text, _tel1 text, _tel2 text, _fax text, _eposta text, _web text,
    _efaturalistedegoster boolean, _xml text, _muhasebekodu text, _glnno text, _vergidaireadi text,
    _vergino text, _malfazlasindankdval boolean, _deposorumluadi text, _deposorumlutel text,
    _muhasebeyetkiliadi text, _muhasebeyetkilitel text, _sevkiyatyetkiliadi text, _sevkiyatyetkilitel text,
    _kullaniciadi text, _sifre text, _il text, _depodangelenislensin boolean, _eczanekodu text,
    _depo_notu text, _cari_listede_goster boolean, _search_text text, _ticariunvan text, _ilce text,
    _firmayetkiliad text, _firmayetkilisoyad text, _uts_kurum_kodu text)
returns void
language sql
as $$
update ralsarel_tbl_cari_depo set (
    depoadi, adres, tel1, tel2, fax, eposta, web, efaturalistedegoster, xml, muhasebekodu, glnno,
    vergidaireadi, vergino, malfazlasindankdval, deposorumluadi, deposorumlutel, muhasebeyetkiliadi,
    muhasebeyetkilitel, sevkiyatyetkiliadi, sevkiyatyetkilitel, kullaniciadi, sifre, il, depodangelenislensin,
    eczanekodu, depo_notu, cari_listede_goster, search_text, ticariunvan, ilce, firmayetkiliad,
    firmayetkilisoyad, uts_kurum_kodu) = (
    coalesce(_depoadi, ''), _adres, _tel1, _tel2, _fax, _eposta, _web, _efaturalistedegoster, _xml, _muhasebekodu, _glnno,
    _vergidaireadi, _vergino, _malfazlasindankdval, _deposorumluadi, _deposorumlutel, _muhasebeyetkiliadi,
    _muhasebeyetkilitel, _sevkiyatyetkiliadi, _sevkiyatyetkilitel, _kullaniciadi, _sifre, _il,
    _depodangelenislensin, _eczanekodu, _depo_notu, _cari_listede_goster, _search_text, _ticariunvan, _ilce,
    _firmayetkiliad, _firmayetkilisoyad, _uts_kurum_kodu)
where id = _id;
$$;

create or replace function fun_cari_depo_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_depo where id = _id;
$$;

create or replace function fun_cari_depo_select(_id integer)
returns setof ralsarel_tbl_cari_depo
language sql stable
as $$
select * from ralsarel_tbl_cari_depo where id = _id;
$$;

create or replace function fun_cari_depo_selectall()
returns setof ralsarel_tbl_cari_depo
language sql stable
as $$
select * from ralsarel_tbl_cari_depo order by depoadi, id;
$$;

-- The warehouses marked to be shown in the account lists.
create or replace function fun_cari_depo_select_cari_goster()
returns setof ralsarel_tbl_cari_depo
language sql stable
as $$
select * from ralsarel_tbl_cari_depo where cari_listede_goster order by depoadi, id;
$$;

create or replace function fun_cari_depo_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_depo
language sql stable
as $$
select * from ralsarel_tbl_cari_depo order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

create or replace function fun_cari_depo_selectfiltered(_depoadi text default null, _tel1 text default null, _eposta text default null,
                                                        _vergidaireadi text default null, _il text default null)
returns setof ralsarel_tbl_cari_depo
language sql stable
as $$
select * from ralsarel_tbl_cari_depo
where (coalesce(_depoadi, '') = '' or depoadi ilike '%' || _depoadi || '%')
  and (coalesce(_tel1, '') = '' or tel1 ilike '%' || _tel1 || '%')
  and (coalesce(_eposta, '') = '' or eposta ilike '%' || _eposta || '%')
  and (coalesce(_vergidaireadi, '') = '' or vergidaireadi ilike '%' || _vergidaireadi || '%')
  and (coalesce(_il, '') = '' or il ilike '%' || _il || '%')
order by depoadi, id;
$$;

-- ==== Doctors (ralsarel_tbl_cari_doktor)
create or replace function fun_cari_doktor_insert(
    _id integer, _adi text, _doktor_diploma_tescil_no text, _doktor_tipi text, _doktor_diploma_no text,
    _adres text, _tel text, _fax text, _eposta text, _hastaneadi text, _brans text, _yandal text, _gsm text,
    _sertifika text, _sagliktesiskodu text, _soyadi text, _search_text text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_doktor (
    adi, doktor_diploma_tescil_no, doktor_tipi, doktor_diploma_no, adres, tel, fax, eposta, hastaneadi, brans,
    yandal, gsm, sertifika, sagliktesiskodu, soyadi, search_text)
values (
    _adi, _doktor_diploma_tescil_no, _doktor_tipi, _doktor_diploma_no, _adres, _tel, _fax, _eposta,
    _hastaneadi, _brans, _yandal, _gsm, _sertifika, _sagliktesiskodu, _soyadi, _search_text)
returning id;
$$;

create or replace function fun_cari_doktor_update(
    _id integer, _adi text, _doktor_diploma_tescil_no text, _doktor_tipi text, _doktor_diploma_no text,
    _adres text, _tel text, _fax text, _eposta text, _hastaneadi text, _brans text, _yandal text, _gsm text,
    _sertifika text, _sagliktesiskodu text, _soyadi text, _search_text text)
returns void
language sql
as $$
update ralsarel_tbl_cari_doktor set (
    adi, doktor_diploma_tescil_no, doktor_tipi, doktor_diploma_no, adres, tel, fax, eposta, hastaneadi, brans,
    yandal, gsm, sertifika, sagliktesiskodu, soyadi, search_text) = (
    _adi, _doktor_diploma_tescil_no, _doktor_tipi, _doktor_diploma_no, _adres, _tel, _fax, _eposta,
    _hastaneadi, _brans, _yandal, _gsm, _sertifika, _sagliktesiskodu, _soyadi, _search_text)
where id = _id;
$$;

create or replace function fun_cari_doktor_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_doktor where id = _id;
$$;

create or replace function fun_cari_doktor_select(_id integer)
returns setof ralsarel_tbl_cari_doktor
language sql stable
as $$
select * from ralsarel_tbl_cari_doktor where id = _id;
$$;

-- The doctor with a diploma registration number (or, failing that, diploma number); the callers read the
-- first row.
create or replace function fun_cari_doktor_selectbytescilno(_dip_tescil_no text)
returns setof ralsarel_tbl_cari_doktor
language sql stable
as $$
select * from ralsarel_tbl_cari_doktor
where doktor_diploma_tescil_no = _dip_tescil_no or doktor_diploma_no = _dip_tescil_no
order by doktor_diploma_tescil_no = _dip_tescil_no desc, id;
$$;

create or replace function fun_cari_doktor_list_selectbytescilno(_dip_tescil_no text)
returns setof ralsarel_tbl_cari_doktor
language sql stable
as $$
select * from ralsarel_tbl_cari_doktor where doktor_diploma_tescil_no = _dip_tescil_no order by id;
$$;

-- The doctors whose first name and surname written together (as the callers send them: adi + soyadi)
-- are the given name, spaces and case aside.
create or replace function fun_cari_doktor_selectby_name(_name text)
returns setof ralsarel_tbl_cari_doktor
language sql stable
as $$
select * from ralsarel_tbl_cari_doktor
where upper(regexp_replace(coalesce(adi, '') || coalesce(soyadi, ''), '\s', '', 'g'))
    = upper(regexp_replace(coalesce(_name, ''), '\s', '', 'g'))
  and coalesce(_name, '') <> ''
order by id;
$$;

create or replace function fun_cari_doktor_selectfiltered(_adi text default null, _soyadi text default null, _tel text default null,
                                                          _doktor_tipi text default null, _brans text default null)
returns setof ralsarel_tbl_cari_doktor
language sql stable
as $$
select * from ralsarel_tbl_cari_doktor
where (coalesce(_adi, '') = '' or adi ilike '%' || _adi || '%')
  and (coalesce(_soyadi, '') = '' or soyadi ilike '%' || _soyadi || '%')
  and (coalesce(_tel, '') = '' or tel ilike '%' || _tel || '%')
  and (coalesce(_doktor_tipi, '') = '' or doktor_tipi ilike '%' || _doktor_tipi || '%')
  and (coalesce(_brans, '') = '' or brans ilike '%' || _brans || '%')
order by adi, soyadi, id;
$$;

-- ==== Pharmacies (ralsarel_tbl_cari_eczane) and their contact persons (ralsarel_tbl_cari_eczane_ilgili)
create or replace function fun_cari_eczane_insert(
    _id integer, _eczaneadi text, _eczanekodu text, _iletisim boolean, _adres text, _glnno text, _tel1 text,
    _tel2 text, _fax text, _eposta text, _web text, _eczaciadi text, _sorumluadi text, _vergidairesiadi text,
    _vergino text, _il text, _takas_not text, _search_text text, _takas_fiyat_tipi integer,
    _uts_kurum_kodu text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_eczane (
    eczaneadi, eczanekodu, iletisim, adres, glnno, tel1, tel2, fax, eposta, web, eczaciadi, sorumluadi,
    vergidairesiadi, vergino, il, takas_not, search_text, takas_fiyat_tipi, uts_kurum_kodu)
values (
    _eczaneadi, _eczanekodu, _iletisim, _adres, _glnno, _tel1, _tel2, _fax, _eposta, _web, _eczaciadi,
    _sorumluadi, _vergidairesiadi, _vergino, _il, _takas_not, _search_text, _takas_fiyat_tipi, _uts_kurum_kodu)
returning id;
$$;

create or replace function fun_cari_eczane_update(
    _id integer, _eczaneadi text, _eczanekodu text, _iletisim boolean, _adres text, _glnno text, _tel1 text,
    _tel2 text, _fax text, _eposta text, _web text, _eczaciadi text, _sorumluadi text, _vergidairesiadi text,
    _vergino text, _il text, _takas_not text, _search_text text, _takas_fiyat_tipi integer,
    _uts_kurum_kodu text)
returns void
language sql
as $$
update ralsarel_tbl_cari_eczane set (
    eczaneadi, eczanekodu, iletisim, adres, glnno, tel1, tel2, fax, eposta, web, eczaciadi, sorumluadi,
    vergidairesiadi, vergino, il, takas_not, search_text, takas_fiyat_tipi, uts_kurum_kodu) = (
    _eczaneadi, _eczanekodu, _iletisim, _adres, _glnno, _tel1, _tel2, _fax, _eposta, _web, _eczaciadi,
    _sorumluadi, _vergidairesiadi, _vergino, _il, _takas_not, _search_text, _takas_fiyat_tipi, _uts_kurum_kodu)
where id = _id;
$$;

-- A pharmacy goes with its contact persons.
create or replace function fun_cari_eczane_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_eczane_ilgili where eczane_id = _id;
delete from ralsarel_tbl_cari_eczane where id = _id;
$$;

create or replace function fun_cari_eczane_select(_id integer)
returns setof ralsarel_tbl_cari_eczane
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane where id = _id;
$$;

create or replace function fun_cari_eczane_selectall()
returns setof ralsarel_tbl_cari_eczane
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane order by eczaneadi, id;
$$;

create or replace function fun_cari_eczane_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_eczane
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

create or replace function fun_cari_eczane_selectfiltered(_eczaneadi text default null, _tel1 text default null, _eposta text default null,
                                                          _vergidaireadi text default null, _il text default null)
returns setof ralsarel_tbl_cari_eczane
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane
where (coalesce(_eczaneadi, '') = '' or eczaneadi ilike '%' || _eczaneadi || '%')
  and (coalesce(_tel1, '') = '' or tel1 ilike '%' || _tel1 || '%')
  and (coalesce(_eposta, '') = '' or eposta ilike '%' || _eposta || '%')
  and (coalesce(_vergidaireadi, '') = '' or vergidairesiadi ilike '%' || _vergidaireadi || '%')
  and (coalesce(_il, '') = '' or il ilike '%' || _il || '%')
order by eczaneadi, id;
$$;

create or replace function fun_cari_eczane_ilgili_insert(
    _id integer, _eczane_id integer, _ilgili_ad text, _ilgili_soyad text, _ilgili_tel text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_eczane_ilgili (
    eczane_id, ilgili_ad, ilgili_soyad, ilgili_tel)
values (
    _eczane_id, _ilgili_ad, _ilgili_soyad, _ilgili_tel)
returning id;
$$;

create or replace function fun_cari_eczane_ilgili_update(
    _id integer, _eczane_id integer, _ilgili_ad text, _ilgili_soyad text, _ilgili_tel text)
returns void
language sql
as $$
update ralsarel_tbl_cari_eczane_ilgili set (
    eczane_id, ilgili_ad, ilgili_soyad, ilgili_tel) = (
    _eczane_id, _ilgili_ad, _ilgili_soyad, _ilgili_tel)
where id = _id;
$$;

create or replace function fun_cari_eczane_ilgili_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_eczane_ilgili where id = _id;
$$;

-- The contact persons of a pharmacy (the pharmacy's id); the select-by-id caller reads the first.
create or replace function fun_cari_eczane_ilgili_select(_eczane_id integer)
returns setof ralsarel_tbl_cari_eczane_ilgili
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane_ilgili where eczane_id = _eczane_id order by id;
$$;

create or replace function fun_cari_eczane_ilgili_selectall(_eczane_id integer)
returns setof ralsarel_tbl_cari_eczane_ilgili
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane_ilgili where eczane_id = _eczane_id order by id;
$$;

-- ==== Hospitals and other health facilities (ralsarel_tbl_cari_hastane)
create or replace function fun_cari_hastane_insert(
    _id integer, _hastaneno text, _hastaneadi text, _basamak integer, _ozelhastane boolean, _adres1 text,
    _tel1 text, _tel2 text, _vergi_dairesi_adi text, _vergi_no text, _il text, _muhasebekodu text,
    _ilgilikisi text, _ilgilitel text, _search_text text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_hastane (
    hastaneno, hastaneadi, basamak, ozelhastane, adres1, tel1, tel2, vergi_dairesi_adi, vergi_no, il,
    muhasebekodu, ilgilikisi, ilgilitel, search_text)
values (
    _hastaneno, _hastaneadi, _basamak, _ozelhastane, _adres1, _tel1, _tel2, _vergi_dairesi_adi, _vergi_no,
    _il, _muhasebekodu, _ilgilikisi, _ilgilitel, _search_text)
returning id;
$$;

create or replace function fun_cari_hastane_update(
    _id integer, _hastaneno text, _hastaneadi text, _basamak integer, _ozelhastane boolean, _adres1 text,
    _tel1 text, _tel2 text, _vergi_dairesi_adi text, _vergi_no text, _il text, _muhasebekodu text,
    _ilgilikisi text, _ilgilitel text, _search_text text)
returns void
language sql
as $$
update ralsarel_tbl_cari_hastane set (
    hastaneno, hastaneadi, basamak, ozelhastane, adres1, tel1, tel2, vergi_dairesi_adi, vergi_no, il,
    muhasebekodu, ilgilikisi, ilgilitel, search_text) = (
    _hastaneno, _hastaneadi, _basamak, _ozelhastane, _adres1, _tel1, _tel2, _vergi_dairesi_adi, _vergi_no,
    _il, _muhasebekodu, _ilgilikisi, _ilgilitel, _search_text)
where id = _id;
$$;

create or replace function fun_cari_hastane_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_hastane where id = _id;
$$;

create or replace function fun_cari_hastane_select(_id integer)
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane where id = _id;
$$;

create or replace function fun_cari_hastane_selectall()
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane order by hastaneadi, id;
$$;

create or replace function fun_cari_hastane_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

-- The facility with a facility number; the callers read the first row.
create or replace function fun_cari_hastane_selectbytesisno(_tesis_no text)
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane where hastaneno = _tesis_no order by id;
$$;

create or replace function fun_cari_hastane_list_selectbytesisno(_tesis_no text)
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane where hastaneno = _tesis_no order by id;
$$;

-- The facilities whose name holds the given text.
create or replace function fun_cari_hastane_selectby_name(_name text default null)
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane
where coalesce(_name, '') = '' or hastaneadi ilike '%' || _name || '%'
order by hastaneadi, hastaneno, id;
$$;

create or replace function fun_cari_hastane_selectfiltered(_hastaneadi text default null, _tel1 text default null, _hastaneno text default null,
                                                           _vergi_dairesi_adi text default null, _il text default null)
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane
where (coalesce(_hastaneadi, '') = '' or hastaneadi ilike '%' || _hastaneadi || '%')
  and (coalesce(_tel1, '') = '' or tel1 ilike '%' || _tel1 || '%')
  and (coalesce(_hastaneno, '') = '' or hastaneno ilike '%' || _hastaneno || '%')
  and (coalesce(_vergi_dairesi_adi, '') = '' or vergi_dairesi_adi ilike '%' || _vergi_dairesi_adi || '%')
  and (coalesce(_il, '') = '' or il ilike '%' || _il || '%')
order by hastaneadi, id;
$$;

-- The reference list of facilities (ralsarel_tbl_cari_hastane_yedek) by facility number: a new facility
-- takes its name and province from there.
create or replace function fun_cari_hastane_yedek_selectby_hastaneno(_hastaneno text)
returns setof ralsarel_tbl_cari_hastane_yedek
language sql stable
as $$
select * from ralsarel_tbl_cari_hastane_yedek where hastaneno = _hastaneno order by id limit 1;
$$;

-- ==== Institutions (ralsarel_tbl_cari_kurum)
create or replace function fun_cari_kurum_insert(
    _id integer, _kurumkodu text, _kurumadi text, _vergidairesi text, _vergino text, _adres text, _glnno text,
    _tel1 text, _tel2 text, _fax text, _eposta text, _web text, _kurum_turu integer, _ulke text,
    _ozelkod1 text, _ozelindirimorani numeric, _muhasebekodu text, _eczanebedeliuygula boolean, _ilgili text,
    _ozelkurum boolean, _recetegecerliliksuresi integer, _kurum_odeme_tipi integer, _ana_kurum boolean,
    _ilac_katilim_payi_elden_tahsilat boolean, _fiyat_farki_kuruma_isle boolean,
    _fiyat_farkina_ek_iskonto_uygula boolean, _search_text text, _il_kodu integer, _ilce_adi text,
    _uts_kurum_kodu text, _yetkili_ad text, _yetkili_soyad text, _kamu_kurumu integer,
    _efatura_iban_id integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_kurum (
    kurumkodu, kurumadi, vergidairesi, vergino, adres, glnno, tel1, tel2, fax, eposta, web, kurum_turu, ulke,
    ozelkod1, ozelindirimorani, muhasebekodu, eczanebedeliuygula, ilgili, ozelkurum, recetegecerliliksuresi,
    kurum_odeme_tipi, ana_kurum, ilac_katilim_payi_elden_tahsilat, fiyat_farki_kuruma_isle,
    fiyat_farkina_ek_iskonto_uygula, search_text, il_kodu, ilce_adi, uts_kurum_kodu, yetkili_ad,
    yetkili_soyad, kamu_kurumu, efatura_iban_id)
values (
    _kurumkodu, coalesce(_kurumadi, ''), _vergidairesi, _vergino, _adres, _glnno, _tel1, _tel2, _fax, _eposta, _web,
    _kurum_turu, _ulke, _ozelkod1, _ozelindirimorani, _muhasebekodu, _eczanebedeliuygula, _ilgili, _ozelkurum,
    _recetegecerliliksuresi, _kurum_odeme_tipi, _ana_kurum, _ilac_katilim_payi_elden_tahsilat,
    _fiyat_farki_kuruma_isle, _fiyat_farkina_ek_iskonto_uygula, _search_text, _il_kodu, _ilce_adi,
    _uts_kurum_kodu, _yetkili_ad, _yetkili_soyad, _kamu_kurumu, _efatura_iban_id)
returning id;
$$;

create or replace function fun_cari_kurum_update(
    _id integer, _kurumkodu text, _kurumadi text, _vergidairesi text, _vergino text, _adres text, _glnno text,
    _tel1 text, _tel2 text, _fax text, _eposta text, _web text, _kurum_turu integer, _ulke text,
    _ozelkod1 text, _ozelindirimorani numeric, _muhasebekodu text, _eczanebedeliuygula boolean, _ilgili text,
    _ozelkurum boolean, _recetegecerliliksuresi integer, _kurum_odeme_tipi integer, _ana_kurum boolean,
    _ilac_katilim_payi_elden_tahsilat boolean, _fiyat_farki_kuruma_isle boolean,
    _fiyat_farkina_ek_iskonto_uygula boolean, _search_text text, _il_kodu integer, _ilce_adi text,
    _uts_kurum_kodu text, _yetkili_ad text, _yetkili_soyad text, _kamu_kurumu integer,
    _efatura_iban_id integer)
returns void
language sql
as $$
update ralsarel_tbl_cari_kurum set (
    kurumkodu, kurumadi, vergidairesi, vergino, adres, glnno, tel1, tel2, fax, eposta, web, kurum_turu, ulke,
    ozelkod1, ozelindirimorani, muhasebekodu, eczanebedeliuygula, ilgili, ozelkurum, recetegecerliliksuresi,
    kurum_odeme_tipi, ana_kurum, ilac_katilim_payi_elden_tahsilat, fiyat_farki_kuruma_isle,
    fiyat_farkina_ek_iskonto_uygula, search_text, il_kodu, ilce_adi, uts_kurum_kodu, yetkili_ad,
    yetkili_soyad, kamu_kurumu, efatura_iban_id) = (
    _kurumkodu, coalesce(_kurumadi, ''), _vergidairesi, _vergino, _adres, _glnno, _tel1, _tel2, _fax, _eposta, _web,
    _kurum_turu, _ulke, _ozelkod1, _ozelindirimorani, _muhasebekodu, _eczanebedeliuygula, _ilgili, _ozelkurum,
    _recetegecerliliksuresi, _kurum_odeme_tipi, _ana_kurum, _ilac_katilim_payi_elden_tahsilat,
    _fiyat_farki_kuruma_isle, _fiyat_farkina_ek_iskonto_uygula, _search_text, _il_kodu, _ilce_adi,
    _uts_kurum_kodu, _yetkili_ad, _yetkili_soyad, _kamu_kurumu, _efatura_iban_id)
where id = _id;
$$;

create or replace function fun_cari_kurum_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_kurum where id = _id;
$$;

create or replace function fun_cari_kurum_select(_id integer)
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum where id = _id;
$$;

create or replace function fun_cari_kurum_selectall()
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum order by kurumadi, id;
$$;

create or replace function fun_cari_kurum_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

-- The institution with a name (case aside); the caller reads the first row.
create or replace function fun_cari_kurum_selectbyname(_kurum_adi text)
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum where upper(kurumadi) = upper(trim(_kurum_adi)) order by id;
$$;

-- The main institution (ana_kurum) with a name (case aside); the caller reads the first row.
create or replace function fun_cari_kurum_anakurum_selectbyname(_kurumadi text)
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum where ana_kurum and upper(kurumadi) = upper(trim(_kurumadi)) order by id;
$$;

-- The institutions of the prescriptions of the sales that a user logged (user log operation 7, the
-- sale as its target).
create or replace function fun_cari_kurum_select_by_user(_user_id integer)
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum k
where exists (select 1 from ralsarel_tbl_user_log g join ralsarel_tbl_satis_recete r on r.fatura_id = g.target_id
              where g.user_id = _user_id and g.operation_type = 7 and r.kurum_id = k.id)
order by kurumadi, id;
$$;

-- One row, one column: whether two institutions have different payment types (a missing institution
-- counts as a different one, unless both are missing).
create or replace function fun_cari_kurum_odeme_sarti_karsilastir(_kurum_1 integer, _kurum_2 integer)
returns table (odeme_tipi_farkli boolean)
language sql stable
as $$
select (select kurum_odeme_tipi from ralsarel_tbl_cari_kurum where id = _kurum_1)
       is distinct from (select kurum_odeme_tipi from ralsarel_tbl_cari_kurum where id = _kurum_2);
$$;

create or replace function fun_cari_kurum_selectfiltered(_kurumadi text default null, _kurumkodu text default null, _vergidairesi text default null,
                                                         _ozelindirimorani numeric default null, _recetegecerliliksuresi integer default null)
returns setof ralsarel_tbl_cari_kurum
language sql stable
as $$
select * from ralsarel_tbl_cari_kurum
where (coalesce(_kurumadi, '') = '' or kurumadi ilike '%' || _kurumadi || '%')
  and (coalesce(_kurumkodu, '') = '' or kurumkodu ilike '%' || _kurumkodu || '%')
  and (coalesce(_vergidairesi, '') = '' or vergidairesi ilike '%' || _vergidairesi || '%')
  and (coalesce(_ozelindirimorani, 0) = 0 or ozelindirimorani = _ozelindirimorani)
  and (coalesce(_recetegecerliliksuresi, 0) = 0 or recetegecerliliksuresi = _recetegecerliliksuresi)
order by kurumadi, id;
$$;

-- ==== Other accounts (ralsarel_tbl_cari_other)
create or replace function fun_cari_other_insert(
    _id integer, _cariadi text, _tel text, _fax text, _eposta text, _yetkilikisi text, _vergino text,
    _carikodu text, _vergi_dairesi_adi text, _adres text, _search_text text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_other (
    cariadi, tel, fax, eposta, yetkilikisi, vergino, carikodu, vergi_dairesi_adi, adres, search_text)
values (
    _cariadi, _tel, _fax, _eposta, _yetkilikisi, _vergino, _carikodu, _vergi_dairesi_adi, _adres, _search_text)
returning id;
$$;

create or replace function fun_cari_other_update(
    _id integer, _cariadi text, _tel text, _fax text, _eposta text, _yetkilikisi text, _vergino text,
    _carikodu text, _vergi_dairesi_adi text, _adres text, _search_text text)
returns void
language sql
as $$
update ralsarel_tbl_cari_other set (
    cariadi, tel, fax, eposta, yetkilikisi, vergino, carikodu, vergi_dairesi_adi, adres, search_text) = (
    _cariadi, _tel, _fax, _eposta, _yetkilikisi, _vergino, _carikodu, _vergi_dairesi_adi, _adres, _search_text)
where id = _id;
$$;

create or replace function fun_cari_other_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_other where id = _id;
$$;

create or replace function fun_cari_other_select(_id integer)
returns setof ralsarel_tbl_cari_other
language sql stable
as $$
select * from ralsarel_tbl_cari_other where id = _id;
$$;

create or replace function fun_cari_other_selectall()
returns setof ralsarel_tbl_cari_other
language sql stable
as $$
select * from ralsarel_tbl_cari_other order by cariadi, id;
$$;

create or replace function fun_cari_other_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_other
language sql stable
as $$
select * from ralsarel_tbl_cari_other order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

-- ==== Notes on a current account (ralsarel_tbl_cari_notlar; read through ralsarel_view_cari_notlar)
create or replace function fun_cari_not_insert(
    _id integer, _cari_not text, _kayit_tarihi timestamp, _cari_id integer, _kullanici_id integer,
    _uyari_not boolean)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_notlar (
    cari_not, kayit_tarihi, cari_id, kullanici_id, uyari_not)
values (
    _cari_not, _kayit_tarihi, _cari_id, _kullanici_id, _uyari_not)
returning id;
$$;

create or replace function fun_cari_not_update(
    _id integer, _cari_not text, _kayit_tarihi timestamp, _cari_id integer, _kullanici_id integer,
    _uyari_not boolean)
returns void
language sql
as $$
update ralsarel_tbl_cari_notlar set (
    cari_not, kayit_tarihi, cari_id, kullanici_id, uyari_not) = (
    _cari_not, _kayit_tarihi, _cari_id, _kullanici_id, _uyari_not)
where id = _id;
$$;

create or replace function fun_cari_not_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_notlar where id = _id;
$$;

create or replace function fun_cari_not_select(_id integer)
returns setof ralsarel_view_cari_notlar
language sql stable
as $$
select * from ralsarel_view_cari_notlar where id = _id;
$$;

-- The notes of an account, the newest first.
create or replace function fun_cari_not_select_all(_cari_id integer)
returns setof ralsarel_view_cari_notlar
language sql stable
as $$
select * from ralsarel_view_cari_notlar where cari_id = _cari_id order by kayit_tarihi desc nulls last, id desc;
$$;

-- ==== Patients (ralsarel_tbl_cari_hasta)
-- A new patient: a national id number (tckn) that another patient already has gives no new record and
-- the answer 0 (the caller logs the attempted duplicate); a patient without one is always added.
create or replace function fun_cari_hasta_insert(
    _id integer, _tckn text, _unvani text, _hasta_cari_grup_id integer, _kurum1 integer, _kurum2 integer,
    _kurum3 integer, _kurum1_iskonto_grup integer, _kurum2_iskonto_grup integer, _dogum_yeri text,
    _dogum_tarihi timestamp, _cinsiyeti integer, _vergi_dairesi text, _tel1 text, _tel2 text, _gsm1 text,
    _gsm2 text, _faks text, _email text, _adres1 text, _adres2 text, _sehir text, _ilce text, _semt text,
    _web text, _notlar text, _is_adi text, _is_gorevi text, _is_adres text, _is_sehir text, _is_semt text,
    _is_ilce text, _is_tel text, _is_faks text, _is_mail text, _is_web text, _ozel_kod_1 text,
    _ozel_kod_2 text, _yakini_isim text, _yakini_tel text, _ozel_indirim_orani numeric,
    _satis_fiyat_secim integer, _veresiye numeric, _veresiye_verme boolean, _emanet_verme boolean,
    _fb_alkol integer, _fb_sigara boolean, _fb_cocuk_sayisi integer, _fb_bilgi_alma boolean, _adi text,
    _kurum3_iskonto_grup integer, _soyadi text, _kurum_1_sicil_no text, _kurum_2_sicil_no text,
    _kurum_3_sicil_no text, _ozel_takip boolean, _pasif boolean, _emanet_bakiye numeric,
    _alacak_bakiye numeric, _borc_bakiye numeric, _ilac_dozaj_takip_iptal boolean, _sms_onay boolean,
    _rapor_takip_iptal boolean, _search_text text, _emanet numeric)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    if coalesce(trim(_tckn), '') <> '' and exists (select 1 from ralsarel_tbl_cari_hasta where tckn = trim(_tckn)) then
        return 0;
    end if;
    insert into ralsarel_tbl_cari_hasta (
        tckn, unvani, hasta_cari_grup_id, kurum1, kurum2, kurum3, kurum1_iskonto_grup, kurum2_iskonto_grup,
        dogum_yeri, dogum_tarihi, cinsiyeti, vergi_dairesi, tel1, tel2, gsm1, gsm2, faks, email, adres1,
        adres2, sehir, ilce, semt, web, notlar, is_adi, is_gorevi, is_adres, is_sehir, is_semt, is_ilce,
        is_tel, is_faks, is_mail, is_web, ozel_kod_1, ozel_kod_2, yakini_isim, yakini_tel, ozel_indirim_orani,
        satis_fiyat_secim, veresiye, veresiye_verme, emanet_verme, fb_alkol, fb_sigara, fb_cocuk_sayisi,
        fb_bilgi_alma, adi, kurum3_iskonto_grup, soyadi, kurum_1_sicil_no, kurum_2_sicil_no, kurum_3_sicil_no,
        ozel_takip, pasif, emanet_bakiye, alacak_bakiye, borc_bakiye, ilac_dozaj_takip_iptal, sms_onay,
        rapor_takip_iptal, search_text, emanet)
    values (
        _tckn, _unvani, _hasta_cari_grup_id, _kurum1, _kurum2, _kurum3, _kurum1_iskonto_grup,
        _kurum2_iskonto_grup, _dogum_yeri, _dogum_tarihi, _cinsiyeti, _vergi_dairesi, _tel1, _tel2, _gsm1,
        _gsm2, _faks, _email, _adres1, _adres2, _sehir, _ilce, _semt, _web, _notlar, _is_adi, _is_gorevi,
        _is_adres, _is_sehir, _is_semt, _is_ilce, _is_tel, _is_faks, _is_mail, _is_web, _ozel_kod_1,
        _ozel_kod_2, _yakini_isim, _yakini_tel, _ozel_indirim_orani, _satis_fiyat_secim, _veresiye,
        _veresiye_verme, _emanet_verme, _fb_alkol, _fb_sigara, _fb_cocuk_sayisi, _fb_bilgi_alma, _adi,
        _kurum3_iskonto_grup, _soyadi, _kurum_1_sicil_no, _kurum_2_sicil_no, _kurum_3_sicil_no, _ozel_takip,
        _pasif, _emanet_bakiye, _alacak_bakiye, _borc_bakiye, _ilac_dozaj_takip_iptal, _sms_onay,
        _rapor_takip_iptal, _search_text, _emanet)
    returning id into _yeni_id;
    return _yeni_id;
end;
$$;

create or replace function fun_cari_hasta_update(
    _id integer, _tckn text, _unvani text, _hasta_cari_grup_id integer, _kurum1 integer, _kurum2 integer,
    _kurum3 integer, _kurum1_iskonto_grup integer, _kurum2_iskonto_grup integer, _dogum_yeri text,
    _dogum_tarihi timestamp, _cinsiyeti integer, _vergi_dairesi text, _tel1 text, _tel2 text, _gsm1 text,
    _gsm2 text, _faks text, _email text, _adres1 text, _adres2 text, _sehir text, _ilce text, _semt text,
    _web text, _notlar text, _is_adi text, _is_gorevi text, _is_adres text, _is_sehir text, _is_semt text,
    _is_ilce text, _is_tel text, _is_faks text, _is_mail text, _is_web text, _ozel_kod_1 text,
    _ozel_kod_2 text, _yakini_isim text, _yakini_tel text, _ozel_indirim_orani numeric,
    _satis_fiyat_secim integer, _veresiye numeric, _veresiye_verme boolean, _emanet_verme boolean,
    _fb_alkol integer, _fb_sigara boolean, _fb_cocuk_sayisi integer, _fb_bilgi_alma boolean, _adi text,
    _kurum3_iskonto_grup integer, _soyadi text, _kurum_1_sicil_no text, _kurum_2_sicil_no text,
    _kurum_3_sicil_no text, _ozel_takip boolean, _pasif boolean, _emanet_bakiye numeric,
    _alacak_bakiye numeric, _borc_bakiye numeric, _ilac_dozaj_takip_iptal boolean, _sms_onay boolean,
    _rapor_takip_iptal boolean, _search_text text, _emanet numeric)
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta set (
    tckn, unvani, hasta_cari_grup_id, kurum1, kurum2, kurum3, kurum1_iskonto_grup, kurum2_iskonto_grup,
    dogum_yeri, dogum_tarihi, cinsiyeti, vergi_dairesi, tel1, tel2, gsm1, gsm2, faks, email, adres1, adres2,
    sehir, ilce, semt, web, notlar, is_adi, is_gorevi, is_adres, is_sehir, is_semt, is_ilce, is_tel, is_faks,
    is_mail, is_web, ozel_kod_1, ozel_kod_2, yakini_isim, yakini_tel, ozel_indirim_orani, satis_fiyat_secim,
    veresiye, veresiye_verme, emanet_verme, fb_alkol, fb_sigara, fb_cocuk_sayisi, fb_bilgi_alma, adi,
    kurum3_iskonto_grup, soyadi, kurum_1_sicil_no, kurum_2_sicil_no, kurum_3_sicil_no, ozel_takip, pasif,
    emanet_bakiye, alacak_bakiye, borc_bakiye, ilac_dozaj_takip_iptal, sms_onay, rapor_takip_iptal,
    search_text, emanet) = (
    _tckn, _unvani, _hasta_cari_grup_id, _kurum1, _kurum2, _kurum3, _kurum1_iskonto_grup,
    _kurum2_iskonto_grup, _dogum_yeri, _dogum_tarihi, _cinsiyeti, _vergi_dairesi, _tel1, _tel2, _gsm1, _gsm2,
    _faks, _email, _adres1, _adres2, _sehir, _ilce, _semt, _web, _notlar, _is_adi, _is_gorevi, _is_adres,
    _is_sehir, _is_semt, _is_ilce, _is_tel, _is_faks, _is_mail, _is_web, _ozel_kod_1, _ozel_kod_2,
    _yakini_isim, _yakini_tel, _ozel_indirim_orani, _satis_fiyat_secim, _veresiye, _veresiye_verme,
    _emanet_verme, _fb_alkol, _fb_sigara, _fb_cocuk_sayisi, _fb_bilgi_alma, _adi, _kurum3_iskonto_grup,
    _soyadi, _kurum_1_sicil_no, _kurum_2_sicil_no, _kurum_3_sicil_no, _ozel_takip, _pasif, _emanet_bakiye,
    _alacak_bakiye, _borc_bakiye, _ilac_dozaj_takip_iptal, _sms_onay, _rapor_takip_iptal, _search_text,
    _emanet)
where id = _id;
$$;

-- A patient goes with what only describes it: its diagnosis groups, ICD-10 pairs, follow-up values and
-- photos.
create or replace function fun_cari_hasta_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_hasta_teshis_grup_eslestirme where hasta_id = _id;
delete from ralsarel_tbl_icd10_hasta_eslestirme where hasta_id = _id;
delete from ralsarel_tbl_hasta_takip where hasta_id = _id;
delete from ralsarel_tbl_hasta_resim where hasta_id = _id;
delete from ralsarel_tbl_cari_hasta where id = _id;
$$;

create or replace function fun_cari_hasta_select(_id integer)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta where id = _id;
$$;

create or replace function fun_cari_hasta_selectall()
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta order by adi, soyadi, id;
$$;

create or replace function fun_cari_hasta_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

create or replace function fun_cari_hasta_select_by_id_list(_ids integer[])
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta where id = any(_ids) order by id;
$$;

-- The patient with a national id number; the callers read the first row.
create or replace function fun_cari_hasta_selectbytckn(_tckn text)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta where tckn = trim(_tckn) and coalesce(trim(_tckn), '') <> '' order by id;
$$;

-- The patients of a list of national id numbers.
create or replace function fun_cari_hasta_selectlist_bytckn(_tckn text[])
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta where tckn = any(_tckn) order by id;
$$;

-- The patient registered at an institution (as its first, second or third) with a registry number.
create or replace function fun_cari_hasta_selectbykurum_and_sicil(_kurum_id integer, _sicil_no text)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta
where coalesce(_sicil_no, '') <> ''
  and ((kurum1 = _kurum_id and kurum_1_sicil_no = _sicil_no)
    or (kurum2 = _kurum_id and kurum_2_sicil_no = _sicil_no)
    or (kurum3 = _kurum_id and kurum_3_sicil_no = _sicil_no))
order by id;
$$;

-- Patients by name, surname, sex, customer group, city, district, discount rate and sale price choice,
-- and by diagnosis group (its id, or text in its name or code).
create or replace function fun_cari_hasta_selectfiltered(_adi text default null, _soyadi text default null, _cinsiyeti integer default null,
                                                         _hasta_cari_grup_id integer default null, _sehir text default null,
                                                         _semt text default null, _ozel_indirim_orani numeric default null,
                                                         _satis_fiyat_secim integer default null, _teshis_grup_tani text default null,
                                                         _teshis_grup_id integer default null)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta h
where (coalesce(_adi, '') = '' or h.adi ilike '%' || _adi || '%')
  and (coalesce(_soyadi, '') = '' or h.soyadi ilike '%' || _soyadi || '%')
  and (coalesce(_cinsiyeti, 0) = 0 or h.cinsiyeti = _cinsiyeti)
  and (coalesce(_hasta_cari_grup_id, 0) = 0 or h.hasta_cari_grup_id = _hasta_cari_grup_id)
  and (coalesce(_sehir, '') = '' or h.sehir ilike '%' || _sehir || '%')
  and (coalesce(_semt, '') = '' or h.semt ilike '%' || _semt || '%')
  and (coalesce(_ozel_indirim_orani, 0) = 0 or h.ozel_indirim_orani = _ozel_indirim_orani)
  and (coalesce(_satis_fiyat_secim, 0) = 0 or h.satis_fiyat_secim = _satis_fiyat_secim)
  and (coalesce(_teshis_grup_id, 0) = 0
       or exists (select 1 from ralsarel_tbl_hasta_teshis_grup_eslestirme e where e.hasta_id = h.id and e.teshis_grup_id = _teshis_grup_id))
  and (coalesce(_teshis_grup_tani, '') = ''
       or exists (select 1 from ralsarel_tbl_hasta_teshis_grup_eslestirme e join ralsarel_tbl_hasta_teshis_grup g on g.id = e.teshis_grup_id
                  where e.hasta_id = h.id and (g.grup_ismi ilike '%' || _teshis_grup_tani || '%' or g.grup_kodu ilike '%' || _teshis_grup_tani || '%')))
order by h.adi, h.soyadi, h.id;
$$;

-- The patients whose birthday (day and month) falls between two dates, across the turn of the year too;
-- a period of a year or more takes every birthday. An unset birth date (none, or the year 1) has none.
create or replace function fun_cari_hasta_dogum_gunu_select(_start_date timestamp, _end_date timestamp)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta
where dogum_tarihi is not null and extract(year from dogum_tarihi) > 1
  and (_end_date::date - _start_date::date >= 365
       or (to_char(_start_date, 'MMDD') <= to_char(_end_date, 'MMDD')
           and to_char(dogum_tarihi, 'MMDD') between to_char(_start_date, 'MMDD') and to_char(_end_date, 'MMDD'))
       or (to_char(_start_date, 'MMDD') > to_char(_end_date, 'MMDD')
           and (to_char(dogum_tarihi, 'MMDD') >= to_char(_start_date, 'MMDD') or to_char(dogum_tarihi, 'MMDD') <= to_char(_end_date, 'MMDD'))))
order by to_char(dogum_tarihi, 'MMDD'), adi, soyadi, id;
$$;

create or replace function fun_hasta_dogumtarihi_update(_id integer, _dogum_tarihi timestamp)
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta set dogum_tarihi = _dogum_tarihi where id = _id;
$$;

-- The mobile number (gsm1) of a patient.
create or replace function fun_hasta_gsm_update(_hasta_id integer, _gsm text)
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta set gsm1 = _gsm where id = _hasta_id;
$$;

-- Puts the listed patients into a customer group (0: into none).
create or replace function fun_cari_hasta_musteri_grubu_update(_cari_grup_id integer, _hasta_id_list integer[])
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta set hasta_cari_grup_id = coalesce(_cari_grup_id, 0) where id = any(_hasta_id_list);
$$;

-- The patient list (ralsarel_view_cari_hasta_liste): every patient, or the active (_pasif false) or the
-- passive ones.
create or replace function fun_cari_hasta_liste_view_selectall()
returns setof ralsarel_view_cari_hasta_liste
language sql stable
as $$
select * from ralsarel_view_cari_hasta_liste order by carikisaadi, cari_id;
$$;

create or replace function fun_cari_hasta_liste_view_selectall_pasif(_pasif boolean)
returns setof ralsarel_view_cari_hasta_liste
language sql stable
as $$
select * from ralsarel_view_cari_hasta_liste where pasif = coalesce(_pasif, false) order by carikisaadi, cari_id;
$$;

-- The patient list filtered by diagnosis group, sex (0: any), birth date bounds (the age bounds turned into
-- dates), institution (first, second or third), customer group, and only the patients with a report; a
-- null or zero filter is left out.
create or replace function fun_cari_hasta_liste_view_filtered(_teshis_grup_id integer, _cinsiyet integer, _dogum_tarihi_baslangic timestamp,
                                                              _dogum_tarihi_bitis timestamp, _kurum_id integer, _musteri_grup_id integer,
                                                              _yanliz_raporlu_hastalar boolean)
returns setof ralsarel_view_cari_hasta_liste
language sql stable
as $$
select l.* from ralsarel_view_cari_hasta_liste l
join ralsarel_tbl_cari_hasta h on h.id = l.cari_id
where (coalesce(_teshis_grup_id, 0) = 0
       or exists (select 1 from ralsarel_tbl_hasta_teshis_grup_eslestirme e where e.hasta_id = h.id and e.teshis_grup_id = _teshis_grup_id))
  and (coalesce(_cinsiyet, 0) = 0 or h.cinsiyeti = _cinsiyet)
  and (_dogum_tarihi_baslangic is null or h.dogum_tarihi >= _dogum_tarihi_baslangic)
  and (_dogum_tarihi_bitis is null or h.dogum_tarihi <= _dogum_tarihi_bitis)
  and (coalesce(_kurum_id, 0) = 0 or _kurum_id in (h.kurum1, h.kurum2, h.kurum3))
  and (coalesce(_musteri_grup_id, 0) = 0 or h.hasta_cari_grup_id = _musteri_grup_id)
  and (not coalesce(_yanliz_raporlu_hastalar, false)
       or exists (select 1 from ralsarel_tbl_hasta_raporlar r where r.hasta_id = h.id)
       or exists (select 1 from ralsarel_tbl_hasta_rapor r where r.hasta_id = h.id))
order by l.carikisaadi, l.cari_id;
$$;

-- A patient's balance (HastaBakiyeType): what it owes (borc_bakiye) or is owed (alacak_bakiye) after its
-- account movements, the items held in trust for it, its credit and trust limits (veresiye, emanet) and
-- the balance and trust items of its customer group.
create or replace function fun_hasta_bakiye_select_byid(_hasta_id integer)
returns table (id integer, emanet_verme boolean, veresiye_verme boolean, veresiye numeric, borc_bakiye numeric, alacak_bakiye numeric,
               emanet_bakiye numeric, emanet numeric, grup_bakiye numeric, grup_emanet numeric)
language sql stable
as $$
select h.id, h.emanet_verme, h.veresiye_verme, h.veresiye, greatest(l.toplam_borc - l.toplam_alacak, 0),
       greatest(l.toplam_alacak - l.toplam_borc, 0), l.emanet_tutar, h.emanet, l.grup_bakiye, l.grup_emanet
from ralsarel_tbl_cari_hasta h
join ralsarel_view_cari_hasta_liste l on l.cari_id = h.id
where h.id = _hasta_id;
$$;

-- The customer group (ralsarel_tbl_hasta_cari_grup) by id.
create or replace function fun_cari_hasta_grup_select(_id integer)
returns setof ralsarel_tbl_hasta_cari_grup
language sql stable
as $$
select * from ralsarel_tbl_hasta_cari_grup where id = _id;
$$;

-- A patient's past sales (ralsarel_view_satis_liste), the newest first, and the lines of one of them.
create or replace function fun_satis_liste_selectbyhastaid(_hasta_id integer)
returns setof ralsarel_view_satis_liste
language sql stable
as $$
select * from ralsarel_view_satis_liste where hasta_id = _hasta_id order by satis_tarih desc, id desc;
$$;

create or replace function fun_hasta_gecmis_islem_kalemler_selectbyfaturaid(_fatura_id integer)
returns setof ralsarel_view_hasta_gecmis_islem_kalemler
language sql stable
as $$
select * from ralsarel_view_hasta_gecmis_islem_kalemler where fatura_id = _fatura_id order by id;
$$;

-- ==== A patient's drugs and reports
-- The drugs a patient still uses on a date: those that may not be given again before a later date
-- (ralsarel_view_dozaj_takip).
create or replace function fun_hasta_eski_ilac_selectbydate(_hasta_id integer, _verilebilecegi_tarih timestamp)
returns setof ralsarel_view_dozaj_takip
language sql stable
as $$
select * from ralsarel_view_dozaj_takip
where hasta_id = _hasta_id and verilebilecegi_tarih > _verilebilecegi_tarih
order by verilebilecegi_tarih, ilac_id;
$$;

-- Two forms under one name, told apart by their number of parameters:
-- a patient and a date give the ids of the patient's earlier drugs that may be given again by that date;
-- products, a prescription number and a national id number give the patient's earlier drugs among those
-- products, from other prescriptions, that may not be given again yet (TypeMedulaEskiIlac: y_ the new
-- prescription's product, m_ the earlier drug).
create or replace function fun_hasta_eski_ilac_sgk_kontrol(_hasta_id integer, _verilebilecegi_tarih timestamp)
returns table (ilac_id integer)
language sql stable
as $$
select distinct d.ilac_id from ralsarel_view_dozaj_takip d
where d.hasta_id = _hasta_id and d.verilebilecegi_tarih <= _verilebilecegi_tarih and d.ilac_id > 0
order by d.ilac_id;
$$;

create or replace function fun_hasta_eski_ilac_sgk_kontrol(_urun_id_list integer[], _recete_no text, _tckn text)
returns table (y_recete_no text, y_urun_adi text, selected_urun_id integer, m_hasta_id integer, m_recete_no text,
               m_ilac_adi text, m_ilac_id integer, m_recete_tarihi timestamp)
language sql stable
as $$
select _recete_no, u.urun_adi::text, d.ilac_id, d.hasta_id, d.recete_no, d.urun_adi::text, d.ilac_id, d.recete_tarihi
from ralsarel_view_dozaj_takip d
join ralsarel_tbl_cari_hasta h on h.id = d.hasta_id
left join ralsarel_tbl_mustahzar_temel u on u.urun_id = d.ilac_id
where h.tckn = trim(_tckn) and d.ilac_id = any(_urun_id_list)
  and d.recete_no is distinct from _recete_no and d.erecete_no is distinct from _recete_no
  and d.verilebilecegi_tarih > now()
order by d.ilac_id, d.recete_tarihi desc;
$$;

-- A patient's reports (ralsarel_tbl_hasta_raporlar), the newest first.
create or replace function fun_hasta_rapor_select(_hasta_id integer)
returns setof ralsarel_tbl_hasta_raporlar
language sql stable
as $$
select * from ralsarel_tbl_hasta_raporlar where hasta_id = _hasta_id order by rapor_tarihi desc, id desc;
$$;

-- The report list (ralsarel_view_rpt_hasta_rapor_liste_for_report): the reports of a patient (0: of every
-- patient) in the given diagnosis groups (none: any) and customer group (0: any), started between the
-- first two dates and ending between the last two (a bound before the year 1900 is open). A report has a
-- continuation (devam_raporu) when the patient has a later report with the same diagnosis; those are left
-- out unless _devam_goster. The messages (islem_turu 0) and calls (1) about the report are counted.
create or replace function fun_hasta_raporlar_select_filtered(_hasta_id integer, _grup_id integer[], _rap_bas_baslangic_tarihi timestamp,
                                                              _rap_bas_bitis_tarihi timestamp, _baslangic_tarihi timestamp,
                                                              _bitis_tarihi timestamp, _devam_goster boolean, _musteri_grup_id integer)
returns table (rapor_no text, hasta_id integer, adisoyadi text, tckn text, gsm text, tel text, tani text, rapor_tarihi timestamp,
               rapor_bitis_tarihi timestamp, grup_id integer, ileri_rapor_sayisi bigint, atilan_sms_sayisi bigint, onay_verildimi boolean,
               arama_sayisi bigint, pasif boolean, sms_gonderildimi text, arandimi text, devam_raporu text)
language sql stable
as $$
select r.rapor_no, r.hasta_id,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text,
       h.tckn::text, h.gsm1, h.tel1, r.tani, r.rapor_tarihi, r.rapor_bitis_tarihi, coalesce(g.grup_id, 0),
       i.adet, s.sms, h.sms_onay, s.arama, h.pasif,
       case when s.sms > 0 then 'Evet' else 'Hayır' end, case when s.arama > 0 then 'Evet' else 'Hayır' end,
       case when i.adet > 0 then 'Var' else 'Yok' end
from ralsarel_tbl_hasta_raporlar r
join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
left join lateral (select min(e.teshis_grup_id) as grup_id from ralsarel_tbl_hasta_teshis_grup_eslestirme e
                   where e.hasta_id = r.hasta_id and (coalesce(cardinality(_grup_id), 0) = 0 or e.teshis_grup_id = any(_grup_id))) g on true
left join lateral (select count(*) as adet from ralsarel_tbl_hasta_raporlar x
                   where x.hasta_id = r.hasta_id and x.id <> r.id and x.tani is not distinct from r.tani
                     and (x.rapor_tarihi, x.id) > (r.rapor_tarihi, r.id)) i on true
left join lateral (select count(*) filter (where x.islem_turu = 0) as sms, count(*) filter (where x.islem_turu = 1) as arama
                   from ralsarel_tbl_hasta_sms_gonderilen x where x.hasta_id = r.hasta_id and x.rapor_no = r.rapor_no) s on true
where (coalesce(_hasta_id, 0) = 0 or r.hasta_id = _hasta_id)
  and (coalesce(cardinality(_grup_id), 0) = 0 or g.grup_id is not null)
  and (coalesce(_musteri_grup_id, 0) = 0 or h.hasta_cari_grup_id = _musteri_grup_id)
  and (_rap_bas_baslangic_tarihi is null or _rap_bas_baslangic_tarihi < '1900-01-01' or r.rapor_tarihi >= _rap_bas_baslangic_tarihi)
  and (_rap_bas_bitis_tarihi is null or _rap_bas_bitis_tarihi < '1900-01-01' or r.rapor_tarihi <= _rap_bas_bitis_tarihi)
  and (_baslangic_tarihi is null or _baslangic_tarihi < '1900-01-01' or r.rapor_bitis_tarihi >= _baslangic_tarihi)
  and (_bitis_tarihi is null or _bitis_tarihi < '1900-01-01' or r.rapor_bitis_tarihi <= _bitis_tarihi)
  and (coalesce(_devam_goster, false) or i.adet = 0)
order by r.rapor_bitis_tarihi, r.hasta_id, r.id;
$$;

-- ==== Customer groups of patients (ralsarel_tbl_hasta_cari_grup)
create or replace function fun_hasta_cari_grup_insert(
    _id integer, _grup_ismi text, _satis_fiyati integer, _indirim_orani numeric, _grup_notu text,
    _emanetleri_dahil_etme boolean)
returns integer
language sql
as $$
insert into ralsarel_tbl_hasta_cari_grup (
    grup_ismi, satis_fiyati, indirim_orani, grup_notu, emanetleri_dahil_etme)
values (
    _grup_ismi, _satis_fiyati, _indirim_orani, _grup_notu, _emanetleri_dahil_etme)
returning id;
$$;

create or replace function fun_hasta_cari_grup_update(
    _id integer, _grup_ismi text, _satis_fiyati integer, _indirim_orani numeric, _grup_notu text,
    _emanetleri_dahil_etme boolean)
returns void
language sql
as $$
update ralsarel_tbl_hasta_cari_grup set (
    grup_ismi, satis_fiyati, indirim_orani, grup_notu, emanetleri_dahil_etme) = (
    _grup_ismi, _satis_fiyati, _indirim_orani, _grup_notu, _emanetleri_dahil_etme)
where id = _id;
$$;

-- A photo's row (ralsarel_tbl_hasta_resim: four values) is updated.
create or replace function fun_hasta_resim_update(
    _resim_id integer, _hasta_id integer, _resim_dosya text, _resim_adi text)
returns void
language sql
as $$
update ralsarel_tbl_hasta_resim set (
    hasta_id, resim_dosya, resim_adi) = (
    _hasta_id, _resim_dosya, _resim_adi)
where resim_id = _resim_id;
$$;

-- A group goes; its patients stay, in no group.
create or replace function fun_hasta_cari_grup_delete(_id integer)
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta set hasta_cari_grup_id = 0 where hasta_cari_grup_id = _id;
delete from ralsarel_tbl_hasta_cari_grup where id = _id;
$$;

create or replace function fun_hasta_cari_grup_selectbyid(_id integer)
returns setof ralsarel_tbl_hasta_cari_grup
language sql stable
as $$
select * from ralsarel_tbl_hasta_cari_grup where id = _id;
$$;

create or replace function fun_hasta_cari_grup_selectall()
returns setof ralsarel_tbl_hasta_cari_grup
language sql stable
as $$
select * from ralsarel_tbl_hasta_cari_grup order by grup_ismi, id;
$$;

-- The patients of a customer group.
create or replace function fun_hasta_cari_grup_selectbygrupid(_hasta_cari_grup_id integer)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta where hasta_cari_grup_id = _hasta_cari_grup_id order by adi, soyadi, id;
$$;

-- Takes a patient (its id) out of its customer group.
create or replace function fun_hasta_cari_grup_removepatient(_id integer)
returns void
language sql
as $$
update ralsarel_tbl_cari_hasta set hasta_cari_grup_id = 0 where id = _id;
$$;

-- The drugs sold to the patients of a customer group (ralsarel_view_musteri_grup_ilac), the latest first.
create or replace function fun_musteri_grup_ilac_select(_musteri_grup_id integer)
returns setof ralsarel_view_musteri_grup_ilac
language sql stable
as $$
select * from ralsarel_view_musteri_grup_ilac where hasta_cari_grup_id = _musteri_grup_id
order by ilac_baslangic_tarihi desc nulls last, satis_fatura_id desc;
$$;

-- ==== Photos of patients (ralsarel_tbl_hasta_resim)
create or replace function fun_hasta_resim_insert(
    _resim_id integer, _hasta_id integer, _resim_dosya text, _resim_adi text)
returns integer
language sql
as $$
insert into ralsarel_tbl_hasta_resim (
    hasta_id, resim_dosya, resim_adi)
values (
    _hasta_id, _resim_dosya, _resim_adi)
returning resim_id;
$$;

create or replace function fun_hasta_resim_delete(_resim_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_hasta_resim where resim_id = _resim_id;
$$;

create or replace function fun_hasta_resim_selectall()
returns setof ralsarel_tbl_hasta_resim
language sql stable
as $$
select * from ralsarel_tbl_hasta_resim order by resim_id;
$$;

create or replace function fun_hasta_resim_selectbyresimid(_resim_id integer)
returns setof ralsarel_tbl_hasta_resim
language sql stable
as $$
select * from ralsarel_tbl_hasta_resim where resim_id = _resim_id;
$$;

-- A patient's photos without their file (PatientImageObject).
create or replace function fun_hasta_resim_selectbyhastaid(_hasta_id integer)
returns table (resim_id integer, hasta_id integer, resim_adi text)
language sql stable
as $$
select r.resim_id, r.hasta_id, r.resim_adi from ralsarel_tbl_hasta_resim r where r.hasta_id = _hasta_id order by r.resim_id;
$$;

-- ==== Follow-up values of patients: blood pressure, sugar, cholesterol, pulse (ralsarel_tbl_hasta_takip)
create or replace function fun_hasta_takip_insert(
    _id integer, _hasta_id integer, _tarih timestamp, _ktansiyon text, _btansiyon text, _aseker text,
    _tseker text, _totalkolesterol text, _ldlkolesterol text, _hdlkolesterol text, _trikolesterol text,
    _nabiz text)
returns integer
language sql
as $$
insert into ralsarel_tbl_hasta_takip (
    hasta_id, tarih, ktansiyon, btansiyon, aseker, tseker, totalkolesterol, ldlkolesterol, hdlkolesterol,
    trikolesterol, nabiz)
values (
    _hasta_id, _tarih, _ktansiyon, _btansiyon, _aseker, _tseker, _totalkolesterol, _ldlkolesterol,
    _hdlkolesterol, _trikolesterol, _nabiz)
returning id;
$$;

create or replace function fun_hasta_takip_update(
    _id integer, _hasta_id integer, _tarih timestamp, _ktansiyon text, _btansiyon text, _aseker text,
    _tseker text, _totalkolesterol text, _ldlkolesterol text, _hdlkolesterol text, _trikolesterol text,
    _nabiz text)
returns void
language sql
as $$
update ralsarel_tbl_hasta_takip set (
    hasta_id, tarih, ktansiyon, btansiyon, aseker, tseker, totalkolesterol, ldlkolesterol, hdlkolesterol,
    trikolesterol, nabiz) = (
    _hasta_id, _tarih, _ktansiyon, _btansiyon, _aseker, _tseker, _totalkolesterol, _ldlkolesterol,
    _hdlkolesterol, _trikolesterol, _nabiz)
where id = _id;
$$;

create or replace function fun_hasta_takip_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_hasta_takip where id = _id;
$$;

create or replace function fun_hasta_takip_selectbyid(_id integer)
returns setof ralsarel_tbl_hasta_takip
language sql stable
as $$
select * from ralsarel_tbl_hasta_takip where id = _id;
$$;

create or replace function fun_hasta_takip_selectall()
returns setof ralsarel_tbl_hasta_takip
language sql stable
as $$
select * from ralsarel_tbl_hasta_takip order by hasta_id, tarih, id;
$$;

create or replace function fun_hasta_takip_selectbyhastaid(_hasta_id integer)
returns setof ralsarel_tbl_hasta_takip
language sql stable
as $$
select * from ralsarel_tbl_hasta_takip where hasta_id = _hasta_id order by tarih desc, id desc;
$$;

-- ==== Diagnosis groups (ralsarel_tbl_hasta_teshis_grup) and their patients (..._eslestirme)
create or replace function fun_hasta_teshis_grup_insert(
    _id integer, _grup_ismi text, _grup_kodu text)
returns integer
language sql
as $$
insert into ralsarel_tbl_hasta_teshis_grup (
    grup_ismi, grup_kodu)
values (
    _grup_ismi, _grup_kodu)
returning id;
$$;

create or replace function fun_hasta_teshis_grup_update(
    _id integer, _grup_ismi text, _grup_kodu text)
returns void
language sql
as $$
update ralsarel_tbl_hasta_teshis_grup set (
    grup_ismi, grup_kodu) = (
    _grup_ismi, _grup_kodu)
where id = _id;
$$;

-- A group goes with its patient pairs.
create or replace function fun_hasta_teshis_grup_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_hasta_teshis_grup_eslestirme where teshis_grup_id = _id;
delete from ralsarel_tbl_hasta_teshis_grup where id = _id;
$$;

create or replace function fun_hasta_teshis_grup_selectbyid(_id integer)
returns setof ralsarel_tbl_hasta_teshis_grup
language sql stable
as $$
select * from ralsarel_tbl_hasta_teshis_grup where id = _id;
$$;

create or replace function fun_hasta_teshis_grup_selectall()
returns setof ralsarel_tbl_hasta_teshis_grup
language sql stable
as $$
select * from ralsarel_tbl_hasta_teshis_grup order by grup_ismi, id;
$$;

-- The group with a name (case aside); the caller reads the first row.
create or replace function fun_hasta_teshis_grup_select_by_grup_ismi(_grup_ismi text)
returns setof ralsarel_tbl_hasta_teshis_grup
language sql stable
as $$
select * from ralsarel_tbl_hasta_teshis_grup where upper(grup_ismi) = upper(trim(_grup_ismi)) order by id;
$$;

-- A patient put into a diagnosis group (the date it was added, now when none is given); a patient already
-- in that group keeps its pair, whose id is answered.
create or replace function fun_hasta_teshis_grup_eslestirme_insert(_teshis_grup_id integer, _hasta_id integer, _eklenme_tarihi timestamp, _id integer)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    select e.id into _yeni_id from ralsarel_tbl_hasta_teshis_grup_eslestirme e
    where e.teshis_grup_id = _teshis_grup_id and e.hasta_id = _hasta_id order by e.id limit 1;
    if _yeni_id is null then
        insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id, eklenme_tarihi)
        values (_teshis_grup_id, _hasta_id, case when _eklenme_tarihi is null or _eklenme_tarihi < '1900-01-01' then now()::timestamp(0) else _eklenme_tarihi end)
        returning id into _yeni_id;
    end if;
    return _yeni_id;
end;
$$;

create or replace function fun_hasta_teshis_grup_eslestirme_update(
    _teshis_grup_id integer, _hasta_id integer, _eklenme_tarihi timestamp, _id integer)
returns void
language sql
as $$
update ralsarel_tbl_hasta_teshis_grup_eslestirme set (
    teshis_grup_id, hasta_id, eklenme_tarihi) = (
    _teshis_grup_id, _hasta_id, _eklenme_tarihi)
where id = _id;
$$;

create or replace function fun_hasta_teshis_grup_eslestirme_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_hasta_teshis_grup_eslestirme where id = _id;
$$;

create or replace function fun_hasta_teshis_grup_eslestirme_selectall()
returns setof ralsarel_tbl_hasta_teshis_grup_eslestirme
language sql stable
as $$
select * from ralsarel_tbl_hasta_teshis_grup_eslestirme order by teshis_grup_id, hasta_id, id;
$$;

-- The diagnosis groups of a patient.
create or replace function fun_hasta_teshis_grup_eslestirme_selectbyhastaid(_hasta_id integer)
returns setof ralsarel_tbl_hasta_teshis_grup_eslestirme
language sql stable
as $$
select * from ralsarel_tbl_hasta_teshis_grup_eslestirme where hasta_id = _hasta_id order by id;
$$;

-- The patients of a diagnosis group, with their names.
create or replace function fun_hasta_teshis_grup_eslestirme_selectbygrupid(_teshis_grup_id integer)
returns setof ralsarel_view_hasta_teshis_grup_eslestirme
language sql stable
as $$
select * from ralsarel_view_hasta_teshis_grup_eslestirme where teshis_grup_id = _teshis_grup_id order by hasta_adi, id;
$$;

-- ==== ICD-10 diagnoses of patients (ralsarel_tbl_icd10_hasta_eslestirme)
create or replace function fun_icd10_hasta_eslestirme_insert(
    _id integer, _hasta_id integer, _icd10_id integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_icd10_hasta_eslestirme (
    hasta_id, icd10_id)
values (
    _hasta_id, _icd10_id)
returning id;
$$;

create or replace function fun_icd10_hasta_eslestirme_update(
    _id integer, _hasta_id integer, _icd10_id integer)
returns void
language sql
as $$
update ralsarel_tbl_icd10_hasta_eslestirme set (
    hasta_id, icd10_id) = (
    _hasta_id, _icd10_id)
where id = _id;
$$;

create or replace function fun_icd10_hasta_eslestirme_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_icd10_hasta_eslestirme where id = _id;
$$;

create or replace function fun_icd10_hasta_eslestirme_selectbyid(_id integer)
returns setof ralsarel_tbl_icd10_hasta_eslestirme
language sql stable
as $$
select * from ralsarel_tbl_icd10_hasta_eslestirme where id = _id;
$$;

create or replace function fun_icd10_hasta_eslestirme_selectbyhastaid(_hasta_id integer)
returns setof ralsarel_tbl_icd10_hasta_eslestirme
language sql stable
as $$
select * from ralsarel_tbl_icd10_hasta_eslestirme where hasta_id = _hasta_id order by id;
$$;

create or replace function fun_icd10_hasta_eslestirme_selectall()
returns setof ralsarel_tbl_icd10_hasta_eslestirme
language sql stable
as $$
select * from ralsarel_tbl_icd10_hasta_eslestirme order by hasta_id, id;
$$;

-- ==== CariBirlestir: duplicate records and merging them
-- Patients held more than once: by national id number (_filtre_turu false) or by name (true: first name
-- and surname together, spaces and case aside), each duplicate group together.
create or replace function fun_coklu_kayit_hasta_select(_filtre_turu boolean)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
with k as (
    select h.id, case when coalesce(_filtre_turu, false)
                      then upper(regexp_replace(coalesce(h.adi, '') || coalesce(h.soyadi, ''), '\s', '', 'g'))
                      else trim(h.tckn) end as anahtar
    from ralsarel_tbl_cari_hasta h)
select h.* from ralsarel_tbl_cari_hasta h
join k on k.id = h.id
where coalesce(k.anahtar, '') <> '' and (select count(*) from k x where x.anahtar = k.anahtar) > 1
order by k.anahtar, h.id;
$$;

-- The records of one patient to merge: by name (_filtre_turu true, as above) or by national id number.
create or replace function fun_cari_hasta_selectby_name(_name text default null, _tckn text default null, _filtre_turu boolean default false)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select * from ralsarel_tbl_cari_hasta h
where case when coalesce(_filtre_turu, false)
           then coalesce(_name, '') <> ''
                and upper(regexp_replace(coalesce(h.adi, '') || coalesce(h.soyadi, ''), '\s', '', 'g'))
                  = upper(regexp_replace(_name, '\s', '', 'g'))
           else coalesce(trim(_tckn), '') <> '' and h.tckn = trim(_tckn) end
order by h.id;
$$;

-- Doctors held more than once: by diploma registration number.
create or replace function fun_coklu_kayit_doktor_select()
returns setof ralsarel_tbl_cari_doktor
language sql stable
as $$
select d.* from ralsarel_tbl_cari_doktor d
where coalesce(trim(d.doktor_diploma_tescil_no), '') <> ''
  and exists (select 1 from ralsarel_tbl_cari_doktor x where x.doktor_diploma_tescil_no = d.doktor_diploma_tescil_no and x.id <> d.id)
order by d.doktor_diploma_tescil_no, d.id;
$$;

-- Health facilities held more than once: by facility number.
create or replace function fun_coklu_kayit_saglik_tesisi_select()
returns setof ralsarel_tbl_cari_hastane
language sql stable
as $$
select t.* from ralsarel_tbl_cari_hastane t
where coalesce(trim(t.hastaneno), '') <> ''
  and exists (select 1 from ralsarel_tbl_cari_hastane x where x.hastaneno = t.hastaneno and x.id <> t.id)
order by t.hastaneno, t.id;
$$;

-- A merge's account movements: the movements, till collections and notes whose account is one of the
-- merged cards pass to the kept card _id.
create or replace function fun_cari_hareketleri_birlestir(_id integer, _digerleri integer[])
returns void
language sql
as $$
    update ralsarel_tbl_cari_hareket_v2 set cari_id = _id where cari_id = any(_digerleri);
    update ralsarel_tbl_cari_hareket set cari_id = _id where cari_id = any(_digerleri);
    update ralsarel_tbl_kasa_tahsilat set cari_hesap_cari_id = _id where cari_hesap_cari_id = any(_digerleri);
    update ralsarel_tbl_cari_notlar set cari_id = _id where cari_id = any(_digerleri);
$$;

-- Merges the patients of _hasta_id_list into the patient _id, which must exist: the kept card takes the
-- given values, with the stored balances of the merged cards added to its own; the sales, prescriptions,
-- items held in trust, drugs, reports, messages, photos, follow-up values, diagnoses and account movements
-- (movements, collections and notes whose account is a merged card) pass to it, group memberships it
-- already has are not doubled, and the merged cards are deleted. Answers the kept id.
create or replace function fun_hasta_birlestir(
    _id integer, _tckn text, _unvani text, _hasta_cari_grup_id integer, _kurum1 integer, _kurum2 integer,
    _kurum3 integer, _kurum1_iskonto_grup integer, _kurum2_iskonto_grup integer, _dogum_yeri text,
    _dogum_tarihi timestamp, _cinsiyeti integer, _vergi_dairesi text, _tel1 text, _tel2 text, _gsm1 text,
    _gsm2 text, _faks text, _email text, _adres1 text, _adres2 text, _sehir text, _ilce text, _semt text,
    _web text, _notlar text, _is_adi text, _is_gorevi text, _is_adres text, _is_sehir text, _is_semt text,
    _is_ilce text, _is_tel text, _is_faks text, _is_mail text, _is_web text, _ozel_kod_1 text,
    _ozel_kod_2 text, _yakini_isim text, _yakini_tel text, _ozel_indirim_orani numeric,
    _satis_fiyat_secim integer, _veresiye numeric, _veresiye_verme boolean, _emanet_verme boolean,
    _fb_alkol integer, _fb_sigara boolean, _fb_cocuk_sayisi integer, _fb_bilgi_alma boolean, _adi text,
    _kurum3_iskonto_grup integer, _soyadi text, _kurum_1_sicil_no text, _kurum_2_sicil_no text,
    _kurum_3_sicil_no text, _ozel_takip boolean, _pasif boolean, _emanet_bakiye numeric,
    _alacak_bakiye numeric, _borc_bakiye numeric, _ilac_dozaj_takip_iptal boolean, _sms_onay boolean,
    _rapor_takip_iptal boolean, _search_text text, _emanet numeric, _hasta_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _digerleri integer[];
    _bakiye record;
begin
    if not exists (select 1 from ralsarel_tbl_cari_hasta where id = _id) then
        raise exception 'Hasta kartı bulunamadı: %', _id;
    end if;
    select coalesce(array_agg(h.id), '{}') into _digerleri from ralsarel_tbl_cari_hasta h where h.id = any(_hasta_id_list) and h.id <> _id;

    select coalesce(sum(x.emanet_bakiye), 0) as emanet_bakiye, coalesce(sum(x.alacak_bakiye), 0) as alacak_bakiye,
           coalesce(sum(x.borc_bakiye), 0) as borc_bakiye
    into _bakiye from ralsarel_tbl_cari_hasta x where x.id = any(_digerleri);
    perform fun_cari_hasta_update(
        _id, _tckn, _unvani, _hasta_cari_grup_id, _kurum1, _kurum2, _kurum3, _kurum1_iskonto_grup,
        _kurum2_iskonto_grup, _dogum_yeri, _dogum_tarihi, _cinsiyeti, _vergi_dairesi, _tel1, _tel2, _gsm1,
        _gsm2, _faks, _email, _adres1, _adres2, _sehir, _ilce, _semt, _web, _notlar, _is_adi, _is_gorevi,
        _is_adres, _is_sehir, _is_semt, _is_ilce, _is_tel, _is_faks, _is_mail, _is_web, _ozel_kod_1,
        _ozel_kod_2, _yakini_isim, _yakini_tel, _ozel_indirim_orani, _satis_fiyat_secim, _veresiye,
        _veresiye_verme, _emanet_verme, _fb_alkol, _fb_sigara, _fb_cocuk_sayisi, _fb_bilgi_alma, _adi,
        _kurum3_iskonto_grup, _soyadi, _kurum_1_sicil_no, _kurum_2_sicil_no, _kurum_3_sicil_no, _ozel_takip,
        _pasif, coalesce(_emanet_bakiye, 0) + _bakiye.emanet_bakiye,
        coalesce(_alacak_bakiye, 0) + _bakiye.alacak_bakiye, coalesce(_borc_bakiye, 0) + _bakiye.borc_bakiye,
        _ilac_dozaj_takip_iptal, _sms_onay, _rapor_takip_iptal, _search_text, _emanet);

    if cardinality(_digerleri) = 0 then
        return _id;
    end if;

    update ralsarel_tbl_satis_fatura set cari_id = case when cari_id = hasta_id then _id else cari_id end, hasta_id = _id
    where hasta_id = any(_digerleri);
    update ralsarel_tbl_satis_fatura_silinenler set cari_id = case when cari_id = hasta_id then _id else cari_id end, hasta_id = _id
    where hasta_id = any(_digerleri);
    update ralsarel_tbl_satis_recete set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_satis_recete_silinenler set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_kapanmis_satislar set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_cari_hasta_veresiye_satis set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_emanet set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_silinen_emanetler set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_eski_ilaclar set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_hasta_rapor set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_hasta_raporlar set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_hasta_sms_gonderilen set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_hasta_resim set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_hasta_takip set hasta_id = _id where hasta_id = any(_digerleri);
    update ralsarel_tbl_icd10_hasta_eslestirme set hasta_id = _id where hasta_id = any(_digerleri);
    delete from ralsarel_tbl_hasta_teshis_grup_eslestirme e where e.hasta_id = any(_digerleri)
        and exists (select 1 from ralsarel_tbl_hasta_teshis_grup_eslestirme x where x.hasta_id = _id and x.teshis_grup_id = e.teshis_grup_id);
    update ralsarel_tbl_hasta_teshis_grup_eslestirme set hasta_id = _id where hasta_id = any(_digerleri);
    delete from ralsarel_tbl_hasta_sms_grup_baglanti b where b.hasta_id = any(_digerleri)
        and exists (select 1 from ralsarel_tbl_hasta_sms_grup_baglanti x where x.hasta_id = _id and x.sms_grup_id = b.sms_grup_id);
    update ralsarel_tbl_hasta_sms_grup_baglanti set hasta_id = _id where hasta_id = any(_digerleri);
    perform fun_cari_hareketleri_birlestir(_id, _digerleri);

    delete from ralsarel_tbl_cari_hasta where id = any(_digerleri);
    return _id;
end;
$$;

-- Merges the doctors of _doktor_id_list into the doctor _id, which must exist: the kept card takes the
-- given values, the prescriptions, account movements and notes of the merged cards pass to it and the
-- merged cards are deleted.
create or replace function fun_doktor_birlestir(
    _id integer, _adi text, _doktor_diploma_tescil_no text, _doktor_tipi text, _doktor_diploma_no text,
    _adres text, _tel text, _fax text, _eposta text, _hastaneadi text, _brans text, _yandal text, _gsm text,
    _sertifika text, _sagliktesiskodu text, _soyadi text, _search_text text, _doktor_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _digerleri integer[];
begin
    if not exists (select 1 from ralsarel_tbl_cari_doktor where id = _id) then
        raise exception 'Doktor kartı bulunamadı: %', _id;
    end if;
    select coalesce(array_agg(d.id), '{}') into _digerleri from ralsarel_tbl_cari_doktor d where d.id = any(_doktor_id_list) and d.id <> _id;
    perform fun_cari_doktor_update(_id, _adi, _doktor_diploma_tescil_no, _doktor_tipi, _doktor_diploma_no, _adres, _tel, _fax, _eposta,
                                   _hastaneadi, _brans, _yandal, _gsm, _sertifika, _sagliktesiskodu, _soyadi, _search_text);
    update ralsarel_tbl_satis_recete set doktor_id = _id where doktor_id = any(_digerleri);
    update ralsarel_tbl_satis_recete_silinenler set doktor_id = _id where doktor_id = any(_digerleri);
    perform fun_cari_hareketleri_birlestir(_id, _digerleri);
    delete from ralsarel_tbl_cari_doktor where id = any(_digerleri);
    return _id;
end;
$$;

-- Merges the health facilities of _saglik_tesisi_id_list into the facility _id, which must exist: the kept
-- card takes the given values, the prescriptions, account movements and notes of the merged cards pass to
-- it and the merged cards are deleted.
create or replace function fun_saglik_tesisi_birlestir(
    _id integer, _hastaneno text, _hastaneadi text, _basamak integer, _ozelhastane boolean, _adres1 text,
    _tel1 text, _tel2 text, _vergi_dairesi_adi text, _vergi_no text, _il text, _muhasebekodu text,
    _ilgilikisi text, _ilgilitel text, _search_text text, _saglik_tesisi_id_list integer[])
returns integer
language plpgsql
as $$
declare
    _digerleri integer[];
begin
    if not exists (select 1 from ralsarel_tbl_cari_hastane where id = _id) then
        raise exception 'Sağlık tesisi kartı bulunamadı: %', _id;
    end if;
    select coalesce(array_agg(t.id), '{}') into _digerleri from ralsarel_tbl_cari_hastane t where t.id = any(_saglik_tesisi_id_list) and t.id <> _id;
    perform fun_cari_hastane_update(_id, _hastaneno, _hastaneadi, _basamak, _ozelhastane, _adres1, _tel1, _tel2, _vergi_dairesi_adi,
                                    _vergi_no, _il, _muhasebekodu, _ilgilikisi, _ilgilitel, _search_text);
    update ralsarel_tbl_satis_recete set hastane_id = _id where hastane_id = any(_digerleri);
    update ralsarel_tbl_satis_recete_silinenler set hastane_id = _id where hastane_id = any(_digerleri);
    perform fun_cari_hareketleri_birlestir(_id, _digerleri);
    delete from ralsarel_tbl_cari_hastane where id = any(_digerleri);
    return _id;
end;
$$;
