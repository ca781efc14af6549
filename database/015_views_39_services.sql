-- What part 003's outside-service areas keep in the database: FarmaInbox distribution
-- notices and their drug lines, queried and deleted e-prescriptions, the claims-service users by
-- provision code (the tables of the row types are in 000_tables.sql).

-- A dispensed prescription as the distribution service is told of it.
create or replace view ralsarel_view_farmainbox_bilgi as
select r.recete_tarihi as recetetarihi, r.islem_tarihi as provizyontarihi, h.tckn as hastatc,
       coalesce(nullif(r.hasta_ad_soyad, ''), trim(coalesce(h.adi, '') || ' ' || coalesce(h.soyadi, ''))) as hastaadi,
       coalesce(nullif(r.doktor_diploma_no, ''), d.doktor_diploma_no) as doktor_diploma_no,
       trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')) as doktoradi,
       t.hastaneno, t.hastaneadi, r.odenecek_tutar, r.toplam_tutar, r.islem_no, r.ilac_alim_tarihi
from ralsarel_tbl_satis_recete r
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join ralsarel_tbl_cari_hastane t on t.id = r.hastane_id;

-- A stored notice with the prescription it was made for.
create or replace view ralsarel_view_farmainbox_bildirim as
select b.bildirim_basarili, b.bildirim_tarihi, b.bildirim_tutar, b.bildirim_id, b.recete_numarasi as islem_no,
       r.recete_tarihi,
       coalesce(nullif(r.hasta_ad_soyad, ''), trim(coalesce(h.adi, '') || ' ' || coalesce(h.soyadi, ''))) as hasta_adi,
       b.bildirim_tipi, r.ilac_alim_tarihi
from ralsarel_tbl_farmainbox_bildirim b
left join ralsarel_tbl_satis_recete r on r.fatura_id = b.satis_fatura_id and r.islem_no = b.recete_numarasi
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id;
