-- What the purchase bill, expense bill and e-invoice areas of part 003 read (Ticari/Fatura,
-- Ticari/GenelGiderKalemler, Commercial/Bill, Ticari/EFatura, Ticari/EFaturaEntegrasyon). Columns follow
-- the row types in DataBaseTypes.

-- The pharmacy warehouses whose e-invoices the bill import fetches, by the account ids that EFaturaHelper
-- knows them by (their user, password and pharmacy code are the pharmacy's own, entered on the card).
insert into ralsarel_tbl_cari_depo (id, depoadi) values
    (22, 'EDAK'), (23, 'DİLEK'), (24, 'ALLIANCE'), (25, 'AS'), (26, 'SELÇUK'), (27, 'İSKOOP'), (28, 'GALENOS'),
    (53, 'BAHAR'), (54, 'ZİRVE'), (55, 'NAZLI'), (56, 'ALSAT'), (59, 'NEVZAT'), (60, 'BEK'), (62, 'GEK'),
    (72, 'PHARMEDICA'), (73, 'DENGE'), (74, 'EGAS'), (83, 'AVANTAJ'), (90, 'GEK İKTİSADİ')
on conflict (id) do nothing;

-- A purchase invoice (islem_tipi 1 purchase, 4 purchase return; fatura_tipi 0 invoice, 1 invoice with
-- delivery note, 2 delivery note) with its account's name, the totals of its lines, its e-invoice
-- record (for a purchase return) and the latest due date of its lines; then the profit rate (%) of its
-- lines at the pharmacy prices, net of VAT, that FaturaViewObject maps.
create or replace view ralsarel_view_faturalar as
select f.fatura_id, f.islem_tipi, f.fatura_tipi, f.irsaliye_tarih, f.fatura_tarih, f.cari_tipi, coalesce(f.cari_id, 0) as cari_id,
       f.irsaliye_no, f.fatura_no::text as fatura_no, f.aciklama, f.toplam_net_fiyat, f.toplam_brut_fiyat, f.depocu_fiyati,
       coalesce(k.kdv, 0) as toplam_kdv_tutari, coalesce(k.iskonto, 0) as toplam_iskonto_tutari,
       coalesce(k.kk, 0) as kk_iskonto_toplam_tutar, coalesce(k.mf, 0) as mf_iskonto_toplam_tutar,
       coalesce(k.aidiet, 0) as aidiet_iskonto_toplam_tutar, coalesce(k.ticari, 0) as ticari_iskonto_toplam_tutar,
       coalesce(k.ozel, 0) as ozel_iskonto_toplam_tutar, coalesce(k.kampanya, 0) as kampanya_iskonto_toplam_tutar,
       c.ad as cari_adi, coalesce(k.kki_farki, 0) as kki_farki, coalesce(k.fiyat_farki, 0) as fiyat_farki,
       coalesce(k.recete_durumu, 0) as recete_durumu, f.kki_artisi_var as kki_artis, f.kki_dususu_var as kki_dusus,
       f.fiyat_artisi_var as fiyat_artis, f.fiyat_dususu_var as fiyat_dusus, f.kirmizi_recete_var as kirmizi_recete,
       f.yesil_recete_var as yesil_recete, f.iskonto_oncesi_tutar, f.toplam_fiyata_iskonto_oran, f.toplam_fiyata_iskonto_tutar,
       f.satici_gln, coalesce(k.psf, 0) as psf_toplam, f.urun_tipi,
       coalesce(k.adet, 0) || case when coalesce(k.mf_adet, 0) > 0 then '+' || k.mf_adet else '' end as adet_bilgi,
       coalesce(k.iskonto - k.kk, 0) as kk_harici_iskonto, coalesce(k.iskonto - k.kk - k.mf, 0) as kk_mf_harici_iskonto,
       case f.islem_tipi when 1 then 'Alış' when 4 then 'Alım İade' else 'Alış' end as islem_tipi_text,
       case f.urun_tipi when 1 then 'İlaç' when 2 then 'Medikal' when 3 then 'Kozmetik' else 'Tümü' end as urun_tipi_text,
       f.efatura_aktarim, coalesce(k.adet, 0)::bigint as adet, coalesce(k.mf_adet, 0)::bigint as mf_adet,
       coalesce(e.id, 0) as e_donusum_id, e.fatura_no as efatura_no,
       coalesce(nullif(e.response_explanation, ''), e.fatura_durum::text) as efatura_durum, 0 as uts_bilgi,
       k.vade_tarihi, k.karlilik as fatura_karlilik
from ralsarel_tbl_fatura f
left join lateral (select sum(x.kdv_tutar) as kdv, sum(x.toplam_iskonto_tutar) as iskonto, sum(x.kk_iskontosu_tutar) as kk,
                          sum(x.mf_iskontosu_tutar) as mf, sum(x.aidiet_iskonto_tutar) as aidiet, sum(x.ticari_iskonto_tutar) as ticari,
                          sum(x.ozel_iskonto_tutar) as ozel, sum(x.kampanya_iskontosu_tutar) as kampanya,
                          max(x.kki_farki)::integer as kki_farki, max(x.fiyat_farki)::integer as fiyat_farki,
                          max(x.recete_durumu)::integer as recete_durumu, sum(x.toplam_psf_tutar) as psf,
                          sum(x.mal_adet) as adet, sum(x.mal_fazlasi_adet) as mf_adet, max(x.vade_tarihi) as vade_tarihi,
                          round((sum(coalesce(m.eczane_fiyat, 0) / (1 + x.kdv_oran / 100) * (x.mal_adet + x.mal_fazlasi_adet))
                                 - sum(coalesce(nullif(x.toplam_net_tutar, 0), x.birim_net_fiyat * x.mal_adet)))
                                / nullif(sum(coalesce(nullif(x.toplam_net_tutar, 0), x.birim_net_fiyat * x.mal_adet)), 0) * 100, 2) as karlilik
                   from ralsarel_tbl_fatura_kalem x left join ralsarel_tbl_mustahzar_temel m on m.urun_id = x.urun_id
                   where x.fatura_id = f.fatura_id) k on true
left join lateral (select coalesce((select depoadi::text from ralsarel_tbl_cari_depo where id = f.cari_id),
                                   (select eczaneadi::text from ralsarel_tbl_cari_eczane where id = f.cari_id),
                                   (select cariadi::text from ralsarel_tbl_cari_other where id = f.cari_id),
                                   (select kurumadi::text from ralsarel_tbl_cari_kurum where id = f.cari_id),
                                   (select hastaneadi::text from ralsarel_tbl_cari_hastane where id = f.cari_id),
                                   (select bankaadi::text from ralsarel_tbl_cari_banka where id = f.cari_id)) as ad) c on true
left join lateral (select r.* from ralsarel_tbl_edonusum_fatura l
                   join ralsarel_tbl_efatura_entegration r on r.id = l.edonusum_id
                   where l.fatura_id = f.fatura_id and l.e_donusum_tipi = f.islem_tipi
                   order by r.id desc limit 1) e on true;

-- A purchase invoice line with its product and its unit cost: the cost its inventory trail row carries,
-- else the net line total spread over the quantity and the free goods. Columns that FaturaKalemWithUrun
-- maps from the line table (ralsarel_tbl_fatura_kalem) beyond the row type follow at the end, then the
-- profit rate (%) of selling at the pharmacy price, net of VAT, that FaturaKalemDetail maps.
create or replace view ralsarel_view_faturakalemler as
select k.fatura_kalem_id, k.fatura_id, k.urun_id, k.mal_adet, k.mal_fazlasi_adet, k.fiyat_tarihi, k.kk_iskontosu_orani,
       k.mf_iskontosu_orani, k.aidiet_iskontosu_orani, k.ticari_iskonto_orani, k.ozel_iskonto_orani, k.kampanya_iskontosu_orani,
       k.kk_iskontosu_tutar, k.mf_iskontosu_tutar, k.aidiet_iskonto_tutar, k.ticari_iskonto_tutar, k.ozel_iskonto_tutar,
       k.kampanya_iskontosu_tutar, k.toplam_iskonto_tutar, k.toplam_iskonto_oran, k.depocu_fiyati, k.birim_net_fiyat,
       k.birim_brut_fiyat, k.kdv_oran, k.kdv_tutar, k.birim_net_fiyat * k.mal_adet as toplam_net_fiyat,
       k.birim_brut_fiyat * k.mal_adet as toplam_brut_fiyat, k.vade_tarihi,
       c.birim_maliyet,
       k.kki_farki_var, k.fiyat_farki, k.recete_durumu, k.kki_farki, k.satir_iskontosu, k.satir_tutari, k.toplam_psf_tutar,
       k.toplam_net_tutar, k.iade_kalem, m.urun_adi::text as urun_adi, m.urun_barkod::text as urun_barkod,
       m.uretici_firma::text as uretici_firma, coalesce(m.ilac_tipi, 0) as ilac_tipi,
       k.urun_efatura_kodu, k.fatura_genel_iskonto_tutar_payi, k.fatura_genel_iskonto_oran, k.edak_bildirim_durumu,
       k.edak_hata_durumu, k.siparis_id, k.kupon_var,
       round((coalesce(m.eczane_fiyat, 0) / (1 + k.kdv_oran / 100) - c.birim_maliyet) / nullif(c.birim_maliyet, 0) * 100, 2)
           as urun_karlilik
from ralsarel_tbl_fatura_kalem k
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
left join lateral (select x.urun_birim_maliyet from ralsarel_rpt_envanter_takip x
                   where x.alis_kalem_id = k.fatura_kalem_id and x.islem_tipi in (0, 4) order by x.id limit 1) e on true
cross join lateral (select coalesce(e.urun_birim_maliyet,
                                    round(coalesce(nullif(k.toplam_net_tutar, 0), k.birim_net_fiyat * k.mal_adet)
                                          / nullif(k.mal_adet + k.mal_fazlasi_adet, 0), 4), 0) as birim_maliyet) c;

-- An expense invoice with its account's name and what was paid of it (payments in cash, card, cheque or
-- bond on its account movements, islem_tipi -2).
create or replace view ralsarel_view_genel_gider_fatura as
select g.gg_fatura_id, g.cari_id, g.fatura_tarihi, g.toplam_tutar, g.aciklama, g.fatura_no, g.satis_fatura_id,
       coalesce(p.odenen, 0) as odenen_tutar,
       coalesce((select depoadi::text from ralsarel_tbl_cari_depo where id = g.cari_id),
                (select eczaneadi::text from ralsarel_tbl_cari_eczane where id = g.cari_id),
                (select cariadi::text from ralsarel_tbl_cari_other where id = g.cari_id),
                (select kurumadi::text from ralsarel_tbl_cari_kurum where id = g.cari_id),
                (select hastaneadi::text from ralsarel_tbl_cari_hastane where id = g.cari_id),
                (select bankaadi::text from ralsarel_tbl_cari_banka where id = g.cari_id)) as cari_adi
from ralsarel_tbl_genel_gider_fatura g
left join lateral (select sum(abs(x.tutar)) as odenen from ralsarel_tbl_cari_hareket_v2 x
                   where x.islem_tipi = -2 and x.islem_id = g.gg_fatura_id and x.borc = 0 and x.alacak = 0
                     and x.odeme_tipi between 1 and 4) p on true;
