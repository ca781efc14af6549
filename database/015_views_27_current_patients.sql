-- What the current-account area of part 003 reads (Commercial/Current for patients, patient
-- groups, diagnosis groups and ICD-10 pairs, photos, doctors, hospitals, institutions, warehouses,
-- pharmacies, other accounts and notes; CariBirlestir): patient balances, the patient list, the drugs a
-- patient uses, notes with their writer. Columns follow the row types in DataBaseTypes.

-- A patient's name as the lists and reports show it: first name and surname, or the title (unvani)
-- when both are empty. The views and functions that show a patient's name this way call it.
create or replace function fun_hasta_adi(_adi text, _soyadi text, _unvani text)
returns text
language sql immutable
as $$
    select coalesce(nullif(trim(coalesce(_adi, '') || ' ' || coalesce(_soyadi, '')), ''), _unvani);
$$;

-- A patient's balance: what the account movements owe (borc) and paid or credited (alacak: credits and
-- payments in cash, card, cheque or bond that carry their amount in tutar), and the items held in trust
-- for the patient that are not closed yet (emanet).
create or replace view ralsarel_view_hasta_bakiye as
select h.id as hasta_id, h.hasta_cari_grup_id,
       coalesce(m.borc, 0) as borc, coalesce(m.alacak, 0) as alacak, coalesce(e.emanet, 0) as emanet
from ralsarel_tbl_cari_hasta h
left join lateral (select sum(x.borc) as borc,
                          sum(x.alacak) + sum(case when x.borc = 0 and x.alacak = 0 and x.odeme_tipi between 1 and 4
                                                   then x.tutar else 0 end) as alacak
                   from ralsarel_tbl_cari_hareket_v2 x where x.cari_id = h.id) m on true
left join lateral (select sum(x.gecerli_psf_tutar) as emanet
                   from ralsarel_tbl_emanet x where x.hasta_id = h.id and not x.kapandi) e on true;

-- Shared views: the current-accounts and report areas read them too.

-- The patient list: the patient with the names of its institutions and group, its totals and the
-- balance and trust items of its whole group (zero for a patient in no group).
create or replace view ralsarel_view_cari_hasta_liste as
select h.id as cari_id,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as carikisaadi,
       k1.kurumadi::text as kurum, h.tckn::text as tckn, h.gsm1 as gsm, h.tel1 as tel,
       b.emanet as emanet_tutar, b.borc as toplam_borc, b.alacak as toplam_alacak,
       k2.kurumadi::text as kurum2, k3.kurumadi::text as kurum3, h.adi::text as adi, h.soyadi::text as soyadi,
       coalesce(gb.bakiye, 0) as grup_bakiye, coalesce(gb.emanet, 0) as grup_emanet,
       h.hasta_cari_grup_id as grup_id, g.grup_ismi, h.dogum_tarihi, h.notlar as hasta_not,
       coalesce(h.notlar, '') <> '' as hasta_not_varmi, h.kurum1 as kurum1_id, h.kurum2 as kurum2_id,
       h.cinsiyeti, extract(year from age(h.dogum_tarihi))::double precision as yas, h.pasif,
       h.adres1, h.adres2, h.is_adres, h.unvani::text as unvani
from ralsarel_tbl_cari_hasta h
join ralsarel_view_hasta_bakiye b on b.hasta_id = h.id
left join ralsarel_tbl_cari_kurum k1 on k1.id = h.kurum1
left join ralsarel_tbl_cari_kurum k2 on k2.id = h.kurum2
left join ralsarel_tbl_cari_kurum k3 on k3.id = h.kurum3
left join ralsarel_tbl_hasta_cari_grup g on g.id = h.hasta_cari_grup_id
left join lateral (select sum(x.borc - x.alacak) as bakiye, sum(x.emanet) as emanet
                   from ralsarel_view_hasta_bakiye x
                   where h.hasta_cari_grup_id <> 0 and x.hasta_cari_grup_id = h.hasta_cari_grup_id) gb on true;

-- The drugs a patient was given: the lines of the patient's sales that carry a date from which the
-- drug may be given again, and the earlier drugs read from Medula (ralsarel_tbl_eski_ilaclar), with
-- the patient, the product and the dose-tracking messages (SMSTur 3 and 4; islem_turu 0 a message,
-- 1 a call) sent to the patient.
create or replace view ralsarel_view_dozaj_takip as
select i.hasta_id, i.recete_no, i.ilac_id, i.recete_tarihi, i.ilac_alim_tarihi, i.verilebilecegi_tarih, i.adet,
       i.ilac_kullanimi, i.islem_tipi, i.rapor_teshisi, i.raporlu, i.medula_recete_turu, h.tckn::text as tckn,
       h.tel1, h.gsm1, h.kurum1, h.hasta_cari_grup_id, h.ozel_takip, h.pasif,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi,
       k.kurumadi::text as kurum_adi, b.emanet as emanet_tutar, b.borc - b.alacak as toplam_borc, i.erecete_no,
       coalesce(s.sms, 0)::integer as atilan_sms_sayisi, h.sms_onay as onay_verildimi,
       coalesce(s.arama, 0)::integer as arama_sayisi, m.sgketkinkod, coalesce(m.urun_adi, i.ilac_adi) as urun_adi,
       h.dogum_tarihi, h.notlar as hasta_not
from (select f.hasta_id, coalesce(r.islem_no, f.id::text) as recete_no, l.urun_id as ilac_id,
             coalesce(r.recete_tarihi, f.satis_tarih) as recete_tarihi, f.satis_tarih as ilac_alim_tarihi,
             l.verilebilecegi_tarih, l.verilen_adet as adet,
             nullif(concat_ws(' x ', nullif(l.doz, 0)::text, nullif(l.doz_miktar, 0)::float8::text), '') as ilac_kullanimi,
             'Satış'::text as islem_tipi, l.rapor_kodu as rapor_teshisi, l.raporlu, f.medula_recete_turu,
             r.erecete_no::text as erecete_no, null::text as ilac_adi
      from ralsarel_tbl_satis_fatura_kalem l
      join ralsarel_tbl_satis_fatura f on f.id = l.satis_fatura_id
      left join lateral (select x.islem_no, x.recete_tarihi, x.erecete_no from ralsarel_tbl_satis_recete x
                         where x.fatura_id = f.id order by x.id limit 1) r on true
      where coalesce(f.hasta_id, 0) <> 0 and l.verilebilecegi_tarih is not null
      union all
      select e.hasta_id, e.recete_no, e.ilac_id, e.recete_tarihi, e.ilac_alim_tarihi, e.verilebilecegi_tarih, e.adet,
             e.ilac_kullanimi, 'Medula'::text, e.rapor_teshisi, coalesce(e.rapor_teshisi, '') <> '', null::text,
             e.recete_no, e.ilac_adi
      from ralsarel_tbl_eski_ilaclar e) i
join ralsarel_tbl_cari_hasta h on h.id = i.hasta_id
join ralsarel_view_hasta_bakiye b on b.hasta_id = h.id
left join ralsarel_tbl_cari_kurum k on k.id = h.kurum1
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = i.ilac_id
left join lateral (select count(*) filter (where x.islem_turu = 0) as sms, count(*) filter (where x.islem_turu = 1) as arama
                   from ralsarel_tbl_hasta_sms_gonderilen x where x.hasta_id = h.id and x.sms_turu in (3, 4)) s on true;

-- A current account's notes with the name of the user who wrote them.
create or replace view ralsarel_view_cari_notlar as
select n.id, n.cari_not, n.kayit_tarihi, n.cari_id, n.kullanici_id, u.kullanici_adi::text as kullanici_adi, n.uyari_not
from ralsarel_tbl_cari_notlar n
left join ralsarel_tbl_kullanicilar u on u.id = n.kullanici_id;

-- The patients of a diagnosis group, with the patient's name.
create or replace view ralsarel_view_hasta_teshis_grup_eslestirme as
select e.teshis_grup_id, e.hasta_id, e.eklenme_tarihi, e.id,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi
from ralsarel_tbl_hasta_teshis_grup_eslestirme e
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id;

-- The drugs sold to the patients of a customer group; devam while the drug may not be given again yet.
create or replace view ralsarel_view_musteri_grup_ilac as
select fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as cari_adi,
       h.hasta_cari_grup_id, m.urun_adi, l.satis_fatura_id, l.urun_id, l.verilen_adet, l.ilac_baslangic_tarihi,
       l.verilebilecegi_tarih, coalesce(l.verilebilecegi_tarih > now(), false) as devam,
       case when f.receteli then 'Reçeteli Satış' else 'Perakende Satış' end as satis_turu
from ralsarel_tbl_satis_fatura_kalem l
join ralsarel_tbl_satis_fatura f on f.id = l.satis_fatura_id
join ralsarel_tbl_cari_hasta h on h.id = f.hasta_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = l.urun_id;

-- The lines of a patient's past sale: the quantity given, the unit cost, the unit sale price, the
-- patient's share, the price difference and the gross amount.
create or replace view ralsarel_view_hasta_gecmis_islem_kalemler as
select l.id, l.satis_fatura_id as fatura_id, m.urun_adi, l.verilen_adet as adet, l.donemsel_birim_maliyet as birim_maliyet,
       l.brut_birim_tutar as satis_fiyati, l.hasta_payi_tutar as hasta_payi, l.toplam_fark as fark,
       l.genel_iskonto_sonrasi_toplam_brut_tutar as brut_tutar
from ralsarel_tbl_satis_fatura_kalem l
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = l.urun_id;
