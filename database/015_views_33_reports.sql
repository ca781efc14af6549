-- What the reports of part 003 read (Reports/, Raporlar/): the sales, their lines, what was
-- collected for them and who made them, in the shapes the report functions of 233_reports.sql sum.

-- A sale (islem_tipi 1 retail, 4 prescription) with its prescription, who made it (its sale log, else the
-- seller of its first line), what was collected for it on its movements (islem_tipi 2, payments in cash,
-- card, cheque or bond) and what is left on credit of the patient's share (veresiye: as the account
-- statement counts it, the till discount of a retail sale, odeme_tipi 5, is no payment but is already off
-- the sale's debt), its lines' count, quantity, cost and profit (the net amount after every discount less
-- the quantity at the period's cost).
create or replace view ralsarel_view_rpt_satis as
select s.id as satis_fatura_id, s.satis_tarih, s.islem_tipi, s.receteli, s.medulali, coalesce(s.hasta_id, 0) as hasta_id,
       coalesce(s.cari_id, 0) as cari_id, s.iskontosuz_tutar, s.satis_tutar_iskonto, s.kdv_tutar, s.toplam_net_fiyat,
       s.toplam_brut_fiyat, s.hasta_payi, s.kurum_payi, s.toplam_fark, s.disariya_satis, s.yazarkasa_no, s.toplu_satis_id,
       r.id as recete_id, coalesce(r.kurum_id, 0) as kurum_id, coalesce(r.manuel_recete, false) as manuel_recete,
       r.medula_fatura_tipi, r.islem_no::text as islem_no, r.erecete_no::text as erecete_no,
       coalesce(r.mua_kat_payi_elden, 0) as mua_kat_payi_elden, coalesce(r.mua_kat_payi_maastan, 0) as mua_kat_payi_maastan,
       coalesce(r.rec_kat_payi_elden, 0) as rec_kat_payi_elden, coalesce(r.rec_kat_payi_maastan, 0) as rec_kat_payi_maastan,
       coalesce(r.fiyat_farki, 0) as fiyat_farki, coalesce(r.ecz_indirim_tutari, 0) as ecz_indirim_tutari,
       coalesce(p.nakit, 0) as nakit, coalesce(p.kredi_karti, 0) as kredi_karti, coalesce(p.cek_senet, 0) as cek_senet,
       coalesce(p.iskonto, 0) as tahsilat_iskonto,
       greatest(s.hasta_payi - coalesce(p.nakit, 0) - coalesce(p.kredi_karti, 0) - coalesce(p.cek_senet, 0)
                + case when s.receteli then 0 else coalesce(p.iskonto, 0) end, 0) as veresiye,
       coalesce(l.kalem_adet, 0)::integer as kalem_adet, coalesce(l.urun_adet, 0)::integer as urun_adet,
       coalesce(l.maliyet, 0) as maliyet, coalesce(l.karlilik, 0) as karlilik,
       coalesce(u.user_id, 0) as user_id, k.kullanici_adi::text as kullanici_adi
from ralsarel_tbl_satis_fatura s
left join lateral (select * from ralsarel_tbl_satis_recete x where x.fatura_id = s.id order by x.id limit 1) r on true
left join lateral (select sum(x.tutar) filter (where x.odeme_tipi = 1) as nakit,
                          sum(x.tutar) filter (where x.odeme_tipi = 2) as kredi_karti,
                          sum(x.tutar) filter (where x.odeme_tipi in (3, 4)) as cek_senet,
                          sum(x.tutar) filter (where x.odeme_tipi = 5) as iskonto
                   from ralsarel_tbl_cari_hareket_v2 x
                   where x.islem_id = s.id and x.islem_tipi = 2 and x.borc = 0 and x.alacak = 0) p on true
left join lateral (select count(*) as kalem_adet, sum(x.verilen_adet) as urun_adet,
                          sum(x.verilen_adet * x.donemsel_birim_maliyet) as maliyet,
                          sum(x.genel_iskonto_sonrasi_toplam_net_tutar - x.verilen_adet * x.donemsel_birim_maliyet) as karlilik
                   from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = s.id) l on true
left join lateral (select coalesce((select g.user_id from ralsarel_tbl_user_log g where g.target_id = s.id and g.operation_type = 7
                                    order by g.id limit 1),
                                   (select b.kullanici_id from ralsarel_tbl_satis_kullanici_bilgi b where b.satis_fatura_id = s.id
                                    order by b.id limit 1)) as user_id) u on true
left join ralsarel_tbl_kullanicilar k on k.id = u.user_id;

-- A sale line with its sale, product and seller (the line's seller, else the sale's): brut_tutar and
-- net_tutar are the line's amounts after every discount with and without VAT, maliyet the quantity at
-- the period's unit cost, karlilik net_tutar less maliyet.
create or replace view ralsarel_view_rpt_satis_kalem as
select k.id as satis_fatura_kalem_id, s.id as satis_fatura_id, s.satis_tarih, s.islem_tipi, s.receteli, s.medulali,
       coalesce(s.hasta_id, 0) as hasta_id, coalesce(s.cari_id, 0) as cari_id, k.urun_id, k.verilen_adet,
       k.genel_iskonto_sonrasi_toplam_brut_tutar as brut_tutar, k.genel_iskonto_sonrasi_toplam_net_tutar as net_tutar,
       k.toplam_iskontosuz_tutar, k.satir_iskontosu_oran, k.satir_iskontosu_tutar, k.secilmis_satis_fiyati,
       k.urun_gecerli_psf_fiyat, k.urun_gecerli_kamu_fiyat, k.gecerli_kdv_orani, k.donemsel_birim_maliyet,
       k.kampanya_iskontosu_tutar, k.kurum_payi_tutar, k.hasta_payi_tutar,
       k.verilen_adet * k.donemsel_birim_maliyet as maliyet,
       k.genel_iskonto_sonrasi_toplam_net_tutar - k.verilen_adet * k.donemsel_birim_maliyet as karlilik,
       coalesce(b.kullanici_id, g.user_id, 0) as kullanici_id, u.kullanici_adi::text as kullanici_adi
from ralsarel_tbl_satis_fatura_kalem k
join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
left join lateral (select x.kullanici_id from ralsarel_tbl_satis_kullanici_bilgi x where x.satis_fatura_kalem_id = k.id
                   order by x.id limit 1) b on true
left join lateral (select x.user_id from ralsarel_tbl_user_log x where x.target_id = s.id and x.operation_type = 7
                   order by x.id limit 1) g on true
left join ralsarel_tbl_kullanicilar u on u.id = coalesce(b.kullanici_id, g.user_id);

-- A product with the product group it is reported under: the first group it was put in (else the group on
-- its card) and that group's parent.
create or replace view ralsarel_view_rpt_urun_grup as
select m.urun_id, coalesce(g.id, 0) as urun_grup_id, g.grupadi, coalesce(g.parentid, 0) as parentid
from ralsarel_tbl_mustahzar_temel m
left join lateral (select x.urun_grup_id from ralsarel_tbl_urun_grup_mustahzar_temel x where x.urun_id = m.urun_id
                   order by x.id limit 1) gm on true
left join ralsarel_tbl_urun_grup g on g.id = coalesce(gm.urun_grup_id, nullif(m.urun_grup, 0));

-- A product with what the reports show and filter it by: its group, its maker's name (ralsarel_tbl_firma),
-- the manufacturer's price of its latest price row and whether it is a controlled drug (red, green, purple
-- or orange prescription).
create or replace view ralsarel_view_rpt_urun as
select m.urun_id, m.urun_adi::text as urun_adi, m.urun_barkod::text as urun_barkod, m.recete_tipi, m.firma_id, m.ilac_tipi,
       m.stok_miktari, m.kritik_stok_miktari, m.karliliga_tabi_birim_maliyet, m.kamu_fiyat, m.eczane_fiyat, m.depocu_fiyat,
       m.kk_iskontosu, m.ilac_kdv_oran, m.uretici_firma, m.raf_yeri, g.urun_grup_id, g.grupadi, g.parentid,
       f.madde::text as firma_adi, coalesce(p.imalat, 0) as imalatci_fiyat,
       coalesce(m.recete_tipi, '') ~* '(kırmızı|kirmizi|yeşil|yesil|mor|turuncu)' as kontrole_tabi
from ralsarel_tbl_mustahzar_temel m
left join ralsarel_view_rpt_urun_grup g on g.urun_id = m.urun_id
left join lateral (select x.madde from ralsarel_tbl_firma x where x.kod = m.firma_id and m.firma_id <> 0 limit 1) f on true
left join lateral (select x.imalat from ralsarel_tbl_urun_fiyat x where x.urun_id = m.urun_id and not x.pasif
                   order by x.fiyat_tarih desc nulls last, x.id desc limit 1) p on true;

-- A sale line as the sales summaries list it (ralsarel_view_satis_kalem_ozet_bilgi and the shapes built on
-- it): the line's amounts (gecerli_toplam_psf and _kamu at the prices of the sale, urun_karlilik its
-- profit, kalem_genel_iskonto_tutari its share of the sale's general discount), its place in the sale
-- (satis_sira), the sale's totals (fatura_*), its patient, seller, prescription and the product; then the
-- columns the report functions filter by.
create or replace view ralsarel_view_rpt_satis_kalem_ozet as
select k.satis_fatura_kalem_id, k.urun_id, k.verilen_adet, k.brut_tutar as genel_iskonto_sonrasi_toplam_brut_tutar, k.satis_tarih,
       k.satis_fatura_id, k.satir_iskontosu_oran, k.satir_iskontosu_tutar, k.verilen_adet * k.urun_gecerli_psf_fiyat as gecerli_toplam_psf,
       k.verilen_adet * k.urun_gecerli_kamu_fiyat as gecerli_toplam_kamu, k.secilmis_satis_fiyati, k.donemsel_birim_maliyet,
       k.gecerli_kdv_orani, k.receteli, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi,
       case when k.receteli then 'Reçeteli Satış' else 'Perakende Satış' end as satis_tip,
       (select count(*) from ralsarel_tbl_satis_fatura_kalem x
        where x.satis_fatura_id = k.satis_fatura_id and x.id <= k.satis_fatura_kalem_id)::integer as satis_sira,
       k.hasta_id, u.grupadi, coalesce(u.urun_grup_id, 0) as urun_grup_id, k.kullanici_adi, k.net_tutar as iskonto_sonrasi_net_tutar,
       u.urun_adi, u.urun_barkod, u.karliliga_tabi_birim_maliyet, u.stok_miktari, u.recete_tipi, u.firma_id,
       k.karlilik as urun_karlilik, u.kritik_stok_miktari, u.firma_adi, u.kamu_fiyat, u.eczane_fiyat, coalesce(u.parentid, 0) as parentid,
       u.imalatci_fiyat, u.ilac_tipi,
       greatest(l.kalem_tum_iskontolar_sonrasi_brut_tutar - l.genel_iskonto_sonrasi_toplam_brut_tutar, 0) as kalem_genel_iskonto_tutari,
       u.depocu_fiyat, u.kk_iskontosu, u.ilac_kdv_oran,
       s.iskontosuz_tutar as fatura_tutar, s.satis_oran_iskonto as fatura_iskonto_oran, s.toplam_brut_fiyat as fatura_iskontolu_tutar,
       s.kdv_tutar as fatura_kdv_tutar, s.satis_tutar_iskonto as fatura_iskonto, k.kampanya_iskontosu_tutar,
       k.islem_tipi, k.medulali, k.kullanici_id, coalesce(r.kurum_id, 0) as kurum_id, coalesce(r.doktor_id, 0) as doktor_id,
       coalesce(h.hasta_cari_grup_id, 0) as musteri_grup_id, u.kontrole_tabi, k.net_tutar, k.maliyet
from ralsarel_view_rpt_satis_kalem k
join ralsarel_tbl_satis_fatura_kalem l on l.id = k.satis_fatura_kalem_id
join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
join ralsarel_view_rpt_urun u on u.urun_id = k.urun_id
left join ralsarel_tbl_cari_hasta h on h.id = k.hasta_id
left join lateral (select x.kurum_id, x.doktor_id from ralsarel_tbl_satis_recete x where x.fatura_id = k.satis_fatura_id
                   order by x.id limit 1) r on true;

-- The product group tree: each group (grup_id) with itself and each of its ancestors (ata_id), the
-- ancestor's level (1: a group with no parent) and name.
create or replace view ralsarel_view_rpt_urun_grup_agac as
with recursive seviye as (
    select g.id, 1 as seviye from ralsarel_tbl_urun_grup g where coalesce(g.parentid, 0) = 0
    union all
    select g.id, s.seviye + 1 from ralsarel_tbl_urun_grup g join seviye s on g.parentid = s.id where s.seviye < 20
), agac as (
    select g.id as grup_id, g.id as ata_id, 0 as uzaklik from ralsarel_tbl_urun_grup g
    union all
    select a.grup_id, p.parentid, a.uzaklik + 1 from agac a join ralsarel_tbl_urun_grup p on p.id = a.ata_id
    where coalesce(p.parentid, 0) <> 0 and a.uzaklik < 20
)
select a.grup_id, a.ata_id, a.uzaklik, s.seviye as ata_seviye, g.grupadi as ata_adi, coalesce(g.parentid, 0) as ata_parentid
from agac a
join ralsarel_tbl_urun_grup g on g.id = a.ata_id
left join seviye s on s.id = a.ata_id;

-- A sale a patient still owes for: the debt its movements made on the patient's account (toplam_borc) and
-- what is left after the payments on it (kalan_borc), as the account statements count them.
create or replace view ralsarel_view_rpt_veresiye_satis as
select d.islem_id as satis_fatura_id, d.cari_id as hasta_id, min(d.islem_tarihi) as islem_tarihi, max(d.vade_tarihi) as vade_tarihi,
       sum(h.borc) as toplam_borc, sum(d.borc) - sum(d.alacak) as kalan_borc
from ralsarel_view_cari_dokum_satir d
join ralsarel_tbl_cari_hareket_v2 h on h.id = d.id
join ralsarel_tbl_cari_hasta p on p.id = d.cari_id
where d.islem_tipi = 2 and d.islem_id <> 0
group by d.cari_id, d.islem_id
having sum(h.borc) > 0 and sum(d.borc) - sum(d.alacak) > 0;

-- A purchase invoice line (purchases, islem_tipi 1, and returns, 4) as the purchase summaries list it
-- (ralsarel_view_alis_ozet and its shapes): the invoice, the warehouse (depoadi, depo_id), the line's
-- amounts, its unit cost (donemsel_birim_maliyet), the earliest expiry of its QR codes (min), the product
-- and the product's current warehouse price and discount (depocumevcut, kkimevcut).
create or replace view ralsarel_view_rpt_alis_kalem as
select f.fatura_tarih, k.urun_id, c.depoadi::text as depoadi, f.fatura_no::text as fatura_no, k.mal_adet, k.mal_fazlasi_adet,
       k.depocu_fiyati * k.mal_adet as toplam_depocu, k.kk_iskontosu_tutar, k.kdv_tutar, k.aidiet_iskonto_tutar, k.ticari_iskonto_tutar,
       k.ozel_iskonto_tutar, k.kampanya_iskontosu_tutar, k.toplam_iskonto_tutar, k.toplam_net_tutar, k.satir_tutari, k.kki_farki_var,
       k.fiyat_farki, k.kk_iskontosu_orani, k.depocu_fiyati, u.urun_adi, u.urun_barkod, u.firma_id, u.recete_tipi,
       coalesce(u.urun_grup_id, 0) as urun_grup, k.vade_tarihi, coalesce(f.cari_id, 0) as depo_id, u.imalatci_fiyat, u.ilac_tipi,
       u.karliliga_tabi_birim_maliyet, v.birim_maliyet as donemsel_birim_maliyet, f.islem_tipi::integer as islem_tipi,
       (select min(q.miad) from ralsarel_tbl_qr_kod q where q.alis_fatura_kalem_id = k.fatura_kalem_id) as min,
       u.uretici_firma, u.kk_iskontosu as kkimevcut, u.depocu_fiyat as depocumevcut, k.mal_adet + k.mal_fazlasi_adet as toplam_adet,
       k.fatura_kalem_id, k.fatura_id, f.irsaliye_tarih
from ralsarel_tbl_fatura_kalem k
join ralsarel_tbl_fatura f on f.fatura_id = k.fatura_id
join ralsarel_view_faturakalemler v on v.fatura_kalem_id = k.fatura_kalem_id
join ralsarel_view_rpt_urun u on u.urun_id = k.urun_id
left join ralsarel_tbl_cari_depo c on c.id = f.cari_id;

-- A prescription as the prescription report lists it (ralsarel_view_recete_rapor): its patient, doctor,
-- institution, hospital and invoice, who collected it when the sale's account is another person's, the
-- sale's shares and the lines' totals at the pharmacy and public prices.
create or replace view ralsarel_view_recete_rapor as
select r.islem_tarihi as kayit_tarihi, r.recete_tarihi, r.islem_no::text as islem_no, r.hasta_id,
       coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text as hasta_adi,
       r.doktor_id, nullif(trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')), '') as doktor_adi, coalesce(r.kurum_id, 0) as kurum_id,
       k.kurumadi::text as kurum_adi, coalesce(k.kurum_turu, 0) as kurum_turu, h.tckn::text as tckn, r.protokol_no, h.dogum_tarihi,
       h.gsm1, h.tel1,
       case when coalesce(s.cari_id, 0) not in (0, r.hasta_id) then nullif(trim(coalesce(t.adi, '') || ' ' || coalesce(t.soyadi, '')), '') end as teslim_alan_adi,
       case when coalesce(s.cari_id, 0) not in (0, r.hasta_id) then t.tckn::text end as teslim_alan_tckn,
       r.erecete_no::text as erecete_no, h.kurum_1_sicil_no as sicil_no, coalesce(f.fatura_no, r.kurum_fatura_no) as fatura_no,
       f.fatura_tarihi, r.recete_turu as recete_grup, r.hasta_turu, r.faturalandirilmis as is_faturali, r.recete_alt_turu,
       s.medula_recete_turu, coalesce(h.hasta_cari_grup_id, 0) as hasta_cari_grup_id, r.hastane_id,
       l.psf as psf_toplam, l.psf - l.kamu as kamu_indirimi, l.kamu as kamu_toplam, r.ecz_indirim_tutari as ecz_isk,
       s.toplam_brut_fiyat as ilac_tutar, r.hasta_katilim_payi as hkp, s.kurum_payi as kkp, r.fiyat_farki as ilac_farki,
       r.il_katki_payi as ilac_katki_payi, r.mua_kat_payi_elden as muayene_kat_pay_elden, r.rec_kat_payi_elden as recete_kat_pay_elden,
       r.mua_kat_payi_elden + r.mua_kat_payi_maastan as muayene_kat_pay, r.rec_kat_payi_elden + r.rec_kat_payi_maastan as recete_kat_pay,
       s.hasta_payi as hasta_borc, s.kurum_payi as kurum_borc, l.adet,
       null::text as hasta_turu_adi,
       hs.hastaneadi as hastane_adi, s.id as satis_no, r.raporlu, r.renkli_recete_seri_no as seri_no, r.medula_fatura_tipi,
       r.faturalandirilmis, r.faturalandirilma_tarihi, r.kdv8, r.kdv18, coalesce(k.eczanebedeliuygula, false) as eczanebedeliuygula,
       r.ilac_katilim_payi_elden, nullif(r.recete_defter_numarasi, 0)::text as sira_no, r.odenecek_tutar, s.satis_tarih,
       r.kurum_fatura_id, l.eczane_farki, s.toplam_fark as toplam_fiyat_farki, r.id as recete_id
from ralsarel_tbl_satis_recete r
join ralsarel_tbl_satis_fatura s on s.id = r.fatura_id
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
left join ralsarel_tbl_cari_hasta t on t.id = s.cari_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
left join ralsarel_tbl_cari_hastane hs on hs.id = r.hastane_id
left join ralsarel_tbl_kurum_fatura f on f.id = r.kurum_fatura_id and r.kurum_fatura_id <> 0
left join lateral (select coalesce(sum(x.urun_gecerli_psf_fiyat * x.verilen_adet), 0) as psf,
                          coalesce(sum(x.urun_gecerli_kamu_fiyat * x.verilen_adet), 0) as kamu,
                          coalesce(sum(x.verilen_adet), 0)::integer as adet, coalesce(sum(x.eczane_farki), 0) as eczane_farki
                   from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = s.id) l on true;

-- A line of a prescription sale as the registers of prescriptions list it: the prescription (its colour in
-- recete_turu, series number, protocol, numbers and dates; tarih the transaction date, else the sale's),
-- the patient, the doctor, the drug given and the one written, the e-report and the product's being a
-- controlled drug and its ATC code.
create or replace view ralsarel_view_rpt_recete_kalem as
select k.id as satis_fatura_kalem_id, s.id as satis_fatura_id, r.id as recete_id, r.recete_tarihi, coalesce(r.islem_tarihi, s.satis_tarih) as tarih,
       s.satis_tarih, r.ilac_alim_tarihi, coalesce(r.recete_turu, s.recete_turu) as recete_turu, r.renkli_recete_seri_no, r.protokol_no,
       r.islem_no::text as islem_no, r.erecete_no::text as erecete_no, r.recete_defter_numarasi, coalesce(r.kurum_id, 0) as kurum_id,
       coalesce(nullif(r.hasta_id, 0), s.hasta_id, 0) as hasta_id,
       coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani), r.hasta_ad_soyad)::text as hasta_adi,
       h.tckn::text as tckn, h.kurum_1_sicil_no as sicil_no, hk.kurumadi::text as hasta_kurum,
       coalesce(nullif(trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')), ''), '') as doktor_adi,
       coalesce(nullif(d.doktor_diploma_no, ''), r.doktor_diploma_no) as doktor_diploma_no,
       coalesce(nullif(d.doktor_diploma_tescil_no, ''), r.doktor_diploma_tescil_no) as doktor_diploma_tescil_no,
       k.urun_id, u.urun_adi, coalesce(nullif(k.yazili_ilac, 0), k.urun_id) as yazilan_ilac_id,
       coalesce(y.urun_adi::text, u.urun_adi) as yazilan_ilac_adi, k.yazilan_adet, k.verilen_adet, k.erapor_no, k.erapor_tarihi, k.uyarilar,
       k.genel_iskonto_sonrasi_toplam_brut_tutar as tutar, k.urun_gecerli_psf_fiyat as fiyat, u.kontrole_tabi, m.atc
from ralsarel_tbl_satis_fatura_kalem k
join ralsarel_tbl_satis_fatura s on s.id = k.satis_fatura_id
join lateral (select * from ralsarel_tbl_satis_recete x where x.fatura_id = s.id order by x.id limit 1) r on true
join ralsarel_view_rpt_urun u on u.urun_id = k.urun_id
join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
left join ralsarel_tbl_mustahzar_temel y on y.urun_id = k.yazili_ilac and k.yazili_ilac <> 0
left join ralsarel_tbl_cari_hasta h on h.id = coalesce(nullif(r.hasta_id, 0), s.hasta_id)
left join ralsarel_tbl_cari_kurum hk on hk.id = h.kurum1
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id;
