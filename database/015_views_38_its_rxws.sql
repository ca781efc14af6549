-- What the ITS (drug tracking) and RXWS (drug information) transactions of part 003 read beyond the
-- tables: the failed ITS notifications, the coming price changes and the products with SUT special
-- cases (the tables are in 000_tables.sql).

-- ITS notifications that failed, with the QR code's expiry, the product's name and, for a
-- deactivation, its type.
create or replace view ralsarel_view_its_bildirim_hatali as
select b.id, b.qr_code_id, b.bildirim_tarih, b.bildirim_tr_no, b.status_code, b.succeed, b.bildirim_tipi, b.ignore,
       b.oto_bildirim_id, b.islem_gln, b.global_ticaret_numarasi, q.miad, b.parti_numarasi, b.seri_numarasi,
       coalesce(nullif(b.urun_id, 0), q.urun_id, 0) as urun_id, b.recete_no, b.satis_id, b.eczane_kodu, m.urun_adi::text as urun_adi,
       (select p.deaktivasyon_tipi from ralsarel_tbl_qr_kod_pasif p where p.qr_kod_id = b.qr_code_id order by p.id desc limit 1) as deaktivasyon_tipi
from ralsarel_tbl_its_bildirim b
left join ralsarel_tbl_qr_kod q on q.qr_code_id = b.qr_code_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = coalesce(nullif(b.urun_id, 0), q.urun_id)
where not b.succeed;

-- A coming price of a product: its price row with the nearest price date after now.
create or replace view ralsarel_view_gelecek_fiyatlar as
select m.urun_id, m.urun_barkod::text as urun_barkod, m.urun_adi::text as urun_adi, m.uretici_firma as firma,
       m.eczane_fiyat as guncel_psf, m.fiyat_tarih as guncel_tarih, f.fiyat_tarih as yeni_tarih, f.eczane_fiyat as yeni_psf,
       f.depocu_fiyat, m.stok_miktari, f.eczane_fiyat - m.eczane_fiyat as birim_fark,
       (f.eczane_fiyat - m.eczane_fiyat) * m.stok_miktari as toplam_fark,
       coalesce((select p.para_birim from ralsarel_tbl_mustahzar_para_birim p where p.urun_id = m.urun_id order by p.tarih desc nulls last, p.id desc limit 1), 0) as para_birim,
       m.kamu_fiyat as guncel_kamu_fiyati, f.kamu_fiyat as yeni_kamu_fiyati
from ralsarel_tbl_mustahzar_temel m
join lateral (select * from ralsarel_tbl_urun_fiyat u
              where u.urun_id = m.urun_id and u.fiyat_tarih > now() and not u.pasif
              order by u.fiyat_tarih, u.id limit 1) f on true;

-- The coming prices of the products held in trust (open trust records) with their patient.
create or replace view ralsarel_view_gelecek_fiyat_emanet as
select g.urun_id, g.urun_barkod, g.urun_adi, g.guncel_psf, g.guncel_tarih, g.yeni_tarih, g.yeni_psf, g.birim_fark,
       e.id::bigint as emanet_id, coalesce(e.hasta_id, 0) as hasta_id,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi,
       e.emanet_tarihi, e.vade_tarihi, h.tel1 as tel, h.gsm1 as gsm, e.gecerli_psf_tutar as emanet_tutar
from ralsarel_tbl_emanet e
join ralsarel_view_gelecek_fiyatlar g on g.urun_id = e.urun_id
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
where not e.kapandi;
