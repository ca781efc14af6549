-- Functions of the current-accounts area of part 003: banks, their commission rates, bank
-- accounts, credit cards and the pharmacy's own accounts (Commercial/Current/Bank, BankAccounts, BankCC,
-- Accounts), product images, the account movements at Commercial/Current's top (entries, statements,
-- balances, cheques and bonds, credit sales and what they owe), the till's collections (Ticari/Satis/
-- Tahsilat*) and the collection and payment records (Ticari/TahsilatOdeme). The views they read are in
-- 015_views_28_current_accounts.sql.
--
-- Row functions take every column of the row type in its order (the data layer passes a row object's
-- properties by position); an insert returns the new key. A select_range returns the rows StartRow to
-- EndRow (1-based, both included) in key order. In the filters an empty text, a zero number or a null
-- leaves that filter out; a text matches anywhere in the column whatever its case. A date that the
-- screens leave unset comes as 0001-01-01 or 1980-01-01 (ConvertHelper.EmptyDate): on or before
-- 1980-01-01 it counts as no date.

-- ==== Banks (ralsarel_tbl_cari_banka)
create or replace function fun_cari_banka_insert(
    _id integer, _bankaadi text, _tel text, _fax text, _eposta text, _ilgilikisi text, _adres text,
    _muhasebekodu text, _pos_banka_no integer, _search_text text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_banka (bankaadi, tel, fax, eposta, ilgilikisi, adres, muhasebekodu, pos_banka_no, search_text)
values (_bankaadi, _tel, _fax, _eposta, _ilgilikisi, _adres, _muhasebekodu, coalesce(_pos_banka_no, 0), _search_text)
returning id;
$$;

create or replace function fun_cari_banka_update(
    _id integer, _bankaadi text, _tel text, _fax text, _eposta text, _ilgilikisi text, _adres text,
    _muhasebekodu text, _pos_banka_no integer, _search_text text)
returns void
language sql
as $$
update ralsarel_tbl_cari_banka set (bankaadi, tel, fax, eposta, ilgilikisi, adres, muhasebekodu, pos_banka_no, search_text) =
    (_bankaadi, _tel, _fax, _eposta, _ilgilikisi, _adres, _muhasebekodu, coalesce(_pos_banka_no, 0), _search_text)
where id = _id;
$$;

-- The bank goes with its commission rates.
create or replace function fun_cari_banka_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_banka_komisyon where banka_id = _id;
delete from ralsarel_tbl_cari_banka where id = _id;
$$;

-- BankCurrentSelectByIdTransaction (_id): the bank.
create or replace function fun_cari_banka_select(_id integer)
returns setof ralsarel_tbl_cari_banka
language sql stable
as $$
select * from ralsarel_tbl_cari_banka where id = _id;
$$;

create or replace function fun_cari_banka_selectall()
returns setof ralsarel_tbl_cari_banka
language sql stable
as $$
select * from ralsarel_tbl_cari_banka order by bankaadi, id;
$$;

create or replace function fun_cari_banka_select_range(startrow integer, endrow integer)
returns setof ralsarel_tbl_cari_banka
language sql stable
as $$
select * from ralsarel_tbl_cari_banka order by id offset greatest(startrow - 1, 0) limit greatest(endrow - greatest(startrow, 1) + 1, 0);
$$;

create or replace function fun_cari_banka_selectfiltered(_bankaadi text default null, _tel text default null, _eposta text default null)
returns setof ralsarel_tbl_cari_banka
language sql stable
as $$
select * from ralsarel_tbl_cari_banka
where (coalesce(_bankaadi, '') = '' or bankaadi ilike '%' || _bankaadi || '%')
  and (coalesce(_tel, '') = '' or tel ilike '%' || _tel || '%')
  and (coalesce(_eposta, '') = '' or eposta ilike '%' || _eposta || '%')
order by bankaadi, id;
$$;

-- The banks' accounts that have a card terminal.
create or replace function fun_cari_banka_poshesapli_select()
returns setof ralsarel_view_banka_hesaplar
language sql stable
as $$
select * from ralsarel_view_banka_hesaplar where posvarmi order by hesap_adi, banka_hesap_id;
$$;

-- ==== A bank's commission rate for a number of instalments (ralsarel_tbl_cari_banka_komisyon)
create or replace function fun_cari_banka_komisyon_insert(_id integer, _banka_id integer, _ay integer, _komisyon numeric)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_banka_komisyon (banka_id, ay, komisyon)
values (coalesce(_banka_id, 0), coalesce(_ay, 0), coalesce(_komisyon, 0))
returning id;
$$;

create or replace function fun_cari_banka_komisyon_update(_id integer, _banka_id integer, _ay integer, _komisyon numeric)
returns void
language sql
as $$
update ralsarel_tbl_cari_banka_komisyon set banka_id = coalesce(_banka_id, 0), ay = coalesce(_ay, 0), komisyon = coalesce(_komisyon, 0)
where id = _id;
$$;

create or replace function fun_cari_banka_komisyon_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_banka_komisyon where id = _id;
$$;

create or replace function fun_cari_banka_komisyon_selectall(_banka_id integer)
returns setof ralsarel_tbl_cari_banka_komisyon
language sql stable
as $$
select * from ralsarel_tbl_cari_banka_komisyon where banka_id = _banka_id order by ay, id;
$$;

-- BankKomisyonSelectByIdTransaction (_banka_id, which carries the rate's id): the commission rate.
create or replace function fun_cari_banka_komisyon_select(_id integer)
returns setof ralsarel_tbl_cari_banka_komisyon
language sql stable
as $$
select * from ralsarel_tbl_cari_banka_komisyon where id = _id;
$$;

-- ==== Bank accounts (ralsarel_tbl_hesaplar); by current id: the accounts of a bank
create or replace function fun_hesaplar_insert(_id integer, _bankaid integer, _iban text, _hesapno text, _sube text,
    _posvarmi boolean, _kacgunsonra integer, _komisyon numeric, _hesap_adi text)
returns integer
language sql
as $$
insert into ralsarel_tbl_hesaplar (bankaid, iban, hesapno, sube, posvarmi, kacgunsonra, komisyon, hesap_adi)
values (coalesce(_bankaid, 0), _iban, _hesapno, _sube, coalesce(_posvarmi, false), coalesce(_kacgunsonra, 0),
        coalesce(_komisyon, 0), _hesap_adi)
returning id;
$$;

create or replace function fun_hesaplar_update(_id integer, _bankaid integer, _iban text, _hesapno text, _sube text,
    _posvarmi boolean, _kacgunsonra integer, _komisyon numeric, _hesap_adi text)
returns void
language sql
as $$
update ralsarel_tbl_hesaplar set (bankaid, iban, hesapno, sube, posvarmi, kacgunsonra, komisyon, hesap_adi) =
    (coalesce(_bankaid, 0), _iban, _hesapno, _sube, coalesce(_posvarmi, false), coalesce(_kacgunsonra, 0),
     coalesce(_komisyon, 0), _hesap_adi)
where id = _id;
$$;

create or replace function fun_hesaplar_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_hesaplar where id = _id;
$$;

create or replace function fun_hesaplar_select(_id integer)
returns setof ralsarel_tbl_hesaplar
language sql stable
as $$
select * from ralsarel_tbl_hesaplar where id = _id;
$$;

create or replace function fun_hesaplar_selectall()
returns setof ralsarel_tbl_hesaplar
language sql stable
as $$
select * from ralsarel_tbl_hesaplar order by bankaid, id;
$$;

create or replace function fun_hesaplar_selectbycurrentid(_cari_id integer)
returns setof ralsarel_tbl_hesaplar
language sql stable
as $$
select * from ralsarel_tbl_hesaplar where bankaid = _cari_id order by id;
$$;

-- ==== The pharmacy's credit cards (ralsarel_tbl_kredi_kartlari); by current id: the cards of a bank
create or replace function fun_kredi_kartlari_insert(_id integer, _bankaid integer, _kartadi text, _hesapkesimi integer,
    _sonodeme integer, _kart_limit numeric, _uyari_limiti numeric)
returns integer
language sql
as $$
insert into ralsarel_tbl_kredi_kartlari (bankaid, kartadi, hesapkesimi, sonodeme, kart_limit, uyari_limiti)
values (coalesce(_bankaid, 0), _kartadi, coalesce(_hesapkesimi, 0), coalesce(_sonodeme, 0), coalesce(_kart_limit, 0),
        coalesce(_uyari_limiti, 0))
returning id;
$$;

create or replace function fun_kredi_kartlari_update(_id integer, _bankaid integer, _kartadi text, _hesapkesimi integer,
    _sonodeme integer, _kart_limit numeric, _uyari_limiti numeric)
returns void
language sql
as $$
update ralsarel_tbl_kredi_kartlari set (bankaid, kartadi, hesapkesimi, sonodeme, kart_limit, uyari_limiti) =
    (coalesce(_bankaid, 0), _kartadi, coalesce(_hesapkesimi, 0), coalesce(_sonodeme, 0), coalesce(_kart_limit, 0),
     coalesce(_uyari_limiti, 0))
where id = _id;
$$;

create or replace function fun_kredi_kartlari_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_kredi_kartlari where id = _id;
$$;

create or replace function fun_kredi_kartlari_select(_id integer)
returns setof ralsarel_tbl_kredi_kartlari
language sql stable
as $$
select * from ralsarel_tbl_kredi_kartlari where id = _id;
$$;

create or replace function fun_kredi_kartlari_selectall()
returns setof ralsarel_tbl_kredi_kartlari
language sql stable
as $$
select * from ralsarel_tbl_kredi_kartlari order by bankaid, id;
$$;

create or replace function fun_kredi_kartlari_selectbycurrentid(_cari_id integer)
returns setof ralsarel_tbl_kredi_kartlari
language sql stable
as $$
select * from ralsarel_tbl_kredi_kartlari where bankaid = _cari_id order by id;
$$;

-- ==== The bank accounts of a pharmacy account card (ralsarel_tbl_cari_eczane_hesap); by current id: the pharmacy's
create or replace function fun_cari_eczane_hesap_insert(_id integer, _eczaneid integer, _bankaadi text, _subeno text,
    _hesapno text, _iban text)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_eczane_hesap (eczaneid, bankaadi, subeno, hesapno, iban)
values (coalesce(_eczaneid, 0), _bankaadi, _subeno, _hesapno, _iban)
returning id;
$$;

create or replace function fun_cari_eczane_hesap_update(_id integer, _eczaneid integer, _bankaadi text, _subeno text,
    _hesapno text, _iban text)
returns void
language sql
as $$
update ralsarel_tbl_cari_eczane_hesap set (eczaneid, bankaadi, subeno, hesapno, iban) =
    (coalesce(_eczaneid, 0), _bankaadi, _subeno, _hesapno, _iban)
where id = _id;
$$;

create or replace function fun_cari_eczane_hesap_delete(_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_cari_eczane_hesap where id = _id;
$$;

create or replace function fun_cari_eczane_hesap_select(_id integer)
returns setof ralsarel_tbl_cari_eczane_hesap
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane_hesap where id = _id;
$$;

create or replace function fun_cari_eczane_hesap_selectall()
returns setof ralsarel_tbl_cari_eczane_hesap
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane_hesap order by eczaneid, id;
$$;

create or replace function fun_cari_eczane_hesap_selectbycurrentid(_cari_id integer)
returns setof ralsarel_tbl_cari_eczane_hesap
language sql stable
as $$
select * from ralsarel_tbl_cari_eczane_hesap where eczaneid = _cari_id order by id;
$$;

-- ==== Product images (ralsarel_tbl_urun_resim)
create or replace function fun_urun_resim_insert(_resim_id integer, _urun_id integer, _resim_dosya text, _resim_adi text)
returns integer
language sql
as $$
insert into ralsarel_tbl_urun_resim (urun_id, resim_dosya, resim_adi)
values (coalesce(_urun_id, 0), _resim_dosya, _resim_adi)
returning resim_id;
$$;

create or replace function fun_urun_resim_update(_resim_id integer, _urun_id integer, _resim_dosya text, _resim_adi text)
returns void
language sql
as $$
update ralsarel_tbl_urun_resim set urun_id = coalesce(_urun_id, 0), resim_dosya = _resim_dosya, resim_adi = _resim_adi
where resim_id = _resim_id;
$$;

create or replace function fun_urun_resim_delete(_resim_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_urun_resim where resim_id = _resim_id;
$$;

create or replace function fun_urun_resim_selectall()
returns setof ralsarel_tbl_urun_resim
language sql stable
as $$
select * from ralsarel_tbl_urun_resim order by urun_id, resim_id;
$$;

create or replace function fun_urun_resim_selectbyresimid(_resim_id integer)
returns setof ralsarel_tbl_urun_resim
language sql stable
as $$
select * from ralsarel_tbl_urun_resim where resim_id = _resim_id;
$$;

create or replace function fun_urun_resim_selectbyurunid(_urun_id integer)
returns setof ralsarel_tbl_urun_resim
language sql stable
as $$
select * from ralsarel_tbl_urun_resim where urun_id = _urun_id order by resim_id;
$$;

-- ==== Lists of other areas read from the current-account screens

-- KofreDeleteTransaction: the bundle and its products.
create or replace function fun_kofre_bilgi_urun_delete(_kofre_id integer)
returns void
language sql
as $$
delete from ralsarel_tbl_kofre_urun where kofre_id = _kofre_id;
delete from ralsarel_tbl_kofre_bilgi where id = _kofre_id;
$$;

create or replace function fun_efatura_eslestirme_selectall()
returns setof ralsarel_tbl_efatura_eslestirme
language sql stable
as $$
select * from ralsarel_tbl_efatura_eslestirme order by cari_id;
$$;

-- The companies (ralsarel_view_firma's columns: firma_id is the company's code) with how many products
-- they make.
create or replace function fun_firmalar_select()
returns table (kod integer, madde text, edak_kod integer, firma_id integer, urun_adet bigint, adres text, ilgili text,
    tel text, eposta text, firma_not text)
language sql stable
as $$
select f.kod, f.madde, f.edak_kod, f.kod, (select count(*) from ralsarel_tbl_mustahzar_temel m where m.firma_id = f.kod),
       f.adres, f.ilgili, f.tel, f.eposta, f.firma_not
from ralsarel_tbl_firma f
order by f.madde, f.kod;
$$;

create or replace function fun_hasta_teshis_musteri_grup_selectall()
returns setof ralsarel_view_hasta_musteri_grup
language sql stable
as $$
select * from ralsarel_view_hasta_musteri_grup order by grup, grup_ismi, id;
$$;

-- ==== Accounts of every kind (ralsarel_view_cari)

create or replace function fun_cari_selectbyid(_id integer)
returns setof ralsarel_view_cari
language sql stable
as $$
select * from ralsarel_view_cari where id = _id;
$$;

-- CurrentInformationListTransaction: the accounts of one kind (0: every kind) that are shown in the lists.
create or replace function fun_cari_select(_cari_tipi integer)
returns setof ralsarel_view_cari
language sql stable
as $$
select * from ralsarel_view_cari
where (coalesce(_cari_tipi, 0) = 0 or cari_tipi = _cari_tipi) and coalesce(cari_listede_goster, true)
order by cariadi, id;
$$;

-- CariViewSelectByTypeTransaction: every account of one kind (0: every kind).
create or replace function fun_cari_view_selectbytip(_cari_tipi integer)
returns setof ralsarel_view_cari
language sql stable
as $$
select * from ralsarel_view_cari where coalesce(_cari_tipi, 0) = 0 or cari_tipi = _cari_tipi
order by cariadi, id;
$$;

-- CurrentSearchTransaction: the listed accounts whose name, national id or title holds the text.
create or replace function fun_cari_auto_complete_select(_search_text text)
returns setof ralsarel_view_cari
language sql stable
as $$
select * from ralsarel_view_cari
where coalesce(cari_listede_goster, true)
  and (coalesce(_search_text, '') = '' or concat_ws(' ', cariadi, tckn, unvani) ilike '%' || _search_text || '%')
order by cariadi, id;
$$;

-- CariSelectByCariHareketTransaction: the account of a movement.
create or replace function fun_select_cari_by_cari_hareket_id(_id integer)
returns setof ralsarel_view_cari
language sql stable
as $$
select c.* from ralsarel_tbl_cari_hareket_v2 h join ralsarel_view_cari c on c.id = h.cari_id where h.id = _id;
$$;

-- CariGlnExistTransaction: whether another account card (warehouse, pharmacy, institution) than _id
-- has the GLN.
create or replace function fun_cari_gln_exist_select(_gln text, _id integer)
returns boolean
language sql stable
as $$
select coalesce(trim(_gln), '') <> '' and exists (
    select 1 from ralsarel_view_cari where gln = trim(_gln) and id <> coalesce(_id, 0));
$$;

-- CariDeletableTransaction: an account can be deleted while nothing refers to it: no movements, sales,
-- prescriptions, purchase invoices, items in trust, and for a bank no accounts or cards.
create or replace function fun_cari_delete_status_select(_cari_id integer)
returns boolean
language sql stable
as $$
select not (exists (select 1 from ralsarel_tbl_cari_hareket_v2 where cari_id = _cari_id)
         or exists (select 1 from ralsarel_tbl_satis_fatura where cari_id = _cari_id or hasta_id = _cari_id)
         or exists (select 1 from ralsarel_tbl_satis_recete
                    where hasta_id = _cari_id or kurum_id = _cari_id or doktor_id = _cari_id or hastane_id = _cari_id)
         or exists (select 1 from ralsarel_tbl_fatura where cari_id = _cari_id)
         or exists (select 1 from ralsarel_tbl_emanet where hasta_id = _cari_id)
         or exists (select 1 from ralsarel_tbl_hesaplar where bankaid = _cari_id)
         or exists (select 1 from ralsarel_tbl_kredi_kartlari where bankaid = _cari_id));
$$;

-- ==== Account movements (ralsarel_tbl_cari_hareket_v2)

-- A movement's row as the screens send it, with its unset dates made null; an unset record time is now
-- and an unset movement date is the record time.
create or replace function fun_cari_hareket_insert(
    _id integer, _cari_id integer, _tarih timestamp, _islem_tarihi timestamp, _islem_tipi integer,
    _islem_id integer, _vade_tarihi timestamp, _borc numeric, _alacak numeric, _aciklama text, _odeme_tipi integer,
    _tutar numeric, _doviz_turu text, _doviz_miktari numeric, _puan_miktari numeric, _cek_banka_id integer,
    _kredi_karti_banka_id integer, _banka_pos_id integer, _kredi_karti_id integer, _kasaya_dahil integer,
    _kapatildi boolean, _user_id integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_hareket_v2 (
    cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, alacak, aciklama, odeme_tipi, tutar,
    doviz_turu, doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id, banka_pos_id, kredi_karti_id,
    kasaya_dahil, kapatildi, user_id)
select coalesce(_cari_id, 0), coalesce(t.tarih, t.islem_tarihi), t.islem_tarihi, coalesce(_islem_tipi, 0), coalesce(_islem_id, 0),
       t.vade_tarihi, coalesce(_borc, 0), coalesce(_alacak, 0), _aciklama, coalesce(_odeme_tipi, 0), coalesce(_tutar, 0),
       _doviz_turu, coalesce(_doviz_miktari, 0), coalesce(_puan_miktari, 0), coalesce(_cek_banka_id, 0),
       coalesce(_kredi_karti_banka_id, 0), coalesce(_banka_pos_id, 0), coalesce(_kredi_karti_id, 0),
       coalesce(_kasaya_dahil, 0), coalesce(_kapatildi, false), coalesce(_user_id, 0)
from (select case when _tarih > '1980-01-01' then _tarih end as tarih,
             coalesce(case when _islem_tarihi > '1980-01-01' then _islem_tarihi end, localtimestamp) as islem_tarihi,
             case when _vade_tarihi > '1980-01-01' then _vade_tarihi end as vade_tarihi) t
returning id;
$$;

create or replace function fun_cari_hareket_update(
    _id integer, _cari_id integer, _tarih timestamp, _islem_tarihi timestamp, _islem_tipi integer,
    _islem_id integer, _vade_tarihi timestamp, _borc numeric, _alacak numeric, _aciklama text, _odeme_tipi integer,
    _tutar numeric, _doviz_turu text, _doviz_miktari numeric, _puan_miktari numeric, _cek_banka_id integer,
    _kredi_karti_banka_id integer, _banka_pos_id integer, _kredi_karti_id integer, _kasaya_dahil integer,
    _kapatildi boolean, _user_id integer)
returns void
language sql
as $$
update ralsarel_tbl_cari_hareket_v2 set
    cari_id = coalesce(_cari_id, 0),
    tarih = coalesce(case when _tarih > '1980-01-01' then _tarih end, tarih),
    islem_tarihi = coalesce(case when _islem_tarihi > '1980-01-01' then _islem_tarihi end, islem_tarihi),
    islem_tipi = coalesce(_islem_tipi, 0), islem_id = coalesce(_islem_id, 0),
    vade_tarihi = case when _vade_tarihi > '1980-01-01' then _vade_tarihi end,
    borc = coalesce(_borc, 0), alacak = coalesce(_alacak, 0), aciklama = _aciklama, odeme_tipi = coalesce(_odeme_tipi, 0),
    tutar = coalesce(_tutar, 0), doviz_turu = _doviz_turu, doviz_miktari = coalesce(_doviz_miktari, 0),
    puan_miktari = coalesce(_puan_miktari, 0), cek_banka_id = coalesce(_cek_banka_id, 0),
    kredi_karti_banka_id = coalesce(_kredi_karti_banka_id, 0), banka_pos_id = coalesce(_banka_pos_id, 0),
    kredi_karti_id = coalesce(_kredi_karti_id, 0), kasaya_dahil = coalesce(_kasaya_dahil, 0),
    kapatildi = coalesce(_kapatildi, false), user_id = coalesce(_user_id, user_id)
where id = _id;
$$;

-- CurrentActionDeleteTransaction: the movement is kept in ralsarel_tbl_cari_hareket_deleted_v2, then
-- removed with the states of its cheque or bond.
create or replace function fun_cari_hareket_delete(_id integer)
returns void
language sql
as $$
insert into ralsarel_tbl_cari_hareket_deleted_v2 (id, cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc,
    alacak, aciklama, odeme_tipi, tutar, doviz_turu, doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id,
    banka_pos_id, kredi_karti_id, kasaya_dahil, kapatildi, user_id, op_date)
select id, cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, alacak, aciklama, odeme_tipi, tutar,
       doviz_turu, doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id, banka_pos_id, kredi_karti_id,
       kasaya_dahil, kapatildi, user_id, localtimestamp
from ralsarel_tbl_cari_hareket_v2 where id = _id
on conflict do nothing;
delete from ralsarel_tbl_cek_senet_durum where cari_hareket_id = _id;
delete from ralsarel_tbl_cari_hareket_v2 where id = _id;
$$;

create or replace function fun_cari_hareket_selectbyid(_id integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
select * from ralsarel_tbl_cari_hareket_v2 where id = _id;
$$;

create or replace function fun_cari_hareket_selectbycariid(_cari_id integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
select * from ralsarel_tbl_cari_hareket_v2 where cari_id = _cari_id order by islem_tarihi, id;
$$;

-- The movements of one purchase, sale or other transaction (islem_id) of a kind (islem_tipi).
create or replace function fun_cari_hareket_selectbyalissatisid(_islem_id integer, _islem_tipi integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
select * from ralsarel_tbl_cari_hareket_v2 where islem_id = _islem_id and islem_tipi = _islem_tipi order by odeme_tipi, id;
$$;

-- CariHareketSelectSumTransaction: the movements of a sale (islem_tipi 2), read before the sale is saved again.
create or replace function fun_cari_hareket_for_update(_fatura_id integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
select * from ralsarel_tbl_cari_hareket_v2 where islem_id = _fatura_id and islem_tipi = 2 order by odeme_tipi, id;
$$;

-- CariHareketIadeInsertTransaction: the return of a movement (a card payment taken back at the terminal):
-- a movement of the same account, kind and payment with the amounts reversed, dated now, by the user.
create or replace function fun_cari_hareket_iade_olustur(_cari_hareket_id integer, _user_id integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_cari_hareket_v2 (
    cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, alacak, aciklama, odeme_tipi, tutar,
    doviz_turu, doviz_miktari, puan_miktari, cek_banka_id, kredi_karti_banka_id, banka_pos_id, kredi_karti_id,
    kasaya_dahil, kapatildi, user_id)
select cari_id, localtimestamp, localtimestamp, islem_tipi, islem_id, vade_tarihi, alacak, borc,
       'İADE: ' || coalesce(aciklama, ''), odeme_tipi, -tutar, doviz_turu, -doviz_miktari, -puan_miktari, cek_banka_id,
       kredi_karti_banka_id, banka_pos_id, kredi_karti_id, kasaya_dahil, kapatildi, coalesce(_user_id, 0)
from ralsarel_tbl_cari_hareket_v2 where id = _cari_hareket_id
returning id;
$$;

-- CekSenetTahsilatDurumInsertUpdateTransaction: the state of a cheque or bond; a movement has one state,
-- so a second one replaces the first.
create or replace function fun_cek_senet_durum_insert_update(_id integer, _cari_hareket_id integer, _durum integer,
    _islem_tarihi timestamp)
returns integer
language plpgsql
as $$
declare
    _mevcut_id integer;
    _tarih timestamp := coalesce(case when _islem_tarihi > '1980-01-01' then _islem_tarihi end, localtimestamp);
begin
    select id into _mevcut_id from ralsarel_tbl_cek_senet_durum
    where (coalesce(_id, 0) > 0 and id = _id) or cari_hareket_id = _cari_hareket_id
    order by id desc limit 1;
    if _mevcut_id is null then
        insert into ralsarel_tbl_cek_senet_durum (cari_hareket_id, durum, islem_tarihi)
        values (coalesce(_cari_hareket_id, 0), coalesce(_durum, 0), _tarih)
        returning id into _mevcut_id;
    else
        update ralsarel_tbl_cek_senet_durum set cari_hareket_id = coalesce(_cari_hareket_id, 0), durum = coalesce(_durum, 0),
            islem_tarihi = _tarih
        where id = _mevcut_id;
    end if;
    return _mevcut_id;
end;
$$;

-- CariHareketCekSenetDokumSelectFilteredTransaction: the cheques (_cek) and bonds (_senet; neither: both)
-- of an account (0: every account) due in the period (unset bounds are open), in a state
-- (_cek_senet_tahsilat_durum, 0: any).
create or replace function fun_cari_hareket_vadeli_tahsilat_select(_cari_id integer, _vade_baslangic_tarihi timestamp,
    _vade_bitis_tarihi timestamp, _cek boolean, _senet boolean, _cek_senet_tahsilat_durum integer)
returns setof ralsarel_view_cek_senet_dokum
language sql stable
as $$
select * from ralsarel_view_cek_senet_dokum
where (coalesce(_cari_id, 0) = 0 or cari_id = _cari_id)
  and (_vade_baslangic_tarihi is null or _vade_baslangic_tarihi <= '1980-01-01' or vade_tarihi::date >= _vade_baslangic_tarihi::date)
  and (_vade_bitis_tarihi is null or _vade_bitis_tarihi <= '1980-01-01' or vade_tarihi::date <= _vade_bitis_tarihi::date)
  and (odeme_tipi = 3 and (coalesce(_cek, false) or not coalesce(_senet, false))
       or odeme_tipi = 4 and (coalesce(_senet, false) or not coalesce(_cek, false)))
  and (coalesce(_cek_senet_tahsilat_durum, 0) = 0 or cek_senet_durum = _cek_senet_tahsilat_durum)
order by vade_tarihi, hareket_id;
$$;

-- ==== Account statements (rows of ralsarel_tmp_cari_dokum)
--
-- The movements of the period in date order (unset bounds are open, the end day included), preceded,
-- when the period has a start and there are earlier movements, by one "DEVİR" row dated the day before
-- with their totals; each row carries the running balance: a positive one in borc_bakiye, a negative one
-- in alacak_bakiye, and as text in bakiye ("1.234,50 (B)" the account owes, "(A)" it is owed).

-- CariDokumSelectByCurrentIdTransaction: every movement of the account; the due-date bounds leave out
-- the movements due outside them (one without a due date stays).
create or replace function fun_cari_dokum_select(_cari_id integer, _start_date timestamp, _end_date timestamp,
    _vade_start_date timestamp, _vade_end_date timestamp)
returns table (islem_tarihi timestamp, aciklama text, vade_tarihi timestamp, islem_tipi integer, odeme_tipi text,
    borc numeric, alacak numeric, borc_bakiye numeric, alacak_bakiye numeric, id integer, islem_id integer,
    alis_fatura_id integer, satis_fatura_id integer, islem_no text, kapatildi boolean, user_id integer,
    islem_sahibi integer, odeme_islem_tipi integer, bakiye text, tarih timestamp)
language sql stable
as $$
with b as (
    select case when _start_date > '1980-01-01' then _start_date::date end as bas,
           case when _end_date > '1980-01-01' then _end_date::date end as son,
           case when _vade_start_date > '1980-01-01' then _vade_start_date::date end as vade_bas,
           case when _vade_end_date > '1980-01-01' then _vade_end_date::date end as vade_son
), satir as (
    select 1 as sira, s.islem_tarihi, s.aciklama, s.vade_tarihi, s.islem_tipi, s.odeme_tipi, s.borc, s.alacak, s.id,
           s.islem_id, s.alis_fatura_id, s.satis_fatura_id, s.islem_no, s.kapatildi, s.user_id, s.odeme_islem_tipi, s.tarih
    from ralsarel_view_cari_dokum_satir s cross join b
    where s.cari_id = _cari_id
      and (b.bas is null or s.islem_tarihi >= b.bas) and (b.son is null or s.islem_tarihi < b.son + 1)
      and (s.vade_tarihi is null or b.vade_bas is null or s.vade_tarihi::date >= b.vade_bas)
      and (s.vade_tarihi is null or b.vade_son is null or s.vade_tarihi::date <= b.vade_son)
    union all
    select 0, (min(b.bas) - 1)::timestamp, 'DEVİR', null, 0, '', sum(s.borc), sum(s.alacak), 0, 0, 0, 0, null, false, 0, 0,
           (min(b.bas) - 1)::timestamp
    from ralsarel_view_cari_dokum_satir s cross join b
    where b.bas is not null and s.cari_id = _cari_id and s.islem_tarihi < b.bas
    having count(*) > 0
), toplam as (
    select x.*, sum(x.borc - x.alacak) over (order by x.sira, x.islem_tarihi, x.id) as kalan from satir x
)
select t.islem_tarihi, t.aciklama, t.vade_tarihi, t.islem_tipi, t.odeme_tipi, t.borc, t.alacak,
       greatest(t.kalan, 0), greatest(-t.kalan, 0), t.id, t.islem_id, t.alis_fatura_id, t.satis_fatura_id, t.islem_no,
       t.kapatildi, t.user_id, _cari_id, t.odeme_islem_tipi,
       replace(replace(replace(to_char(abs(t.kalan), 'FM999,999,999,990.00'), ',', '#'), '.', ','), '#', '.')
           || case when t.kalan < 0 then ' (A)' else ' (B)' end,
       t.tarih
from toplam t
order by t.sira, t.islem_tarihi, t.id;
$$;

-- CariDokumOzetSelectByCurrentIdTransaction: the statement with one row a transaction: the movements of
-- one purchase, sale or other transaction (islem_tipi and islem_id) summed, dated by its first one, with
-- the names of its payments; a movement of no transaction stays a row of its own.
create or replace function fun_cari_dokum_ozet_select(_cari_id integer, _start_date timestamp, _end_date timestamp)
returns table (islem_tarihi timestamp, aciklama text, vade_tarihi timestamp, islem_tipi integer, odeme_tipi text,
    borc numeric, alacak numeric, borc_bakiye numeric, alacak_bakiye numeric, id integer, islem_id integer,
    alis_fatura_id integer, satis_fatura_id integer, islem_no text, kapatildi boolean, user_id integer,
    islem_sahibi integer, odeme_islem_tipi integer, bakiye text, tarih timestamp)
language sql stable
as $$
with b as (
    select case when _start_date > '1980-01-01' then _start_date::date end as bas,
           case when _end_date > '1980-01-01' then _end_date::date end as son
), hareket as (
    select s.*, case when s.islem_id = 0 then -s.id else s.islem_id end as grup
    from ralsarel_view_cari_dokum_satir s cross join b
    where s.cari_id = _cari_id
      and (b.bas is null or s.islem_tarihi >= b.bas) and (b.son is null or s.islem_tarihi < b.son + 1)
), satir as (
    select 1 as sira, min(h.islem_tarihi) as islem_tarihi, (array_agg(h.aciklama order by h.islem_tarihi, h.id))[1] as aciklama,
           max(h.vade_tarihi) as vade_tarihi, h.islem_tipi,
           coalesce(string_agg(distinct nullif(h.odeme_tipi, ''), ', ' order by nullif(h.odeme_tipi, '')), '') as odeme_tipi,
           sum(h.borc) as borc, sum(h.alacak) as alacak, min(h.id) as id, max(h.islem_id) as islem_id,
           max(h.alis_fatura_id) as alis_fatura_id, max(h.satis_fatura_id) as satis_fatura_id, max(h.islem_no) as islem_no,
           bool_and(h.kapatildi) as kapatildi, max(h.user_id) as user_id, max(h.odeme_islem_tipi) as odeme_islem_tipi,
           min(h.tarih) as tarih
    from hareket h
    group by h.islem_tipi, h.grup
    union all
    select 0, (min(b.bas) - 1)::timestamp, 'DEVİR', null, 0, '', sum(s.borc), sum(s.alacak), 0, 0, 0, 0, null, false, 0, 0,
           (min(b.bas) - 1)::timestamp
    from ralsarel_view_cari_dokum_satir s cross join b
    where b.bas is not null and s.cari_id = _cari_id and s.islem_tarihi < b.bas
    having count(*) > 0
), toplam as (
    select x.*, sum(x.borc - x.alacak) over (order by x.sira, x.islem_tarihi, x.id) as kalan from satir x
)
select t.islem_tarihi, t.aciklama, t.vade_tarihi, t.islem_tipi, t.odeme_tipi, t.borc, t.alacak,
       greatest(t.kalan, 0), greatest(-t.kalan, 0), t.id, t.islem_id, t.alis_fatura_id, t.satis_fatura_id, t.islem_no,
       t.kapatildi, t.user_id, _cari_id, t.odeme_islem_tipi,
       replace(replace(replace(to_char(abs(t.kalan), 'FM999,999,999,990.00'), ',', '#'), '.', ','), '#', '.')
           || case when t.kalan < 0 then ' (A)' else ' (B)' end,
       t.tarih
from toplam t
order by t.sira, t.islem_tarihi, t.id;
$$;

-- The statements of a bank: the movements of other accounts paid with one of the pharmacy's credit cards
-- (fun_cari_dokum_hesap_ozet_getir) or collected through one of the bank's card terminals
-- (fun_cari_dokum_pos_ozet_getir), seen from the bank: what the other account was paid is owed to the
-- bank (alacak), what was collected from it the bank owes (borc, due after the terminal account's days).
-- islem_sahibi is the other account, aciklama starts with its name. _tumunu_getir: every date.

create or replace function fun_cari_dokum_hesap_ozet_getir(_banka_kredi_kart_id integer, _start_date timestamp,
    _end_date timestamp, _tumunu_getir boolean)
returns table (islem_tarihi timestamp, aciklama text, vade_tarihi timestamp, islem_tipi integer, odeme_tipi text,
    borc numeric, alacak numeric, borc_bakiye numeric, alacak_bakiye numeric, id integer, islem_id integer,
    alis_fatura_id integer, satis_fatura_id integer, islem_no text, kapatildi boolean, user_id integer,
    islem_sahibi integer, odeme_islem_tipi integer, bakiye text, tarih timestamp)
language sql stable
as $$
with b as (
    select case when not coalesce(_tumunu_getir, false) and _start_date > '1980-01-01' then _start_date::date end as bas,
           case when not coalesce(_tumunu_getir, false) and _end_date > '1980-01-01' then _end_date::date end as son
), hareket as (
    select s.*, c.cariadi from ralsarel_view_cari_dokum_satir s
    left join ralsarel_view_cari c on c.id = s.cari_id
    where s.kredi_karti_id = _banka_kredi_kart_id
), satir as (
    select 1 as sira, h.islem_tarihi, concat_ws(' - ', h.cariadi, nullif(h.aciklama, '')) as aciklama, h.vade_tarihi,
           h.islem_tipi, h.odeme_tipi, h.alacak as borc, h.borc as alacak, h.id, h.islem_id, h.alis_fatura_id,
           h.satis_fatura_id, h.islem_no, h.kapatildi, h.user_id, h.cari_id as islem_sahibi, h.odeme_islem_tipi, h.tarih
    from hareket h cross join b
    where (b.bas is null or h.islem_tarihi >= b.bas) and (b.son is null or h.islem_tarihi < b.son + 1)
    union all
    select 0, (min(b.bas) - 1)::timestamp, 'DEVİR', null, 0, '', sum(h.alacak), sum(h.borc), 0, 0, 0, 0, null, false, 0, 0, 0,
           (min(b.bas) - 1)::timestamp
    from hareket h cross join b
    where b.bas is not null and h.islem_tarihi < b.bas
    having count(*) > 0
), toplam as (
    select x.*, sum(x.borc - x.alacak) over (order by x.sira, x.islem_tarihi, x.id) as kalan from satir x
)
select t.islem_tarihi, t.aciklama, t.vade_tarihi, t.islem_tipi, t.odeme_tipi, t.borc, t.alacak,
       greatest(t.kalan, 0), greatest(-t.kalan, 0), t.id, t.islem_id, t.alis_fatura_id, t.satis_fatura_id, t.islem_no,
       t.kapatildi, t.user_id, t.islem_sahibi, t.odeme_islem_tipi,
       replace(replace(replace(to_char(abs(t.kalan), 'FM999,999,999,990.00'), ',', '#'), '.', ','), '#', '.')
           || case when t.kalan < 0 then ' (A)' else ' (B)' end,
       t.tarih
from toplam t
order by t.sira, t.islem_tarihi, t.id;
$$;

-- _cari_id is the bank: its terminal accounts (ralsarel_tbl_hesaplar with the terminal, banka_pos_id),
-- or the bank itself for a card collection that names no terminal (kredi_karti_banka_id).
create or replace function fun_cari_dokum_pos_ozet_getir(_cari_id integer, _start_date timestamp, _end_date timestamp,
    _tumunu_getir boolean)
returns table (islem_tarihi timestamp, aciklama text, vade_tarihi timestamp, islem_tipi integer, odeme_tipi text,
    borc numeric, alacak numeric, borc_bakiye numeric, alacak_bakiye numeric, id integer, islem_id integer,
    alis_fatura_id integer, satis_fatura_id integer, islem_no text, kapatildi boolean, user_id integer,
    islem_sahibi integer, odeme_islem_tipi integer, bakiye text, tarih timestamp)
language sql stable
as $$
with b as (
    select case when not coalesce(_tumunu_getir, false) and _start_date > '1980-01-01' then _start_date::date end as bas,
           case when not coalesce(_tumunu_getir, false) and _end_date > '1980-01-01' then _end_date::date end as son
), hareket as (
    select s.*, c.cariadi, coalesce(s.vade_tarihi, s.islem_tarihi + make_interval(days => coalesce(p.kacgunsonra, 0))) as deger_tarihi
    from ralsarel_view_cari_dokum_satir s
    left join ralsarel_tbl_hesaplar p on p.id = s.banka_pos_id and s.banka_pos_id <> 0
    left join ralsarel_view_cari c on c.id = s.cari_id
    where (p.bankaid = _cari_id)
       or (s.banka_pos_id = 0 and s.kredi_karti_id = 0 and s.odeme_islem_tipi = 2 and s.kredi_karti_banka_id = _cari_id)
), satir as (
    select 1 as sira, h.islem_tarihi, concat_ws(' - ', h.cariadi, nullif(h.aciklama, '')) as aciklama, h.deger_tarihi as vade_tarihi,
           h.islem_tipi, h.odeme_tipi, h.alacak as borc, h.borc as alacak, h.id, h.islem_id, h.alis_fatura_id,
           h.satis_fatura_id, h.islem_no, h.kapatildi, h.user_id, h.cari_id as islem_sahibi, h.odeme_islem_tipi, h.tarih
    from hareket h cross join b
    where (b.bas is null or h.islem_tarihi >= b.bas) and (b.son is null or h.islem_tarihi < b.son + 1)
    union all
    select 0, (min(b.bas) - 1)::timestamp, 'DEVİR', null, 0, '', sum(h.alacak), sum(h.borc), 0, 0, 0, 0, null, false, 0, 0, 0,
           (min(b.bas) - 1)::timestamp
    from hareket h cross join b
    where b.bas is not null and h.islem_tarihi < b.bas
    having count(*) > 0
), toplam as (
    select x.*, sum(x.borc - x.alacak) over (order by x.sira, x.islem_tarihi, x.id) as kalan from satir x
)
select t.islem_tarihi, t.aciklama, t.vade_tarihi, t.islem_tipi, t.odeme_tipi, t.borc, t.alacak,
       greatest(t.kalan, 0), greatest(-t.kalan, 0), t.id, t.islem_id, t.alis_fatura_id, t.satis_fatura_id, t.islem_no,
       t.kapatildi, t.user_id, t.islem_sahibi, t.odeme_islem_tipi,
       replace(replace(replace(to_char(abs(t.kalan), 'FM999,999,999,990.00'), ',', '#'), '.', ','), '#', '.')
           || case when t.kalan < 0 then ' (A)' else ' (B)' end,
       t.tarih
from toplam t
order by t.sira, t.islem_tarihi, t.id;
$$;

-- CariFaturaSelectByCariIdTransaction: the invoices issued for an account's sales in the period (unset
-- bounds are open), of a kind (_fatura_turu, 0: any).
create or replace function fun_cari_fatura_dokum_select(_cari_id integer, _baslangic_tarih timestamp, _bitis_tarih timestamp,
    _fatura_turu integer)
returns setof ralsarel_view_faturali_satislar
language sql stable
as $$
select * from ralsarel_view_faturali_satislar
where cari_id = _cari_id
  and (_baslangic_tarih is null or _baslangic_tarih <= '1980-01-01' or fatura_tarihi >= _baslangic_tarih::date)
  and (_bitis_tarih is null or _bitis_tarih <= '1980-01-01' or fatura_tarihi < _bitis_tarih::date + 1)
  and (coalesce(_fatura_turu, 0) = 0 or fatura_turu = _fatura_turu)
order by fatura_tarihi, fatura_no;
$$;

-- ==== Credit sales (veresiye): what patients and their groups owe
--
-- A patient's balance is ralsarel_view_cari's (borc_bakiye - alacak_bakiye: positive, the patient owes);
-- a group's is the sum of its patients'.

-- CariDokumVeresiyeGetirTransaction: a patient's (0: every account's) credit sales begun in the period
-- (unset bounds are open): the sale's movements (islem_tipi 2) summed, toplam_borc the debt they made,
-- kalan_borc what is still owed after the payments on the sale. A sale paid off is left out unless it is
-- the one asked for (_satis_fatura_id, 0: every sale).
create or replace function fun_cari_veresiye_borc_getir(_start_date timestamp, _end_date timestamp, _hasta_id integer,
    _satis_fatura_id integer)
returns setof ralsarel_tbl_cari_hasta_veresiye_satis
language sql stable
as $$
select s.islem_id, s.cari_id, min(s.islem_tarihi), max(s.vade_tarihi), sum(s.borc) - sum(s.alacak), sum(h.borc)
from ralsarel_view_cari_dokum_satir s
join ralsarel_tbl_cari_hareket_v2 h on h.id = s.id
where s.islem_tipi = 2 and s.islem_id <> 0
  and (coalesce(_hasta_id, 0) = 0 or s.cari_id = _hasta_id)
  and (coalesce(_satis_fatura_id, 0) = 0 or s.islem_id = _satis_fatura_id)
group by s.cari_id, s.islem_id
having sum(h.borc) > 0
   and (sum(s.borc) - sum(s.alacak) > 0 or coalesce(_satis_fatura_id, 0) <> 0)
   and (_start_date is null or _start_date <= '1980-01-01' or min(s.islem_tarihi) >= _start_date::date)
   and (_end_date is null or _end_date <= '1980-01-01' or min(s.islem_tarihi) < _end_date::date + 1)
order by min(s.islem_tarihi), s.islem_id;
$$;

-- BorcluHareketCariHareketSelectAllTransaction: the movements in the period (unset bounds are open) of the
-- patients who owe, of the listed patients (none listed: every patient) in the group (0: any group).
create or replace function fun_borclu_hasta_hareket_select(_baslangic_tarihi timestamp, _bitis_tarihi timestamp,
    _hasta_id_list integer[], _grup_id integer)
returns setof ralsarel_tbl_cari_hareket_v2
language sql stable
as $$
select h.* from ralsarel_tbl_cari_hareket_v2 h
join ralsarel_tbl_cari_hasta p on p.id = h.cari_id
join ralsarel_view_cari c on c.id = p.id
where c.borc_bakiye > 0
  and (coalesce(cardinality(_hasta_id_list), 0) = 0 or p.id = any(_hasta_id_list))
  and (coalesce(_grup_id, 0) = 0 or p.hasta_cari_grup_id = _grup_id)
  and (_baslangic_tarihi is null or _baslangic_tarihi <= '1980-01-01' or coalesce(h.islem_tarihi, h.tarih) >= _baslangic_tarihi::date)
  and (_bitis_tarihi is null or _bitis_tarihi <= '1980-01-01' or coalesce(h.islem_tarihi, h.tarih) < _bitis_tarihi::date + 1)
order by h.cari_id, coalesce(h.islem_tarihi, h.tarih), h.id;
$$;

-- The patient's balance by national id or by id; no row when there is no such patient.
create or replace function fun_veresiye_bireysel_select(_tckn text)
returns table (veresiye numeric)
language sql stable
as $$
select round(c.borc_bakiye - c.alacak_bakiye, 2)
from ralsarel_tbl_cari_hasta h join ralsarel_view_cari c on c.id = h.id
where h.tckn = _tckn and coalesce(_tckn, '') <> ''
order by h.pasif, h.id limit 1;
$$;

create or replace function fun_veresiye_bireysel_select_by_id(_cari_id integer)
returns table (veresiye numeric)
language sql stable
as $$
select round(c.borc_bakiye - c.alacak_bakiye, 2)
from ralsarel_tbl_cari_hasta h join ralsarel_view_cari c on c.id = h.id
where h.id = _cari_id;
$$;

-- The balance of the patient's group; no row when the patient is in no group.
create or replace function fun_veresiye_grup_select(_tckn text)
returns table (veresiye numeric)
language sql stable
as $$
select round(coalesce(sum(c.borc_bakiye - c.alacak_bakiye), 0), 2)
from ralsarel_tbl_cari_hasta g join ralsarel_view_cari c on c.id = g.id
where g.hasta_cari_grup_id = (select h.hasta_cari_grup_id from ralsarel_tbl_cari_hasta h
                              where h.tckn = _tckn and coalesce(_tckn, '') <> '' and h.hasta_cari_grup_id <> 0
                              order by h.pasif, h.id limit 1)
having count(*) > 0;
$$;

create or replace function fun_veresiye_grup_select_by_cari_id(_cari_id integer)
returns table (veresiye numeric)
language sql stable
as $$
select round(coalesce(sum(c.borc_bakiye - c.alacak_bakiye), 0), 2)
from ralsarel_tbl_cari_hasta g join ralsarel_view_cari c on c.id = g.id
where g.hasta_cari_grup_id = (select h.hasta_cari_grup_id from ralsarel_tbl_cari_hasta h
                              where h.id = _cari_id and h.hasta_cari_grup_id <> 0)
having count(*) > 0;
$$;

-- CariIDVeresiyeEmanetSorguTransaction: the patients of the patient's group (a patient in no group: the
-- patient) who owe or hold items in trust, with their balance and items in trust in borc_bakiye,
-- alacak_bakiye and emanet_bakiye.
create or replace function fun_hasta_grup_borc_select_by_hasta_id(_hasta_id integer)
returns setof ralsarel_tbl_cari_hasta
language sql stable
as $$
select (jsonb_populate_record(g, jsonb_build_object('borc_bakiye', c.borc_bakiye, 'alacak_bakiye', c.alacak_bakiye,
                                                    'emanet_bakiye', c.emanet_bakiye))).*
from ralsarel_tbl_cari_hasta h
join ralsarel_tbl_cari_hasta g on g.id = h.id or (h.hasta_cari_grup_id <> 0 and g.hasta_cari_grup_id = h.hasta_cari_grup_id)
join ralsarel_view_cari c on c.id = g.id
where h.id = _hasta_id and (c.borc_bakiye > 0 or c.emanet_bakiye > 0)
order by g.id = _hasta_id desc, g.adi, g.soyadi, g.id;
$$;

-- GrupBorcAlacakSelectByCariIdTransaction: the patient list rows of the patient's group (a patient in no
-- group: the patient).
create or replace function fun_hasta_grup_borc_selectbycariid(_cari_id integer)
returns setof ralsarel_view_cari_hasta_liste
language sql stable
as $$
select l.* from ralsarel_tbl_cari_hasta h
join ralsarel_view_cari_hasta_liste l on l.cari_id = h.id or (h.hasta_cari_grup_id <> 0 and l.grup_id = h.hasta_cari_grup_id)
where h.id = _cari_id
order by l.cari_id = _cari_id desc, l.carikisaadi, l.cari_id;
$$;

-- ==== A patient's notes and drugs (CariTcknVeresiyeEmanetSorguTransaction, HastaIlac, HastaEskiIlac)

create or replace function fun_hasta_not_select_by_id(_id integer)
returns setof ralsarel_tbl_cari_notlar
language sql stable
as $$
select * from ralsarel_tbl_cari_notlar where cari_id = _id order by kayit_tarihi desc, id desc;
$$;

create or replace function fun_hasta_not_select_by_tckn(_tckn text)
returns setof ralsarel_tbl_cari_notlar
language sql stable
as $$
select n.* from ralsarel_tbl_cari_notlar n join ralsarel_tbl_cari_hasta h on h.id = n.cari_id
where h.tckn = _tckn and coalesce(_tckn, '') <> ''
order by n.kayit_tarihi desc, n.id desc;
$$;

-- The drugs the patient was given (sales and the earlier ones read from Medula), latest first.
create or replace function fun_hasta_ilac_view_select(_hasta_id integer)
returns setof ralsarel_view_dozaj_takip
language sql stable
as $$
select * from ralsarel_view_dozaj_takip where hasta_id = _hasta_id order by ilac_alim_tarihi desc, recete_no;
$$;

-- The patient's earlier drugs read from Medula (ralsarel_view_dozaj_takip's 'Medula' rows) prescribed in
-- the period (unset bounds are open), and whether their prescription is a sale in the system.
create or replace function fun_hasta_eski_ilac_view_select(_hasta_id integer, _baslangic timestamp, _bitis timestamp)
returns table (hasta_id integer, recete_no text, ilac_id integer, recete_tarihi timestamp, ilac_alim_tarihi timestamp,
    verilebilecegi_tarih timestamp, adet integer, ilac_kullanimi text, islem_tipi text, rapor_teshisi text, raporlu boolean,
    medula_recete_turu text, tckn text, tel1 text, gsm1 text, kurum1 integer, hasta_cari_grup_id integer, ozel_takip boolean,
    pasif boolean, hasta_adi text, kurum_adi text, emanet_tutar numeric, toplam_borc numeric, erecete_no text,
    atilan_sms_sayisi integer, onay_verildimi boolean, arama_sayisi integer, sgketkinkod text, urun_adi text,
    recete_kayitlimi boolean)
language sql stable
as $$
select d.hasta_id, d.recete_no::text, d.ilac_id, d.recete_tarihi, d.ilac_alim_tarihi, d.verilebilecegi_tarih, d.adet,
       d.ilac_kullanimi, d.islem_tipi, d.rapor_teshisi, d.raporlu, d.medula_recete_turu, d.tckn, d.tel1, d.gsm1, d.kurum1,
       d.hasta_cari_grup_id, d.ozel_takip, d.pasif, d.hasta_adi, d.kurum_adi, d.emanet_tutar, d.toplam_borc, d.erecete_no,
       d.atilan_sms_sayisi, d.onay_verildimi, d.arama_sayisi, d.sgketkinkod, d.urun_adi::text,
       exists (select 1 from ralsarel_tbl_satis_recete r
               where coalesce(d.recete_no, '') <> '' and (r.erecete_no = d.recete_no or r.islem_no = d.recete_no))
from ralsarel_view_dozaj_takip d
where d.hasta_id = _hasta_id and d.islem_tipi = 'Medula'
  and (_baslangic is null or _baslangic <= '1980-01-01' or d.recete_tarihi >= _baslangic::date)
  and (_bitis is null or _bitis <= '1980-01-01' or d.recete_tarihi < _bitis::date + 1)
order by d.recete_tarihi desc, d.recete_no;
$$;

-- ==== The till's collections (ralsarel_tbl_kasa_tahsilat)
--
-- A row waits at the till while aktif; closing it (the cashier took the money or gave it back) clears
-- aktif and stamps kapanma_tarihi. A sale's row names the sale (satis_fatura_id); a manual collection or
-- payment of an account (cari_hasap_mi) names the account and its movement.

-- TahsilatInsertTransaction: a manual collection (or, odeme turu -1, a payment) of an account sent to the
-- till; returns its id.
create or replace function fun_kasa_tahsilat_insert(_islem_tarihi timestamp, _cari_hesap_id integer, _cari_hesap_cari_id integer,
    _cari_hesap_islem_tipi integer, _cari_hesap_tutar numeric, _cari_hasap_odeme_turu integer, _user_id integer,
    _genel_gider_id integer, _kasaya_dahil integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, islem_tarihi, aktif, user_id, cari_hasap_odeme_turu, cari_hesap_tutar,
    cari_hesap_islem_tipi, cari_hesap_cari_id, cari_hesap_id, cari_hasap_mi, olusturma_zamani, genel_gider_id, kasaya_dahil)
values (0, coalesce(case when _islem_tarihi > '1980-01-01' then _islem_tarihi end, localtimestamp), true, nullif(_user_id, 0),
        coalesce(_cari_hasap_odeme_turu, 1), coalesce(_cari_hesap_tutar, 0), coalesce(_cari_hesap_islem_tipi, 0),
        coalesce(_cari_hesap_cari_id, 0), coalesce(_cari_hesap_id, 0), true, localtimestamp, coalesce(_genel_gider_id, 0),
        coalesce(_kasaya_dahil, 0))
returning id;
$$;

-- TahsilatSatisSilmeOnayTransaction: a deleted sale goes to the till for the cashier to approve giving
-- back what was collected for it: a row marked satis_silme_onayimi with that amount (the sale's
-- collections, else the patient's share) and the way it was paid.
create or replace function fun_kasa_tahsilat_insert_satis_onay(_satis_fatura_id integer, _user_id integer)
returns integer
language sql
as $$
insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, islem_tarihi, aktif, user_id, cari_hasap_odeme_turu, cari_hesap_tutar,
    cari_hesap_cari_id, olusturma_zamani, satis_silme_onayimi)
select _satis_fatura_id, localtimestamp, true, nullif(_user_id, 0),
       coalesce((select t.cari_hasap_odeme_turu from ralsarel_tbl_kasa_tahsilat t
                 where t.satis_fatura_id = _satis_fatura_id and not t.satis_silme_onayimi order by t.id desc limit 1), 1),
       coalesce((select nullif(sum(h.tutar), 0) from ralsarel_tbl_cari_hareket_v2 h
                 where h.islem_id = _satis_fatura_id and h.islem_tipi = 2 and h.odeme_tipi between 1 and 4
                   and h.borc = 0 and h.alacak = 0),
                (select s.hasta_payi from ralsarel_tbl_satis_fatura s where s.id = _satis_fatura_id),
                (select s.hasta_payi from ralsarel_tbl_satis_fatura_silinenler s where s.id = _satis_fatura_id), 0),
       coalesce((select coalesce(nullif(s.hasta_id, 0), s.cari_id) from ralsarel_tbl_satis_fatura s where s.id = _satis_fatura_id),
                (select coalesce(nullif(s.hasta_id, 0), s.cari_id) from ralsarel_tbl_satis_fatura_silinenler s where s.id = _satis_fatura_id), 0),
       localtimestamp, true
returning id;
$$;

create or replace function fun_kasa_tahsilat_kapat(_kasa_tahsilat_id integer, _kapanma_tarihi timestamp)
returns integer
language sql
as $$
with k as (update ralsarel_tbl_kasa_tahsilat set aktif = false, kapanma_tarihi = coalesce(_kapanma_tarihi, localtimestamp)
           where id = _kasa_tahsilat_id and aktif returning id)
select count(*)::integer from k;
$$;

create or replace function fun_kasa_tahsilat_kapat_by_satis_id(_satis_fatura_id integer, _kapanma_tarihi timestamp)
returns integer
language sql
as $$
with k as (update ralsarel_tbl_kasa_tahsilat set aktif = false, kapanma_tarihi = coalesce(_kapanma_tarihi, localtimestamp)
           where satis_fatura_id = _satis_fatura_id and _satis_fatura_id <> 0 and aktif returning id)
select count(*)::integer from k;
$$;

-- TahsilatTumunuKapatTransaction: closes every row waiting at the till; a row without a user takes the
-- cashier's. Returns how many were closed.
create or replace function fun_kasa_tahsilat_tumunu_kapat(_user_id integer)
returns integer
language sql
as $$
with k as (update ralsarel_tbl_kasa_tahsilat set aktif = false, kapanma_tarihi = localtimestamp,
               user_id = coalesce(user_id, nullif(_user_id, 0))
           where aktif returning id)
select count(*)::integer from k;
$$;

-- TahsilatSelectAllTransaction: the rows waiting at the till, oldest first.
create or replace function fun_kasa_tahsilat_select_satis_fatura()
returns setof ralsarel_view_kasa_tahsilat_ekran
language sql stable
as $$
select * from ralsarel_view_kasa_tahsilat_ekran where aktif_mi order by olusturma_zamani, kasa_tahsilat_id;
$$;

-- TahsilatSelectBySatisIdlTransaction: the till's row of a sale, the waiting one first, else the latest.
create or replace function fun_kasa_tahsilat_select_satis_fatura_by_id(_id integer)
returns setof ralsarel_view_kasa_tahsilat_ekran
language sql stable
as $$
select * from ralsarel_view_kasa_tahsilat_ekran where id = _id and _id <> 0
order by aktif_mi desc, kasa_tahsilat_id desc;
$$;

-- ==== Collection and payment records (Ticari/TahsilatOdeme)

-- TahsilatOdemeInsertTransaction: a collection or payment (_tip) with its state, covering the listed
-- transactions (ralsarel_tbl_tahsilat_odeme_detay); returns its id.
create or replace function fun_tahsilat_odeme_insert(_tip integer, _islem_id_list integer[], _bilgi_fisi_mi boolean, _durum integer)
returns integer
language plpgsql
as $$
declare
    _yeni_id integer;
begin
    insert into ralsarel_tbl_tahsilat_odeme (tip, durum, bilgi_fisi_mi)
    values (coalesce(_tip, 0), coalesce(_durum, 0), coalesce(_bilgi_fisi_mi, false))
    returning id into _yeni_id;
    insert into ralsarel_tbl_tahsilat_odeme_detay (tahsilat_odeme_id, islem_id)
    select _yeni_id, x from unnest(coalesce(_islem_id_list, '{}')) x;
    return _yeni_id;
end;
$$;

-- The VAT rates and amounts of the products a collection covers, given as rows (the code's SQL text
-- sends ARRAY[(id, tahsilat_odeme_id, kdv, tutar), ...]::ralsarel_tbl_tahsilat_urun_detay[]).
create or replace function fun_tahsilat_urun_detay_insert(_urun_detay_list ralsarel_tbl_tahsilat_urun_detay[])
returns integer
language sql
as $$
with k as (insert into ralsarel_tbl_tahsilat_urun_detay (tahsilat_odeme_id, kdv, tutar)
           select coalesce(x.tahsilat_odeme_id, 0), coalesce(x.kdv, 0), coalesce(x.tutar, 0) from unnest(_urun_detay_list) x
           returning id)
select count(*)::integer from k;
$$;
