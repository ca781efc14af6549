-- What the sales area of part 003 reads (Ticari/Satis, Satis, Common/QrCode): sales with
-- their lines, prescriptions and collections, deleted sales, items held in trust (emanet), product
-- sets (kofre), institution invoices and QR codes. Columns follow the row types in DataBaseTypes.

-- Shared views: 232_count_swaps.sql reads ralsarel_view_borc_alacak too.

-- Balances of the accounts from their movements: sale totals (odeme_tipi 0) and other debts are
-- borc, payments in cash (1), card (2), cheque (3) and bond (4) carried in tutar with no
-- borc/alacak of their own are credits; bakiye > 0 means the account owes the pharmacy.
create or replace view ralsarel_view_borc_alacak as
select h.cari_id, c.cariadi::text as cari_adi, h.borc, h.alacak, h.nakit, h.kredi_karti,
       h.borc - h.alacak - h.nakit - h.kredi_karti as bakiye,
       case when h.borc - h.alacak - h.nakit - h.kredi_karti > 0 then 'Borçlu'
            when h.borc - h.alacak - h.nakit - h.kredi_karti < 0 then 'Alacaklı' else '' end as bakiye_text,
       h.son_islem_tarihi, coalesce(c.cari_tipi, 0)::integer as cari_tipi,
       case c.cari_tipi when 1 then 'Banka' when 2 then 'Depo' when 3 then 'Eczane' when 4 then 'Sağlık Tesisi'
            when 5 then 'Hasta' when 6 then 'Kurum' when 7 then 'Diğer' when 8 then 'Doktor' else '' end as cari_tipi_text
from (select cari_id, sum(borc) as borc,
             sum(alacak) + sum(case when borc = 0 and alacak = 0 and odeme_tipi in (3, 4) then tutar else 0 end) as alacak,
             sum(case when borc = 0 and alacak = 0 and odeme_tipi = 1 then tutar else 0 end) as nakit,
             sum(case when borc = 0 and alacak = 0 and odeme_tipi = 2 then tutar else 0 end) as kredi_karti,
             max(coalesce(islem_tarihi, tarih)) as son_islem_tarihi
      from ralsarel_tbl_cari_hareket_v2 group by cari_id) h
left join lateral (select x.ad as cariadi, x.tip as cari_tipi from (
    select fun_hasta_adi(h2.adi, h2.soyadi, h2.unvani)::text as ad, 5 as tip, 1 as o from ralsarel_tbl_cari_hasta h2 where h2.id = h.cari_id
    union all select kurumadi::text, 6, 2 from ralsarel_tbl_cari_kurum where id = h.cari_id
    union all select depoadi::text, 2, 3 from ralsarel_tbl_cari_depo where id = h.cari_id
    union all select eczaneadi, 3, 4 from ralsarel_tbl_cari_eczane where id = h.cari_id
    union all select bankaadi, 1, 5 from ralsarel_tbl_cari_banka where id = h.cari_id
    union all select cariadi, 7, 6 from ralsarel_tbl_cari_other where id = h.cari_id) x order by x.o limit 1) c on true;

-- The patients that hold items in trust, with what they hold.
create or replace view ralsarel_view_cari_hasta as
select h.id as cari_id, h.adi::text as adi, h.soyadi::text as soyadi, k.kurumadi::text as kurum, h.tckn::text as tckn,
       h.gsm1 as gsm, h.tel1 as tel, coalesce(e.tutar, 0) as emanet_tutar, h.unvani::text as unvan,
       g.grup_ismi as hasta_grubu, e.emanet_tarihi
from ralsarel_tbl_cari_hasta h
left join ralsarel_tbl_cari_kurum k on k.id = h.kurum1
left join ralsarel_tbl_hasta_cari_grup g on g.id = h.hasta_cari_grup_id
left join lateral (select sum(x.gecerli_psf_tutar) as tutar, max(x.emanet_tarihi) as emanet_tarihi
                   from ralsarel_tbl_emanet x where x.hasta_id = h.id and not x.kapandi) e on true;

-- Sales (ralsarel_view_satis_liste): the invoice with its prescription, patient, institution, doctor,
-- who sold it, what was collected (a retail sale's till discount, odeme_tipi 5, is off its debt, as on
-- the account statement), whether its QR codes are complete and uts_bilgi 2 when a UTS record names it
-- (ralsarel_tbl_uts_bildirimler by the sale's id and islem_tipi).
create or replace view ralsarel_view_satis_liste as
select s.id, s.islem_tipi, s.satis_tarih, coalesce(s.cari_id, 0) as cari_id,
       coalesce(fun_hasta_adi(hh.adi, hh.soyadi, hh.unvani)::text, c.cariadi) as hasta_adi, s.aciklama,
       s.satis_oran_iskonto, s.satis_tutar_iskonto, s.kdv_tutar, s.toplam_net_fiyat, s.toplam_brut_fiyat,
       s.hasta_payi, s.kurum_payi, s.satis_bildirim_durum, s.receteli, coalesce(s.hasta_id, 0) as hasta_id,
       s.medulali, s.toplam_fark, r.medula_fatura_tipi, coalesce(r.kurum_id, 0) as kurum_id,
       r.erecete_no::text as erecete_no, k.kurumadi::text as kurum_adi, r.islem_no::text as islem_no,
       coalesce(r.recete_turu, s.recete_turu) as recete_turu,
       nullif(trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')), '') as doktor, coalesce(r.doktor_id, 0) as doktor_id,
       case when p.tahsil < s.hasta_payi + case when s.receteli then 0 else p.iskonto end then 'Veresiye' else 'Peşin' end as veresiye,
       case s.islem_tipi when 1 then 'Perakende Satış' when 4 then 'Reçeteli Satış' when 5 then 'Satış İade'
            else 'Satış' end as satis_tip_aciklama,
       coalesce(l.karlilik, 0) as satis_karlilik, s.disariya_satis, s.hasta_payi as fis_kesilecek_tutar,
       u.kullanici_adi, coalesce(r.mua_kat_payi_elden, 0) as mua_kat_payi_elden,
       coalesce(r.mua_kat_payi_maastan, 0) as mua_kat_payi_maastan, s.hasta_payi as toplam_tutar,
       p.tahsil as toplam_tahsil_edilen_tutar,
       coalesce(r.faturalandirilmis, false) or kf.fatura_no is not null as faturali,
       coalesce(kf.fatura_no, r.kurum_fatura_no) as fatura_no,
       coalesce(r.rec_kat_payi_elden, 0) as rec_kat_payi_elden, coalesce(r.rec_kat_payi_maastan, 0) as rec_kat_payi_maastan,
       coalesce(r.ilac_katilim_payi_elden, false) as ilac_katilim_payi_elden,
       exists (select 1 from ralsarel_tbl_farmainbox_bildirim b where b.satis_fatura_id = s.id and b.bildirim_basarili) as farmainbox_bildirim,
       case s.islem_tipi when 1 then 'Perakende Satış' when 4 then 'Reçeteli Satış' when 5 then 'Satış İade'
            else 'Satış' end as islem_tipi_metin,
       coalesce(r.recete_turu, s.recete_turu) as recete_turu_metin,
       coalesce(l.qr_adet >= l.zorunlu_adet, true) as karekod_bilgi, r.recete_tarihi, r.renkli_recete_seri_no,
       s.islem_tipi = 5 as satis_iade, coalesce(r.sonlandirilmis, false) as sonlandirilmis,
       nullif(r.recete_defter_numarasi, 0)::text as recete_defter_no, t.kullanici_adi as tahsilat_yapan,
       0 as e_donusum_id, null::text as efatura_no, null::text as efatura_durum, s.toplu_satis_id,
       case when exists (select 1 from ralsarel_tbl_uts_bildirimler b where b.islem_id = s.id and b.islem_tipi = s.islem_tipi)
            then 2 else 0 end as uts_bilgi,
       coalesce(l.karlilik, 0) as son_alima_gore_karlilik, 0::bigint as son_alimi_olmayan,
       hs.hastaneno as hastane_no, coalesce(l.eczane_fark, 0) as eczane_fark, s.durum,
       s.satis_tarih as belge_tarihi, null::text as belge_tipi, null::integer as belge_tipi_id, s.yazarkasa_no
from ralsarel_tbl_satis_fatura s
left join lateral (select * from ralsarel_tbl_satis_recete x where x.fatura_id = s.id order by x.id limit 1) r on true
left join ralsarel_tbl_cari_hasta hh on hh.id = s.hasta_id
left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join ralsarel_tbl_cari_hastane hs on hs.id = r.hastane_id
left join lateral (select x.ad as cariadi, x.tip as cari_tipi from (
    select fun_hasta_adi(h2.adi, h2.soyadi, h2.unvani)::text as ad, 5 as tip, 1 as o from ralsarel_tbl_cari_hasta h2 where h2.id = s.cari_id
    union all select kurumadi::text, 6, 2 from ralsarel_tbl_cari_kurum where id = s.cari_id
    union all select depoadi::text, 2, 3 from ralsarel_tbl_cari_depo where id = s.cari_id
    union all select eczaneadi, 3, 4 from ralsarel_tbl_cari_eczane where id = s.cari_id
    union all select bankaadi, 1, 5 from ralsarel_tbl_cari_banka where id = s.cari_id
    union all select cariadi, 7, 6 from ralsarel_tbl_cari_other where id = s.cari_id) x order by x.o limit 1) c on true
left join lateral (select coalesce(sum(x.tutar) filter (where x.odeme_tipi between 1 and 4), 0) as tahsil,
                          coalesce(sum(x.tutar) filter (where x.odeme_tipi = 5), 0) as iskonto from ralsarel_tbl_cari_hareket_v2 x
                   where x.islem_id = s.id and x.islem_tipi = 2 and x.odeme_tipi between 1 and 5) p on true
left join lateral (select sum(x.genel_iskonto_sonrasi_toplam_net_tutar - x.verilen_adet * x.donemsel_birim_maliyet) as karlilik,
                          sum(x.eczane_farki) as eczane_fark,
                          sum(case when m.karekod_bildirimi_zorunlu then x.verilen_adet else 0 end) as zorunlu_adet,
                          (select count(*) from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem y on y.id = q.satis_fatura_kalem_id
                           where y.satis_fatura_id = s.id) as qr_adet
                   from ralsarel_tbl_satis_fatura_kalem x left join ralsarel_tbl_mustahzar_temel m on m.urun_id = x.urun_id
                   where x.satis_fatura_id = s.id) l on true
left join lateral (select ku.kullanici_adi::text as kullanici_adi from ralsarel_tbl_user_log g
                   join ralsarel_tbl_kullanicilar ku on ku.id = g.user_id
                   where g.target_id = s.id and g.operation_type = 7 order by g.id limit 1) u on true
left join lateral (select ku.kullanici_adi::text as kullanici_adi from ralsarel_tbl_kasa_tahsilat kt
                   join ralsarel_tbl_kullanicilar ku on ku.id = kt.user_id
                   where kt.satis_fatura_id = s.id order by kt.id limit 1) t on true
left join lateral (select f.fatura_no from ralsarel_tbl_kesilen_fatura f
                   where f.islem_id = s.id and not f.iptal_mi and f.islem_tipi <> 6 order by f.id desc limit 1) kf on true;

-- Deleted sales with who deleted them (for a sale cancelled before it was saved, the user of its lines)
-- and what had been collected.
create or replace view ralsarel_view_satis_liste_silinenler as
select s.id, s.islem_tipi, s.satis_tarih, s.cari_id, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi, s.aciklama,
       s.iskontosuz_tutar, s.satis_oran_iskonto, s.satis_tutar_iskonto, s.kdv_tutar, s.toplam_net_fiyat, s.toplam_brut_fiyat,
       s.hasta_payi, s.kurum_payi, s.satis_bildirim_durum, s.receteli, s.hasta_id, s.medulali, s.toplam_fark,
       coalesce(r.kurum_id, 0) as kurum_id, r.erecete_no, k.kurumadi::text as kurum_adi, r.islem_no, coalesce(r.recete_turu, s.recete_turu) as recete_turu,
       nullif(trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')), '') as doktor, coalesce(r.doktor_id, 0) as doktor_id,
       case when p.tahsil < s.hasta_payi then 'Veresiye' else 'Peşin' end as veresiye,
       case s.islem_tipi when 1 then 'Perakende Satış' when 4 then 'Reçeteli Satış' when 5 then 'Satış İade' else 'Satış' end as satis_tip_aciklama,
       s.silme_tarihi, u.kullanici_adi::text as kullanici_adi, coalesce(u.id::integer, s.user_id) as user_id,
       (select count(*) from ralsarel_tbl_satis_recete_silinenler x where x.fatura_id = s.id and coalesce(x.erecete_no, '') <> '') as erecete_adet,
       h.tckn::text as hasta_tckn, p.tahsil as toplam_tahsil_edilen_tutar
from ralsarel_tbl_satis_fatura_silinenler s
left join lateral (select coalesce(sum(x.tutar), 0) as tahsil from ralsarel_tbl_cari_hareket_v2 x
                   where x.islem_id = s.id and x.islem_tipi = 2 and x.odeme_tipi between 1 and 4) p on true
left join lateral (select * from ralsarel_tbl_satis_recete_silinenler x where x.fatura_id = s.id order by x.id limit 1) r on true
left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
left join ralsarel_tbl_kullanicilar u on u.id = coalesce(nullif(s.user_id, 0), (select b.kullanici_id from ralsarel_tbl_satis_kullanici_bilgi b
                                                                                 where b.satis_fatura_id = s.id order by b.id limit 1));

-- A prescription with its patient's name and whether the QR codes of its lines are complete.
create or replace view ralsarel_view_satis_recete as
select r.id, r.fatura_id, r.hasta_id, coalesce(r.kurum_id, 0) as kurum_id, r.hastane_id, r.doktor_id, r.ilac_alim_tarihi, r.recete_tarihi,
       r.islem_tarihi, r.protokol_no, r.erecete_no::text as erecete_no, r.recete_alt_turu, r.muayene_ucret, r.hasta_katilim_payi,
       r.provizyon_tipi, r.doktor_diploma_tescil_no, r.doktor_tipi, r.doktor_diploma_no, r.hasta_ad_soyad, r.recete_turu, r.raporlu,
       r.majistral, r.islem_no::text as islem_no, r.renkli_recete_seri_no, r.rec_kat_payi_elden, r.rec_kat_payi_maastan,
       r.mua_kat_payi_elden, r.mua_kat_payi_maastan, r.ecz_indirim_tutari, r.il_katki_payi, r.fiyat_farki, r.kdv8, r.toplam_tutar,
       r.kdv18, r.odenecek_tutar, r.hasta_toplam_tutar, r.hasta_turu, r.kapsam_tip, r.kurum_indirim_id, r.ilac_katilim_payi_elden,
       r.medula_fatura_tipi, r.faturalandirilma_tarihi, r.faturalandirilmis, r.dokum_no, r.kurum_fatura_no,
       coalesce(fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text, r.hasta_ad_soyad) as hasta_adi_soyadi,
       not exists (select 1 from ralsarel_tbl_satis_fatura_kalem k join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
                   where k.satis_fatura_id = r.fatura_id and m.karekod_bildirimi_zorunlu
                     and (select count(*) from ralsarel_tbl_qr_kod q where q.satis_fatura_kalem_id = k.id) < k.verilen_adet) as karekod_bilgi
from ralsarel_tbl_satis_recete r
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id;

-- Institution invoices with the institution's name.
create or replace view ralsarel_view_kurum_fatura as
select f.id, f.kurum_id, f.fatura_turu, f.islem_tarihi, f.toplam_brut_fiyat, f.fatura_no, f.dokum_no, k.kurumadi::text as kurumadi,
       f.toplam_kurum_tutari, f.kapatildi_mi, f.hizmet_bedeli, f.net_odenecek_tutar, f.fatura_tarihi
from ralsarel_tbl_kurum_fatura f
left join ralsarel_tbl_cari_kurum k on k.id = f.kurum_id;

-- The institution of a sale's prescription.
create or replace view ralsarel_view_satis_kurum_recete_bilgi as
select s.id, k.kurumadi::text as kurumadi, k.glnno, k.kurumkodu::text as kurumkodu, s.islem_tipi, r.islem_no::text as islem_no, s.medulali
from ralsarel_tbl_satis_fatura s
join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id;

-- Who sold each line of a sale.
create or replace view ralsarel_view_satis_kalem_kullanici as
select b.satis_fatura_id, b.urun_id, b.urun_adet, k.kullanici_adi::text as kullanici_adi
from ralsarel_tbl_satis_kullanici_bilgi b
left join ralsarel_tbl_kullanicilar k on k.id = b.kullanici_id;

-- Sales returns with the account and the user; uts_bilgi 2 when a UTS record names the return (islem_tipi 5).
create or replace view ralsarel_view_satis_iade_liste as
select i.id, i.cari_id, i.satis_tarih, i.toplam_brut_fiyat, i.toplam_net_tutar, i.kdv_tutar, i.yazarkasa_no,
       c.cariadi as carikisaadi, k.kullanici_adi::text as kullanici,
       i.satis_tarih as islem_tarihi,
       case when exists (select 1 from ralsarel_tbl_uts_bildirimler b where b.islem_id = i.id and b.islem_tipi = 5) then 2 else 0 end as uts_bilgi
from ralsarel_tbl_satis_iade_fatura i
left join lateral (select x.ad as cariadi, x.tip as cari_tipi from (
            select fun_hasta_adi(h2.adi, h2.soyadi, h2.unvani)::text as ad, 5 as tip, 1 as o from ralsarel_tbl_cari_hasta h2 where h2.id = i.cari_id
            union all select kurumadi::text, 6, 2 from ralsarel_tbl_cari_kurum where id = i.cari_id
            union all select depoadi::text, 2, 3 from ralsarel_tbl_cari_depo where id = i.cari_id
            union all select eczaneadi, 3, 4 from ralsarel_tbl_cari_eczane where id = i.cari_id
            union all select bankaadi, 1, 5 from ralsarel_tbl_cari_banka where id = i.cari_id
            union all select cariadi, 7, 6 from ralsarel_tbl_cari_other where id = i.cari_id) x order by x.o limit 1) c on true
left join ralsarel_tbl_kullanicilar k on k.id = i.user_id;

-- Deactivated QR codes (and products without codes) with the purchase invoice they came on.
create or replace view ralsarel_view_pasif_qr_kod as
select coalesce(q.qr_code_id, 0) as qr_code_id, q.global_ticaret_numarasi, q.miad, q.parti_numarasi, q.seri_numarasi,
       coalesce(q.karekod_durum, 0) as karekod_durum, coalesce(q.alis_fatura_kalem_id, 0) as alis_fatura_kalem_id, p.urun_id,
       coalesce(q.alis_bildirimi, false) as alis_bildirimi, coalesce(q.satis_fatura_kalem_id, 0) as satis_fatura_kalem_id,
       coalesce(q.satis_bildirimi, false) as satis_bildirimi, coalesce(q.takas_id, 0) as takas_id, coalesce(q.takas_tipi, 0) as takas_tipi,
       coalesce(q.takas_bildirimi, false) as takas_bildirimi, coalesce(q.emanet_id, 0) as emanet_id, coalesce(q.stokta_mi, false) as stokta_mi,
       coalesce(q.bulundugu_yer, 0) as bulundugu_yer, coalesce(q.son_islem_its_kod, 0) as son_islem_its_kod, coalesce(q.aktif, false) as aktif,
       coalesce(q.alim_iade_kalem_id, 0) as alim_iade_kalem_id, coalesce(q.alim_iade_bildirimi, false) as alim_iade_bildirimi, q.its_sonuc,
       p.islem_tarihi as pasif_tarih, f.fatura_no::text as fatura_no, p.id, p.yazdirildi, p.deaktivasyon_tipi
from ralsarel_tbl_qr_kod_pasif p
left join ralsarel_tbl_qr_kod q on q.qr_code_id = p.qr_kod_id and p.qr_kod_id > 0
left join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
left join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id;

-- The products of a product set with their price and cost.
create or replace view ralsarel_view_kofre_urun as
select u.kofre_id, u.urun_id, m.urun_adi::text as urun_adi, coalesce(m.eczane_fiyat, 0) as psf_fiyat,
       coalesce(m.karliliga_tabi_birim_maliyet, 0) as birim_maliyet, u.urun_adet
from ralsarel_tbl_kofre_urun u
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = u.urun_id;

-- The purchase invoice line a QR code came in on.
create or replace view ralsarel_view_alis_fatura_kalem as
select q.qr_code_id, f.fatura_id, fk.fatura_kalem_id, c.cariadi::text as carikisaadi, f.islem_tipi::integer as islem_tipi,
       f.fatura_tipi::integer as fatura_tipi, f.fatura_no::text as fatura_no, f.fatura_tarih, f.irsaliye_no, f.efatura_aktarim
from ralsarel_tbl_qr_kod q
join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = q.alis_fatura_kalem_id
join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
left join lateral (select x.ad as cariadi, x.tip as cari_tipi from (
            select fun_hasta_adi(h2.adi, h2.soyadi, h2.unvani)::text as ad, 5 as tip, 1 as o from ralsarel_tbl_cari_hasta h2 where h2.id = f.cari_id
            union all select kurumadi::text, 6, 2 from ralsarel_tbl_cari_kurum where id = f.cari_id
            union all select depoadi::text, 2, 3 from ralsarel_tbl_cari_depo where id = f.cari_id
            union all select eczaneadi, 3, 4 from ralsarel_tbl_cari_eczane where id = f.cari_id
            union all select bankaadi, 1, 5 from ralsarel_tbl_cari_banka where id = f.cari_id
            union all select cariadi, 7, 6 from ralsarel_tbl_cari_other where id = f.cari_id) x order by x.o limit 1) c on true;

-- Items held in trust (emanet): the item with its patient.
create or replace view ralsarel_view_emanet as
select e.id, coalesce(e.hasta_id, 0) as hasta_id, e.urun_id, e.emanet_tarihi, e.vade_tarihi, e.gecerli_psf_tutar, e.emanet_notu,
       e.kapandi, e.qr_code_id, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi_soyadi, coalesce(h.hasta_cari_grup_id, 0) as hasta_cari_grup_id
from ralsarel_tbl_emanet e
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id;

-- Items held in trust with the patient, the product and its stock, the user and the days held. The user
-- is the one EmanetInsertTransaction logs the item with (operation 14, "... Emanet id : N").
create or replace view ralsarel_view_emanet_user as
select e.id, coalesce(e.hasta_id, 0) as hasta_id, e.urun_id, e.emanet_tarihi, e.vade_tarihi, e.gecerli_psf_tutar, e.emanet_notu,
       e.kapandi, e.qr_code_id, e.toplu_aktarim, e.emanet_fiyat_notu, u.kullanici_adi, coalesce(h.hasta_cari_grup_id, 0) as hasta_cari_grup_id,
       m.urun_adi::text as urun_adi, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi, coalesce(u.user_id, 0) as user_id,
       coalesce(m.eczane_fiyat, 0) as eczane_fiyat,
       (extract(epoch from (now() - e.emanet_tarihi)) / 86400.0)::double precision as emanet_gun, coalesce(m.stok_miktari, 0) as stok_miktari
from ralsarel_tbl_emanet e
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
left join lateral (select g.user_id, ku.kullanici_adi::text as kullanici_adi from ralsarel_tbl_user_log g
                   left join ralsarel_tbl_kullanicilar ku on ku.id = g.user_id
                   where g.operation_type = 14 and g.aciklama like '%Emanet id : ' || e.id order by g.id limit 1) u on true;

-- Items held in trust with their QR code, patient, product and the sale that closed them.
create or replace view ralsarel_view_emanet_qr as
select q.seri_numarasi, q.parti_numarasi, q.global_ticaret_numarasi, q.miad, e.id as emanet_id, e.urun_id, m.urun_adi::text as urun_adi,
       coalesce(e.hasta_id, 0) as hasta_id, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi, e.emanet_tarihi, e.gecerli_psf_tutar as psf_tutar,
       e.vade_tarihi, e.kapandi, coalesce(sf.islem_tipi, 0) as islem_tipi, sr.erecete_no::text as erecete_no, sf.satis_tarih,
       e.qr_code_id, h.gsm1 as gsm, u.kullanici_adi as emanet_veren
from ralsarel_tbl_emanet e
left join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id and e.qr_code_id > 0
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
left join lateral (select x.satis_kalem_id from ralsarel_tbl_emanet_satis x where x.emanet_id = e.id order by x.id desc limit 1) es on true
left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = es.satis_kalem_id
left join ralsarel_tbl_satis_fatura sf on sf.id = sk.satis_fatura_id
left join lateral (select x.erecete_no from ralsarel_tbl_satis_recete x where x.fatura_id = sf.id limit 1) sr on true
left join lateral (select g.user_id, ku.kullanici_adi::text as kullanici_adi from ralsarel_tbl_user_log g
                   left join ralsarel_tbl_kullanicilar ku on ku.id = g.user_id
                   where g.operation_type = 14 and g.aciklama like '%Emanet id : ' || e.id order by g.id limit 1) u on true;

-- Items held in trust of a patient, each with its QR code fields.
create or replace view ralsarel_view_emanet_hasta_qr as
select e.id, coalesce(e.hasta_id, 0) as hasta_id, e.urun_id, e.emanet_tarihi, e.vade_tarihi, e.gecerli_psf_tutar, e.emanet_notu, e.kapandi,
       e.qr_code_id, e.emanet_fiyat_notu, e.toplu_aktarim, q.seri_numarasi, q.parti_numarasi, q.global_ticaret_numarasi, q.miad,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi, m.urun_adi::text as urun_adi, u.kullanici_adi
from ralsarel_tbl_emanet e
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
left join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id and e.qr_code_id > 0
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
left join lateral (select g.user_id, ku.kullanici_adi::text as kullanici_adi from ralsarel_tbl_user_log g
                   left join ralsarel_tbl_kullanicilar ku on ku.id = g.user_id
                   where g.operation_type = 14 and g.aciklama like '%Emanet id : ' || e.id order by g.id limit 1) u on true;

-- Open items held in trust, one line each with the patient's TCKN and the QR code.
create or replace view ralsarel_view_emanet_detayli_dokum as
select e.id, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi, h.tckn::text as tckn, m.urun_adi::text as urun_adi, e.emanet_tarihi,
       e.gecerli_psf_tutar, e.emanet_fiyat_notu, q.global_ticaret_numarasi, q.seri_numarasi, q.parti_numarasi, q.miad
from ralsarel_tbl_emanet e
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
left join ralsarel_tbl_qr_kod q on q.qr_code_id = e.qr_code_id and e.qr_code_id > 0
where not e.kapandi;

-- Items held in trust with the sale that closed them (kapanma_tarih is that sale's date).
create or replace view ralsarel_view_rpt_emanet_hasta_dokum as
select e.id, coalesce(e.hasta_id, 0) as hasta_id, e.urun_id, e.emanet_tarihi, e.vade_tarihi, fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi_soyadi,
       coalesce(sf.id, 0) as satis_fatura_id, sf.satis_tarih as kapanma_tarih, sr.islem_no::text as recete_no, e.gecerli_psf_tutar,
       e.emanet_notu, e.kapandi, e.qr_code_id, m.urun_adi::text as urun_adi
from ralsarel_tbl_emanet e
left join ralsarel_tbl_cari_hasta h on h.id = e.hasta_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = e.urun_id
left join lateral (select x.satis_kalem_id from ralsarel_tbl_emanet_satis x where x.emanet_id = e.id order by x.id desc limit 1) es on true
left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = es.satis_kalem_id
left join ralsarel_tbl_satis_fatura sf on sf.id = sk.satis_fatura_id
left join lateral (select x.islem_no from ralsarel_tbl_satis_recete x where x.fatura_id = sf.id limit 1) sr on true;

-- Deleted items held in trust with the patient, product and QR code.
create or replace view ralsarel_view_silinen_emanetler as
select s.id, s.hasta_id, s.urun_id, s.emanet_tarihi, s.islem_tarihi, s.qr_code_id, s.gecerli_satis_fiyati, s.islem_tipi,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani)::text as hasta_adi_soyadi, m.urun_adi::text as urun_adi, q.seri_numarasi, q.parti_numarasi,
       q.global_ticaret_numarasi, q.miad, coalesce(q.karekod_durum, 0) as karekod_durum
from ralsarel_tbl_silinen_emanetler s
left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = s.urun_id
left join ralsarel_tbl_qr_kod q on q.qr_code_id = s.qr_code_id and s.qr_code_id > 0;
