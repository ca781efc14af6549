-- What the products area of part 003 reads (product cards, groups and keywords, campaigns,
-- discount groups, the basket, prices and part 007's product data): views of products, prices, the
-- inventory trail and the basket. Columns follow the row types in DataBaseTypes.

-- Shared views: the mobile service (020_mobile.sql) reads ralsarel_view_mustahzar_static_data too.

-- A product as the sale and search screens read it, with its currency (the newest
-- ralsarel_tbl_mustahzar_para_birim row, 0 for Turkish lira) and a search text.
create or replace view ralsarel_view_mustahzar_static_data as
select m.urun_id, m.urun_barkod, m.urun_adi, m.ilac_kdv_oran, m.depocu_fiyat, m.eczane_fiyat, m.stok_miktari,
       m.kk_iskontosu, m.takibi_zorunlu, m.kamu_fiyat, m.karliliga_tabi_birim_maliyet, m.karekod_bildirimi_zorunlu,
       m.kullanici_fiyat_1, m.kullanici_fiyat_1_son_tarih, m.kullanici_fiyat_2, m.kullanici_fiyat_2_son_tarih,
       m.miad_takip_et, m.satis_listesi_aktif, m.uparams, m.oparams, m.medula_tanim, m.ozel_fiyat,
       m.urun_notunu_faturada_goster, m.olcu, m.kamu_kodu, m.birimoran, m.ruhsat_veren, m.kritik_stok_miktari,
       m.satis_filtreleme_tipi, m.kutu, m.firma_id, m.ilac_tipi, m.sgketkinkod,
       coalesce((select p.para_birim from ralsarel_tbl_mustahzar_para_birim p where p.urun_id = m.urun_id
                 order by p.tarih desc nulls last, p.id desc limit 1), 0) as para_birim,
       m.fiyat_tarih, coalesce(m.search_text, m.urun_adi || ' ' || coalesce(m.urun_barkod, '')) as search_text,
       m.raf_yeri, m.uretimyeri, m.hastanemiktar, m.birimadetbirim, m.birimadet, m.recete_tipi, m.uts_urun, m.kaynak,
       m.atc, m.eczane_farki, m.uretici_firma
from ralsarel_tbl_mustahzar_temel m;

-- The inventory trail of a product with the document, the account and the profit of each movement.
create or replace view ralsarel_view_urun_hareket as
select e.id, e.urun_id,
       concat_ws(' - ', case e.islem_tipi when 0 then 'Alış' when 1 then 'Satış' when 2 then 'Alış Takas'
                     when 3 then 'Satış Takas' when 4 then 'Alım İade' when 5 then 'Satış İade' when -2 then 'Emanet'
                     when -1 then 'Mutabakatsız Takas' when 10 then 'Stok Düşme' when 11 then 'Stok Artış'
                     when 12 then 'Stok Girişi' when 22 then 'Alış Takas' when 23 then 'Satış Takas'
                     else 'İşlem ' || e.islem_tipi end,
                 coalesce(d.depoadi::text, fun_hasta_adi(h.adi, h.soyadi, h.unvani))) as islem_bilgi,
       e.islem_tipi, coalesce(e.alis_kalem_id, 0) as alis_kalem_id, coalesce(e.satis_kalem_id, 0) as satis_kalem_id,
       e.urun_miktar, e.urun_birim_maliyet, e.urun_toplam_maliyet, e.islem_sonrasi_toplam_envanter_adet,
       e.islem_sonrasi_toplam_envanter_tutar, e.islem_tarihi,
       case when e.islem_sonrasi_toplam_envanter_adet <> 0
            then round(e.islem_sonrasi_toplam_envanter_tutar / e.islem_sonrasi_toplam_envanter_adet, 4)
            else e.urun_birim_maliyet end as envanter_birim_maliyet,
       e.satis_birim_tutar, e.satis_toplam_tutar, e.gecerli_kdv_oran,
       case when e.islem_tipi = 1 then e.satis_toplam_tutar - e.urun_toplam_maliyet else 0 end as islem_karlilik,
       coalesce(r.islem_no, s.id::text, f.fatura_no::text) as islem_takip_no,
       coalesce(f.cari_id, s.hasta_id, 0) as cari_id, f.fatura_no::text as fatura_no, r.erecete_no as recete_no,
       e.fiili_stok, e.envanter_stok, e.emanet_adet,
       case when coalesce(fk.mal_fazlasi_adet, 0) > 0 then fk.mal_adet || '+' || fk.mal_fazlasi_adet
            else e.urun_miktar::text end as islem_miktar_bilgi,
       case when fk.fatura_kalem_id is not null then fk.kdv_tutar
            else round(e.satis_toplam_tutar - e.satis_toplam_tutar / (1 + e.gecerli_kdv_oran / 100), 4) end as kdv_tutar,
       coalesce(fk.mal_fazlasi_adet, 0) as mf_adet,
       exists (select 1 from ralsarel_tbl_qr_kod q
               where (e.islem_tipi in (0, 4) and q.alis_fatura_kalem_id = e.alis_kalem_id)
                  or (e.islem_tipi = 1 and q.satis_fatura_kalem_id = e.satis_kalem_id)) as karekod_bilgi,
       0 as uts_bilgi, 0 as user_id, null::text as kullanici_adi, h.tckn::text as tckn, 0 as iliskili_envanter
from ralsarel_rpt_envanter_takip e
left join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = e.alis_kalem_id and e.islem_tipi in (0, 4)
left join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
left join ralsarel_tbl_cari_depo d on d.id = f.cari_id
left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = e.satis_kalem_id and e.islem_tipi = 1
left join ralsarel_tbl_satis_fatura s on s.id = sk.satis_fatura_id
left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id;

-- Promotion products of a campaign: the product card with the promotion's quantity and discount.
create or replace view ralsarel_view_mustahzar_temel_promotion as
select m.urun_id, m.urun_barkod, m.kamu_kodu, m.urun_adi, m.recete_tipi, m.uretici_firma, m.raf_yeri, m.ilac_kdv_oran,
       m.depocu_fiyat, m.eczane_fiyat, m.eczane_kar_orani, m.fiyat_tarih, m.stok_miktari, m.kritik_stok_miktari,
       m.guncelleme_tarihi, m.kk_iskontosu, m.icsel_miktar, m.takibi_zorunlu, m.ilac_tipi, m.eczane_kar_tutar, m.kamu_fiyat,
       m.karliliga_tabi_birim_maliyet, m.karekod_bildirimi_zorunlu, m.aktarimda_birim_miktari_sor, m.kullanici_fiyat_1,
       m.kullanici_fiyat_1_son_tarih, m.kullanici_fiyat_2, m.kullanici_fiyat_2_son_tarih, m.optimum_stok, m.kritik_stok_gun,
       m.optimum_stok_gun, m.mf_birim_maliyet_hesaba_dahil_etme, m.firma_id, m.miad_takip_et, m.satis_listesi_aktif,
       m.uparams, m.birimoran, m.olcu, m.atc, m.jenerik, m.ruhsat_veren, m.olcu_ad, m.kutu, m.resim_no, m.kullanim, m.ozel,
       m.proskubkt, m.rxesdeger, m.gebelik, m.aciklama, m.kaynak, m.ozel_urun_kodu, m.oparams, m.edak_kodu, m.medula_tanim,
       m.sgketkinkod, m.birimadet, m.birimadetbirim, m.hastanemiktar, m.hastanebirim, m.ozel_fiyat, m.satis_filtreleme_tipi,
       m.urun_notunu_faturada_goster, m.plu_numarasi, p.adet, p.iskorn, p.kampanya_id, m.urun_grup
from ralsarel_tbl_promosyon_urunleri p
join ralsarel_tbl_mustahzar_temel m on m.urun_id = p.urun_id;

-- The keywords of each product.
create or replace view ralsarel_view_urun_grup_keyword as
select k.id as keyword_id, km.urun_id, k.madde
from ralsarel_tbl_urun_grup_keyword_match km
join ralsarel_tbl_urun_grup_keyword k on k.id = km.keyword_id;

-- The basket: each line with its product's stock and last purchase (date, quantity, unit cost and
-- the warehouse) and how the last purchase cost compares with the product's cost.
create or replace view ralsarel_view_urun_siparis as
select o.id, o.urun_id, o.miktar, o.istek_tarihi, a.fatura_tarih as son_alim_tarihi, a.mal_adet::text as son_alim_adet,
       a.urun_birim_maliyet as son_alim_birim_maliyet, a.urun_birim_maliyet * a.mal_adet as son_alim_toplam_maliyet,
       m.stok_miktari, m.kritik_stok_miktari, o.yok_listesi, o.okundu, o.siparis_urun_adet, o.siparis_tarih,
       coalesce(d.depoadi, a.depoadi)::text as depoadi, o.son_islem_tipi, m.urun_adi::text as urun_adi, o.aciklama, m.ilac_tipi,
       o.kapandi,
       case when a.urun_birim_maliyet is null or a.urun_birim_maliyet = m.karliliga_tabi_birim_maliyet then ''
            when a.urun_birim_maliyet < m.karliliga_tabi_birim_maliyet then 'Artış' else 'Düşüş' end as fiyat_degisim,
       case when a.urun_birim_maliyet is null or a.urun_birim_maliyet = m.karliliga_tabi_birim_maliyet then 0
            when a.urun_birim_maliyet < m.karliliga_tabi_birim_maliyet then 1 else 2 end as fyat_degisim_tipi,
       o.mal_fazlasi, o.miktar || '+' || o.mal_fazlasi as adet_mf, o.vade_tarihi, o.depocu_fiyati, m.depocu_fiyat, m.eczane_fiyat
from ralsarel_tbl_urun_siparis o
join ralsarel_tbl_mustahzar_temel m on m.urun_id = o.urun_id
left join ralsarel_tbl_cari_depo d on d.id = nullif(o.siparis_depo_id, 0)
left join lateral (select f.fatura_tarih, fk.mal_adet, cd.depoadi,
                          coalesce(et.urun_birim_maliyet,
                                   round(fk.birim_net_fiyat * fk.mal_adet / nullif(fk.mal_adet + fk.mal_fazlasi_adet, 0), 4)) as urun_birim_maliyet
                   from ralsarel_tbl_fatura f
                   join ralsarel_tbl_fatura_kalem fk on fk.fatura_id = f.fatura_id
                   left join ralsarel_rpt_envanter_takip et on et.alis_kalem_id = fk.fatura_kalem_id and et.islem_tipi = 0
                   left join ralsarel_tbl_cari_depo cd on cd.id = f.cari_id
                   where fk.urun_id = o.urun_id and f.islem_tipi <> 4 and not fk.iade_kalem
                   order by f.fatura_tarih desc, fk.fatura_kalem_id desc limit 1) a on true;

-- The discount groups matched to an institution, with the group's name.
create or replace view ralsarel_view_kurum_indirim_eslestirme as
select e.id, e.kurum_id, e.indirim_grup_id, e.aktif, e.raporlu_kurumsal, e.raporlu_hkp, e.normal_kurumsal, e.normal_hkp,
       e.ilac_beraberi_kurumsal, e.ilac_beraberi_hkp, g.indirim_adi as indirim_grup_adi
from ralsarel_tbl_kurum_indirim_eslestirme e
left join ralsarel_tbl_indirim_grup g on g.id = e.indirim_grup_id;

-- The routes of administration of a product, through its measure (olcu).
create or replace view ralsarel_view_mustahzar_uygulama_yol as
select y.madde as uygulama_yolu_adi, m.urun_id, y.kolay_ad
from ralsarel_tbl_mustahzar_temel m
join ralsarel_tbl_mustahzar_uygulama_yol_eslestirme ye on ye.olcu = m.olcu
join ralsarel_tbl_mustahzar_uygulama_yol y on y.id = ye.kod;

-- The price list rows of a product with the VAT rate, the equivalence group valid on the price's
-- date and the product's currency.
create or replace view ralsarel_view_urun_fiyat as
select f.id, f.urun_id, f.guncelleme_tarih, f.fiyat_tarih, f.eczane_fiyat, f.kamu_tarih, f.kamu_fiyat, f.kk_iskontosu,
       f.imalat, f.depocu_fiyat, f.geri_odeme, f.tarih, f.pasif, f.inde, f.varmi,
       case when f.kdv <> 0 then f.kdv else coalesce(m.ilac_kdv_oran, 0) end as ilac_kdv_oran,
       (select e.esgrup from ralsarel_tbl_mustahzar_esgrup e
        where e.urun_id = f.urun_id and (e.tarih is null or e.tarih <= coalesce(f.fiyat_tarih, e.tarih))
        order by e.tarih desc nulls last, e.id desc limit 1) as esgrup,
       coalesce((select p.para_birim from ralsarel_tbl_mustahzar_para_birim p where p.urun_id = f.urun_id
                 order by p.tarih desc nulls last, p.id desc limit 1), 0) as para_birim,
       f.urun_fiyat_kaynagi
from ralsarel_tbl_urun_fiyat f
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = f.urun_id;

-- The purchases of a product (purchase invoice lines that are not returns): quantity, free goods and
-- the net and gross cost per unit, the free goods spreading the line's net total.
create or replace view ralsarel_view_urun_alim_bilgi as
select fk.urun_id, f.fatura_tarih as islem_tarihi, f.fatura_no::text as fatura_no, fk.mal_adet, fk.mal_fazlasi_adet,
       round(t.net / nullif(fk.mal_adet + fk.mal_fazlasi_adet, 0), 4) as urun_birim_maliyet,
       t.net as urun_toplam_maliyet,
       round(t.net * (1 + fk.kdv_oran / 100) / nullif(fk.mal_adet + fk.mal_fazlasi_adet, 0), 4) as urun_birim_brut_maliyet,
       round(t.net * (1 + fk.kdv_oran / 100), 4) as urun_toplam_brut_maliyet
from ralsarel_tbl_fatura_kalem fk
join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
cross join lateral (select case when fk.toplam_net_tutar <> 0 then fk.toplam_net_tutar
                                else fk.birim_net_fiyat * fk.mal_adet end as net) t
where f.islem_tipi <> 4 and not fk.iade_kalem;

-- Products whose stock differs from the number of their QR codes in stock (products that have QR
-- codes or must report them).
create or replace view ralsarel_view_stok_karekod_farklilik_rapor as
select m.urun_id, coalesce(q.adet, 0) as stoktaki_karekod, m.urun_adi::text as urun_adi, m.stok_miktari, m.urun_barkod::text as urun_barkod
from ralsarel_tbl_mustahzar_temel m
left join (select urun_id, count(*) as adet from ralsarel_tbl_qr_kod where stokta_mi group by urun_id) q
       on q.urun_id = m.urun_id
where (m.karekod_bildirimi_zorunlu or q.adet is not null) and coalesce(q.adet, 0) <> m.stok_miktari;
