-- What the stock count, swap, UTS, cash register and sales target areas of part 003 read (Sayim,
-- Takas, UTS, Yazarkasa, Prim). Columns follow the row types in DataBaseTypes.

-- Stock count -----------------------------------------------------------------------------------

-- A counted QR code with its product, who entered it and the state of the code in the system.
create or replace view ralsarel_view_sayim_karekod_bilgi as
select k.id, k.urun_id, k.sayim_bilgi_id, k.qr_kod_id, k.global_ticaret_numarasi, k.miad, k.parti_numarasi, k.seri_numarasi,
       k.bulundugu_yer, k.giris_kullanici, k.durum, k.manuel_karekod, m.urun_adi::text as urun_adi,
       u.kullanici_adi::text as kullanici_adi, coalesce(q.karekod_durum, 0) as karekod_durum
from ralsarel_tbl_sayim_karekod_bilgi k
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
left join ralsarel_tbl_kullanicilar u on u.id = k.giris_kullanici
left join ralsarel_tbl_qr_kod q on q.qr_code_id = k.qr_kod_id;

create or replace view ralsarel_view_gecmis_sayim_karekod_bilgi as
select k.id, k.urun_id, k.sayim_bilgi_id, k.qr_kod_id, k.global_ticaret_numarasi, k.miad, k.parti_numarasi, k.seri_numarasi,
       k.bulundugu_yer, k.giris_kullanici, k.durum, k.manuel_karekod, m.urun_adi::text as urun_adi,
       u.kullanici_adi::text as kullanici_adi, coalesce(q.karekod_durum, 0) as karekod_durum
from ralsarel_tbl_gecmis_sayim_karekod_bilgi k
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
left join ralsarel_tbl_kullanicilar u on u.id = k.giris_kullanici
left join ralsarel_tbl_qr_kod q on q.qr_code_id = k.qr_kod_id;

-- A QR code with its product; durum is 1 when an open count holds the code (same GTIN and serial).
create or replace view ralsarel_view_karekod_bilgi as
select q.qr_code_id, q.global_ticaret_numarasi, q.miad, q.parti_numarasi, q.seri_numarasi, q.karekod_durum,
       q.alis_fatura_kalem_id, q.urun_id, q.alis_bildirimi, q.satis_fatura_kalem_id, q.satis_bildirimi, q.takas_id,
       q.takas_tipi, q.takas_bildirimi, q.emanet_id, q.stokta_mi, q.bulundugu_yer, q.son_islem_its_kod, q.aktif,
       q.alim_iade_kalem_id, q.alim_iade_bildirimi, q.its_sonuc, q.manuel_karekod, m.urun_adi::text as urun_adi,
       case when exists (select 1 from ralsarel_tbl_sayim_karekod_bilgi k
                         where k.global_ticaret_numarasi = q.global_ticaret_numarasi and k.seri_numarasi = q.seri_numarasi)
            then 1 else 0 end as durum
from ralsarel_tbl_qr_kod q
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = q.urun_id;

-- Swaps between pharmacies ----------------------------------------------------------------------
-- A swap invoice (ralsarel_tbl_takas_fatura) is taken (takas_tipi 1) or given (2); each line has one
-- unit row (ralsarel_tbl_takas_qr_code) a unit, with its QR code or 0; a settlement (mutabakat_id)
-- closes unit rows. Prices: birim_tutar, the PSF and the public price include VAT (brüt), the
-- warehouse price and the costs do not (net).

-- A swap invoice with its pharmacy, user, whether every unit is settled and whether it has QR codes.
create or replace view ralsarel_view_takas_fatura as
select f.id, f.eczane_id, e.eczaneadi as eczane_adi, f.takas_tipi,
       case f.takas_tipi when 1 then 'Alınan Takas' when 2 then 'Verilen Takas' else '' end as takas_tipi_aciklama,
       u.kullanici_adi::text as kullanici_adi, f.user_id, f.islem_tarihi, f.toplam_brut_takas_tutar, f.toplam_net_takas_tutar,
       coalesce(s.birim > 0 and s.acik = 0, false) as mutabik_durum, f.takas_fatura_no, f.takas_aktarim_id,
       case when coalesce(s.karekodlu, 0) > 0 then 1 else 0 end as uts_bilgi
from ralsarel_tbl_takas_fatura f
left join ralsarel_tbl_cari_eczane e on e.id = f.eczane_id
left join ralsarel_tbl_kullanicilar u on u.id = f.user_id
left join lateral (select count(*) as birim, count(*) filter (where t.mutabakat_id = 0) as acik,
                          count(*) filter (where t.qr_code_id > 0) as karekodlu
                   from ralsarel_tbl_takas_fatura_kalem k join ralsarel_tbl_takas_qr_code t on t.takas_fatura_kalem_id = k.id
                   where k.takas_fatura_id = f.id) s on true;

-- A swap invoice line with its prices net and gross, one unit and the whole line, and how many of
-- its units are settled.
create or replace view ralsarel_view_takas_fatura_kalem as
select k.id, k.takas_fatura_id as fatura_id, f.islem_tarihi, f.eczane_id, e.eczaneadi, m.urun_barkod::text as urun_barkod,
       k.urun_id, m.urun_adi::text as urun_adi, f.islem_sahibi, f.takas_tipi,
       case f.takas_tipi when 1 then 'Alınan' when 2 then 'Verilen' else '' end as takas_durum,
       k.adet, k.mf_adet, k.adet + k.mf_adet as toplam_adet,
       case when k.mf_adet > 0 then k.adet || '+' || k.mf_adet else k.adet::text end as adet_aciklama,
       coalesce(m.ilac_kdv_oran, 0) as kdv_oran,
       round(k.birim_tutar / x.kdv, 4) as secili_net_fiyat, k.birim_tutar as secili_brut_fiyat,
       round(k.toplam_tutar / x.kdv, 4) as secili_toplam_net_fiyat, k.toplam_tutar as secili_toplam_brut_fiyat,
       k.birim_depocu_fiyat as depocu_net_fiyat, round(k.birim_depocu_fiyat * x.kdv, 4) as depocu_brut_fiyat,
       k.birim_depocu_fiyat * k.adet as depocu_toplam_net_fiyat, round(k.birim_depocu_fiyat * x.kdv * k.adet, 4) as depocu_toplam_brut_fiyat,
       round(k.birim_psf_tutar / x.kdv, 4) as psf_net_fiyat, k.birim_psf_tutar as psf_brut_fiyat,
       round(k.birim_psf_tutar / x.kdv * k.adet, 4) as psf_toplam_net_fiyat, k.birim_psf_tutar * k.adet as psf_toplam_brut_fiyat,
       round(k.birim_kamu_fiyat / x.kdv, 4) as kamu_net_fiyat, k.birim_kamu_fiyat as kamu_brut_fiyat,
       round(k.birim_kamu_fiyat / x.kdv * k.adet, 4) as kamu_toplam_net_fiyat, k.birim_kamu_fiyat * k.adet as kamu_toplam_brut_fiyat,
       coalesce(m.karliliga_tabi_birim_maliyet, 0) as son_alim_net_fiyat,
       round(coalesce(m.karliliga_tabi_birim_maliyet, 0) * x.kdv, 4) as son_alim_brut_fiyat,
       (select count(*) from ralsarel_tbl_takas_qr_code t where t.takas_fatura_kalem_id = k.id and t.mutabakat_id > 0) as toplam_mutabakat,
       coalesce(m.karliliga_tabi_birim_maliyet, 0) as net_birim_maliyet,
       round(coalesce(m.karliliga_tabi_birim_maliyet, 0) * x.kdv, 4) as brut_birim_maliyet
from ralsarel_tbl_takas_fatura_kalem k
join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
left join ralsarel_tbl_cari_eczane e on e.id = f.eczane_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
cross join lateral (select 1 + coalesce(m.ilac_kdv_oran, 0) / 100 as kdv) x;

-- A swap unit row with its invoice and line: the swap's unit price, and its price in the settlement
-- when settled (by the settlement's price type).
create or replace view ralsarel_view_takas_fatura_kalem_tekil as
select f.islem_sahibi, f.user_id, f.islem_tarihi, t.qr_code_id, f.takas_tipi, k.birim_psf_tutar, k.birim_tutar,
       coalesce(m.karliliga_tabi_birim_maliyet, 0) as son_alim_net_maliyet,
       round(coalesce(m.karliliga_tabi_birim_maliyet, 0) * (1 + coalesce(m.ilac_kdv_oran, 0) / 100), 4) as son_alim_brut_maliyet,
       t.mutabakat_id, f.eczane_id, t.mutabakat_id > 0 as mutabik, t.id, k.takas_fatura_id, t.urun_id, k.birim_tutar as tutar,
       t.takas_fatura_kalem_id, t.mutabakat_fiyat_tipi,
       case t.mutabakat_fiyat_tipi when 1 then k.birim_psf_tutar when 2 then coalesce(m.kullanici_fiyat_1, 0)
            when 3 then coalesce(m.kullanici_fiyat_2, 0) when 4 then k.birim_kamu_fiyat when 5 then coalesce(m.ozel_fiyat, 0)
            when 6 then k.birim_depocu_fiyat when 7 then coalesce(m.karliliga_tabi_birim_maliyet, 0)
            else k.birim_tutar end as mutabakat_tutar
from ralsarel_tbl_takas_qr_code t
join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = t.urun_id;

-- A swap unit with its pharmacy and product, the shape the old per-unit swap list reads.
create or replace view ralsarel_view_takas as
select f.eczane_id, e.eczaneadi as eczane_adi, t.urun_id, f.takas_tipi,
       case f.takas_tipi when 1 then 'Alınan' when 2 then 'Verilen' else '' end as takas_durum,
       f.islem_tarihi, k.birim_tutar as tutar, t.mutabakat_id > 0 as mutabik, f.islem_sahibi,
       round(k.birim_depocu_fiyat, 4) as depocu_fiyat, round(k.birim_psf_tutar / x.kdv, 4) as psf_tutar,
       case when t.mutabakat_id > 0 then k.birim_tutar else 0 end as mutabik_tutar,
       coalesce(f.takas_fatura_no, '') as aciklama,
       coalesce(m.karliliga_tabi_birim_maliyet, 0) as son_alim_net_maliyet,
       round(coalesce(m.karliliga_tabi_birim_maliyet, 0) * x.kdv, 4) as son_alim_brut_maliyet,
       t.qr_code_id, t.id, t.mutabakat_id, round(k.birim_depocu_fiyat * x.kdv, 4) as depocu_fiyat_brut,
       k.birim_psf_tutar as psf_fiyat_brut, coalesce(m.ozel_fiyat, 0) as ozel_fiyat_brut,
       coalesce(m.ilac_kdv_oran, 0) as kdv_oran, m.urun_adi::text as urun_adi
from ralsarel_tbl_takas_qr_code t
join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
left join ralsarel_tbl_cari_eczane e on e.id = f.eczane_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = t.urun_id
cross join lateral (select 1 + coalesce(m.ilac_kdv_oran, 0) / 100 as kdv) x;

-- A settlement: its units grouped by swap line and price type, with the price the settlement took,
-- when it was made and who booked its difference to the pharmacy's account (cari movement type 4).
create or replace view ralsarel_view_takas_mutabakat as
select count(*) as adet, v.mutabakat_tutar as birim_tutar, v.takas_fatura_kalem_id, v.eczane_id, v.takas_tipi,
       v.islem_tarihi, min(mk.mutabakat_tarihi) as mutabakat_tarih, e.eczaneadi as eczane_adi, v.mutabakat_id,
       min(u.kullanici_adi)::text as kullanici, v.urun_id, v.mutabakat_fiyat_tipi, sum(v.mutabakat_tutar) as toplam_tutar,
       m.urun_adi::text as urun_adi, min(mk.id) as takas_mutabakat_kalem_id
from ralsarel_view_takas_fatura_kalem_tekil v
join ralsarel_tbl_takas_mutabakat_kalem mk on mk.takas_qr_code_id = v.id and mk.mutabakat_id = v.mutabakat_id
left join ralsarel_tbl_cari_eczane e on e.id = v.eczane_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = v.urun_id
left join ralsarel_tbl_cari_hareket_v2 c on c.islem_tipi = 4 and c.islem_id = v.mutabakat_id and c.cari_id = v.eczane_id
left join ralsarel_tbl_kullanicilar u on u.id = c.user_id
where v.mutabakat_id > 0
group by v.mutabakat_tutar, v.takas_fatura_kalem_id, v.eczane_id, v.takas_tipi, v.islem_tarihi, e.eczaneadi, v.mutabakat_id,
         v.urun_id, v.mutabakat_fiyat_tipi, m.urun_adi;

-- The QR codes of the swap invoices, with the pharmacy's GLN.
create or replace view ralsarel_view_takas_qr_kod as
select k.takas_fatura_id, k.id as takas_kalem_id, t.id as takas_qr_code_id, q.qr_code_id, q.global_ticaret_numarasi,
       q.seri_numarasi, q.parti_numarasi, q.miad, e.glnno, f.takas_tipi, q.stokta_mi, q.bulundugu_yer
from ralsarel_tbl_takas_qr_code t
join ralsarel_tbl_takas_fatura_kalem k on k.id = t.takas_fatura_kalem_id
join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
join ralsarel_tbl_qr_kod q on q.qr_code_id = t.qr_code_id
left join ralsarel_tbl_cari_eczane e on e.id = f.eczane_id;

-- The swaps of a product, a row a swap line: units, prices net and gross and the line's totals.
create or replace view ralsarel_view_urun_takas_hareket_bilgi as
select f.eczane_id, e.eczaneadi as eczane_adi, k.urun_id, (k.adet + k.mf_adet)::bigint as takas_adet, f.takas_tipi,
       case f.takas_tipi when 1 then 'Alınan' when 2 then 'Verilen' else '' end as takas_durun, f.islem_tarihi,
       round(coalesce(m.ozel_fiyat, 0) / x.kdv, 4) as ozel_tutar_net, k.birim_depocu_fiyat as depocu_fiyat_net,
       round(k.birim_psf_tutar / x.kdv, 4) as psf_tutar_net, coalesce(m.karliliga_tabi_birim_maliyet, 0) as son_alim_net_maliyet,
       round(coalesce(m.karliliga_tabi_birim_maliyet, 0) * x.kdv, 4) as son_alim_brut_maliyet,
       round(k.birim_depocu_fiyat * x.kdv, 4) as depocu_fiyat_brut, k.birim_psf_tutar as psf_fiyat_brut,
       coalesce(m.ilac_kdv_oran, 0) as kdv_oran, coalesce(m.ozel_fiyat, 0) as ozel_fiyat_brut,
       round(k.toplam_tutar / x.kdv, 4) as toplam_net, k.toplam_tutar as toplam_brut
from ralsarel_tbl_takas_fatura_kalem k
join ralsarel_tbl_takas_fatura f on f.id = k.takas_fatura_id
left join ralsarel_tbl_cari_eczane e on e.id = f.eczane_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
cross join lateral (select 1 + coalesce(m.ilac_kdv_oran, 0) / 100 as kdv) x;

-- Cash registers ------------------------------------------------------------------------------------

-- A register with its state and its device type.
create or replace view ralsarel_view_okc_list as
select o.id, o.okc_name, o.connected_pc_name, o.shared, o.active, coalesce(s.status, 0) as status, s.last_update_time,
       s.last_connected_time, coalesce(s.queue_count, 0) as queue_count, o.okc_setting, o.okc_types_id, o.deleted,
       t.device_mark, coalesce(t.connection_type, 0) as connection_type, t.connection_info, coalesce(t.device_type, 0) as device_type,
       t.device_model, coalesce(t.max_device_count, 0) as max_device_count, coalesce(t.device_active, false) as device_active,
       coalesce(t.service_type, 0) as service_type
from ralsarel_tbl_okc o
left join ralsarel_tbl_okc_status s on s.okc_id = o.id
left join ralsarel_tbl_okc_types t on t.id = o.okc_types_id;

-- The order in which a computer uses the registers, each with its register.
create or replace view ralsarel_view_okc_order_list as
select p.id, p.okc_id, p.pc_name, p.order_no, l.okc_name, l.connected_pc_name, l.shared, l.active, l.status,
       l.last_update_time, l.last_connected_time, l.queue_count, l.okc_setting, l.okc_types_id, l.deleted, l.device_mark,
       l.connection_type, l.connection_info, l.device_type, l.device_model, l.max_device_count, l.device_active,
       l.id as okc_list_id, l.service_type
from ralsarel_tbl_okc_pc_order p
join ralsarel_view_okc_list l on l.id = p.okc_id;
