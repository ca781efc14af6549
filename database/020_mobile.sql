-- What the mobile service (part 014, HubFunctions/) reads and writes: products, purchase invoices,
-- the inventory trail, items held in trust, QR codes, sales and their collections, the basket (order
-- requests), the till report and the mobile sale list (the tables are in 000_tables.sql).

-- SaleFunctions: sales with patient, institution, user and what was collected.
create or replace view ralsarel_view_satis_liste_mobil as
select s.id, s.islem_tipi, s.satis_tarih,
       fun_hasta_adi(h.adi, h.soyadi, h.unvani) as hasta_adi,
       s.toplam_net_fiyat, s.toplam_brut_fiyat, s.hasta_id, r.erecete_no, k.kurumadi as kurum_adi, r.islem_no,
       case when coalesce(t.tahsil, 0) < s.hasta_payi then 'Veresiye' else 'Peşin' end as veresiye,
       case s.islem_tipi when 1 then 'Perakende Satış' when 4 then 'Reçeteli Satış' when 5 then 'Satış İade' end as satis_tip_aciklama,
       u.kullanici_adi, s.hasta_payi as toplam_tutar, coalesce(t.tahsil, 0) as toplam_tahsil_edilen_tutar,
       r.recete_tarihi, s.islem_tipi = 5 as satis_iade, t.user_id
from ralsarel_tbl_satis_fatura s
left join ralsarel_tbl_cari_hasta h on h.id = s.hasta_id
left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
left join ralsarel_tbl_cari_kurum k on k.id = coalesce(r.kurum_id, s.cari_id)
left join lateral (select sum(kt.cari_hesap_tutar) as tahsil, min(kt.user_id) as user_id
                   from ralsarel_tbl_kasa_tahsilat kt where kt.satis_fatura_id = s.id and kt.aktif) t on true
left join ralsarel_tbl_kullanicilar u on u.id = t.user_id;

-- CashierFunctions / KasaCariRaporTransaction: one row of till totals for a period and, when
-- _user_id is given, one user. A row waiting at the till counts, and so does one closed there (the money
-- was taken), unless its sale was deleted (then the deletion's own row counts). A collection for a
-- prescription pays first the examination share, then the prescription share, then the price
-- difference, the rest is the patient's share.
create or replace function fun_rpt_kasa_cari_dokum(_baslangic_tarih timestamp, _bitis_tarih timestamp, _user_id integer default null)
returns table (
    kasa_perakende_satis_nakit numeric, kasa_perakende_satis_kredi_karti numeric,
    kasa_perakende_satis_iade_nakit numeric, kasa_perakende_satis_iade_kredi_karti numeric,
    kasa_perakende_satis_silinen_nakit numeric, kasa_perakende_satis_silinen_kredi_karti numeric,
    kasa_medula_receteli_satis_hkpe_nakit numeric, kasa_medula_receteli_satis_hkpe_kredi_karti numeric,
    kasa_medula_receteli_satis_fiyat_farki_nakit numeric, kasa_medula_receteli_satis_fiyat_farki_kredi_karti numeric,
    kasa_medula_receteli_recete_katilim_payi_nakit numeric, kasa_medula_receteli_recete_katilim_payi_kredi_karti numeric,
    kasa_medula_receteli_muayene_katilim_payi_nakit numeric, kasa_medula_receteli_muayene_katilim_payi_kredi_karti numeric,
    kasa_ozel_sigorta_receteli_satis_hkpe_nakit numeric, kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti numeric,
    kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit numeric, kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti numeric,
    kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit numeric, kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti numeric,
    kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit numeric, kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti numeric,
    kasa_manuel_receteli_satis_hkpe_nakit numeric, kasa_manuel_receteli_satis_hkpe_kredi_karti numeric,
    kasa_manuel_receteli_satis_fiyat_farki_nakit numeric, kasa_manuel_receteli_satis_fiyat_farki_kredi_karti numeric,
    kasa_manuel_receteli_recete_katilim_payi_nakit numeric, kasa_manuel_receteli_recete_katilim_payi_kredi_karti numeric,
    kasa_manuel_receteli_muayene_katilim_payi_nakit numeric, kasa_manuel_receteli_muayene_katilim_payi_kredi_karti numeric,
    kasa_tahsilat_nakit numeric, kasa_tahsilat_kredi_karti numeric,
    kasa_medula_tahsilat_nakit numeric, kasa_medula_tahsilat_kredi_karti numeric,
    kasa_odemeler_nakit numeric, kasa_odemeler_kredi_karti numeric)
language sql stable
as $$
with satir as (
    select t.cari_hesap_tutar as tutar,
           case t.cari_hasap_odeme_turu when 2 then 'kredi_karti' else 'nakit' end as odeme,
           case when t.genel_gider_id > 0 then 'odemeler'
                when t.satis_fatura_id = 0 and t.cari_hasap_mi and k.id is not null then 'medula_tahsilat'
                when t.satis_fatura_id = 0 then 'tahsilat'
                when t.satis_iade_mi or s.islem_tipi = 5 then 'perakende_satis_iade'
                when t.satis_silme_onayimi then 'perakende_satis_silinen'
                when not s.receteli then 'perakende_satis'
                when s.medulali then 'medula_receteli'
                when r.manuel_recete then 'manuel_receteli'
                else 'ozel_sigorta_receteli' end as grup,
           coalesce(r.mua_kat_payi_elden, 0) as mkp, coalesce(r.rec_kat_payi_elden, 0) as rkp,
           coalesce(r.fiyat_farki, 0) as ff
    from ralsarel_tbl_kasa_tahsilat t
    left join ralsarel_tbl_satis_fatura s on s.id = t.satis_fatura_id
    left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
    left join ralsarel_tbl_cari_kurum k on k.id = t.cari_hesap_cari_id
    where (t.satis_fatura_id = 0 or s.id is not null or t.satis_silme_onayimi)
      and t.islem_tarihi between _baslangic_tarih and _bitis_tarih
      and (_user_id is null or t.user_id = _user_id)
), pay as (
    select grup, odeme, tutar, least(tutar, mkp) as mkp, least(tutar - least(tutar, mkp), rkp) as rkp, ff from satir
), kalem as (
    select grup, odeme, tutar, mkp, rkp, least(tutar - mkp - rkp, ff) as ff from pay
), deger as (
    select 'kasa_' || grup || '_' || odeme as ad, tutar as tutar from kalem where grup not like '%receteli'
    union all select 'kasa_' || grup || '_muayene_katilim_payi_' || odeme, mkp from kalem where grup like '%receteli'
    union all select 'kasa_' || grup || '_recete_katilim_payi_' || odeme, rkp from kalem where grup like '%receteli'
    union all select 'kasa_' || grup || '_satis_fiyat_farki_' || odeme, ff from kalem where grup like '%receteli'
    union all select 'kasa_' || grup || '_satis_hkpe_' || odeme, tutar - mkp - rkp - ff from kalem where grup like '%receteli'
), toplam as (
    select coalesce(jsonb_object_agg(ad, tutar), '{}') as j
    from (select ad, sum(tutar) as tutar from deger group by ad) d
)
select coalesce((j->>'kasa_perakende_satis_nakit')::numeric, 0), coalesce((j->>'kasa_perakende_satis_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_perakende_satis_iade_nakit')::numeric, 0), coalesce((j->>'kasa_perakende_satis_iade_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_perakende_satis_silinen_nakit')::numeric, 0), coalesce((j->>'kasa_perakende_satis_silinen_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_medula_receteli_satis_hkpe_nakit')::numeric, 0), coalesce((j->>'kasa_medula_receteli_satis_hkpe_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_medula_receteli_satis_fiyat_farki_nakit')::numeric, 0), coalesce((j->>'kasa_medula_receteli_satis_fiyat_farki_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_medula_receteli_recete_katilim_payi_nakit')::numeric, 0), coalesce((j->>'kasa_medula_receteli_recete_katilim_payi_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_medula_receteli_muayene_katilim_payi_nakit')::numeric, 0), coalesce((j->>'kasa_medula_receteli_muayene_katilim_payi_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_ozel_sigorta_receteli_satis_hkpe_nakit')::numeric, 0), coalesce((j->>'kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit')::numeric, 0), coalesce((j->>'kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit')::numeric, 0), coalesce((j->>'kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit')::numeric, 0), coalesce((j->>'kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_manuel_receteli_satis_hkpe_nakit')::numeric, 0), coalesce((j->>'kasa_manuel_receteli_satis_hkpe_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_manuel_receteli_satis_fiyat_farki_nakit')::numeric, 0), coalesce((j->>'kasa_manuel_receteli_satis_fiyat_farki_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_manuel_receteli_recete_katilim_payi_nakit')::numeric, 0), coalesce((j->>'kasa_manuel_receteli_recete_katilim_payi_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_manuel_receteli_muayene_katilim_payi_nakit')::numeric, 0), coalesce((j->>'kasa_manuel_receteli_muayene_katilim_payi_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_tahsilat_nakit')::numeric, 0), coalesce((j->>'kasa_tahsilat_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_medula_tahsilat_nakit')::numeric, 0), coalesce((j->>'kasa_medula_tahsilat_kredi_karti')::numeric, 0),
       coalesce((j->>'kasa_odemeler_nakit')::numeric, 0), coalesce((j->>'kasa_odemeler_kredi_karti')::numeric, 0)
from toplam
where (select count(*) from satir) > 0;
$$;

-- ProductFunctions.GetProductAction / GetProductActionsListWithDateTransaction: the inventory trail of
-- the products in a period (a null bound is open), with the invoice, prescription and profit.
create or replace function fun_urun_hareket_by_urun_id_list_tarih(_urun_id_list integer[], _baslangic_tarih timestamp, _bitis_tarih timestamp)
returns table (
    id integer, urun_id integer, islem_bilgi text, islem_tipi integer, alis_kalem_id integer, satis_kalem_id integer,
    urun_miktar integer, urun_birim_maliyet numeric, urun_toplam_maliyet numeric,
    islem_sonrasi_toplam_envanter_adet integer, islem_sonrasi_toplam_envanter_tutar numeric, islem_tarihi timestamp,
    satis_birim_tutar numeric, satis_toplam_tutar numeric, gecerli_kdv_oran numeric, islem_karlilik numeric,
    islem_takip_no text, cari_id integer, fatura_no text, recete_no text, fiili_stok integer, envanter_stok integer,
    emanet_adet integer, islem_miktar_bilgi text)
language sql stable
as $$
select e.id, e.urun_id,
       concat_ws(' - ', case e.islem_tipi when 0 then 'Alış' when 1 then 'Satış' when 2 then 'Alış Takas'
                     when 3 then 'Satış Takas' when 4 then 'Alım İade' when 5 then 'Satış İade' when -2 then 'Emanet'
                     when 10 then 'Stok Düşme' when 11 then 'Stok Artış' when 12 then 'Stok Girişi'
                     else 'İşlem ' || e.islem_tipi end, c.cariadi),
       e.islem_tipi, e.alis_kalem_id, e.satis_kalem_id, e.urun_miktar, e.urun_birim_maliyet, e.urun_toplam_maliyet,
       e.islem_sonrasi_toplam_envanter_adet, e.islem_sonrasi_toplam_envanter_tutar, e.islem_tarihi,
       e.satis_birim_tutar, e.satis_toplam_tutar, e.gecerli_kdv_oran,
       case when e.satis_kalem_id is not null then e.satis_toplam_tutar - e.urun_toplam_maliyet else 0 end,
       coalesce(r.islem_no, s.id::text), coalesce(f.cari_id, s.hasta_id), f.fatura_no, r.erecete_no,
       e.fiili_stok, e.envanter_stok, e.emanet_adet, e.urun_miktar::text
from ralsarel_rpt_envanter_takip e
left join ralsarel_tbl_fatura_kalem fk on fk.fatura_kalem_id = e.alis_kalem_id
left join ralsarel_tbl_fatura f on f.fatura_id = fk.fatura_id
left join ralsarel_tbl_satis_fatura_kalem sk on sk.id = e.satis_kalem_id
left join ralsarel_tbl_satis_fatura s on s.id = sk.satis_fatura_id
left join ralsarel_tbl_satis_recete r on r.fatura_id = s.id
left join ralsarel_view_cari c on c.id = coalesce(f.cari_id, s.hasta_id)
where e.urun_id = any(_urun_id_list)
  and (_baslangic_tarih is null or e.islem_tarihi >= _baslangic_tarih)
  and (_bitis_tarih is null or e.islem_tarihi < _bitis_tarih::date + 1)
order by e.islem_tarihi, e.id;
$$;

-- ShoppingCardFunctions.GetInsertProductToShoppingCard / UrunSiparisInsertTransaction: adds a basket
-- line and returns its id.
create or replace function fun_urun_siparis_insert(_id integer, _urun_id integer, _miktar integer, _istek_tarihi timestamp,
    _yok_listesi boolean, _okundu boolean, _siparis_depo_id integer, _siparis_urun_adet integer, _siparis_tarih timestamp,
    _son_islem_tipi integer, _aciklama text, _kapandi boolean, _mal_fazlasi integer, _vade_tarihi timestamp,
    _depocu_fiyati numeric)
returns integer
language sql
as $$
insert into ralsarel_tbl_urun_siparis (urun_id, miktar, istek_tarihi, yok_listesi, okundu, siparis_depo_id,
    siparis_urun_adet, siparis_tarih, son_islem_tipi, aciklama, kapandi, mal_fazlasi, vade_tarihi, depocu_fiyati)
values (_urun_id, _miktar, coalesce(_istek_tarihi, now()), coalesce(_yok_listesi, false), coalesce(_okundu, false),
    coalesce(_siparis_depo_id, 0), coalesce(_siparis_urun_adet, 0), _siparis_tarih, coalesce(_son_islem_tipi, -1),
    _aciklama, coalesce(_kapandi, false), coalesce(_mal_fazlasi, 0), _vade_tarihi, coalesce(_depocu_fiyati, 0))
returning id;
$$;

-- ShoppingCardFunctions.GetShoppingCard / UrunSiparisSelectByDateTransaction: open basket lines asked
-- for in the period, with the product's stock and its last purchase; _ilac_tipi, _firma_id and
-- _depo_id filter when not 0.
create or replace function fun_urun_siparis_select_bydate(_start_date timestamp, _end_date timestamp, _ilac_tipi integer,
    _firma_id integer default 0, _depo_id integer default 0)
returns table (
    id integer, urun_id integer, miktar integer, istek_tarihi timestamp, son_alim_tarihi timestamp, son_alim_adet text,
    son_alim_birim_maliyet numeric, son_alim_toplam_maliyet numeric, stok_miktari integer, kritik_stok_miktari integer,
    yok_listesi boolean, okundu boolean, siparis_urun_adet integer, siparis_tarih timestamp, depoadi text,
    son_islem_tipi integer, urun_adi text, aciklama text, ilac_tipi integer, kapandi boolean, fiyat_degisim text,
    fyat_degisim_tipi integer, mal_fazlasi integer, adet_mf text, vade_tarihi timestamp, depocu_fiyati numeric,
    depocu_fiyat numeric, eczane_fiyat numeric)
language sql stable
as $$
select o.id, o.urun_id, o.miktar, o.istek_tarihi, a.fatura_tarih, a.mal_adet::text, a.urun_birim_maliyet,
       a.urun_birim_maliyet * a.mal_adet, m.stok_miktari, m.kritik_stok_miktari, o.yok_listesi, o.okundu,
       o.siparis_urun_adet, o.siparis_tarih, coalesce(d.depoadi, a.cariadi), o.son_islem_tipi, m.urun_adi,
       o.aciklama, m.ilac_tipi, o.kapandi,
       case when a.urun_birim_maliyet is null or a.urun_birim_maliyet = m.karliliga_tabi_birim_maliyet then ''
            when a.urun_birim_maliyet < m.karliliga_tabi_birim_maliyet then 'Artış' else 'Düşüş' end,
       case when a.urun_birim_maliyet is null or a.urun_birim_maliyet = m.karliliga_tabi_birim_maliyet then 0
            when a.urun_birim_maliyet < m.karliliga_tabi_birim_maliyet then 1 else 2 end,
       o.mal_fazlasi, o.miktar || '+' || o.mal_fazlasi, o.vade_tarihi, o.depocu_fiyati, m.depocu_fiyat, m.eczane_fiyat
from ralsarel_tbl_urun_siparis o
join ralsarel_tbl_mustahzar_temel m on m.urun_id = o.urun_id
left join ralsarel_tbl_cari_depo d on d.id = nullif(o.siparis_depo_id, 0)
left join lateral (select f.fatura_tarih, fk.mal_adet, c.cariadi, et.urun_birim_maliyet
                   from ralsarel_tbl_fatura f
                   join ralsarel_tbl_fatura_kalem fk on fk.fatura_id = f.fatura_id
                   join ralsarel_rpt_envanter_takip et on et.alis_kalem_id = fk.fatura_kalem_id and et.islem_tipi = 0
                   left join ralsarel_view_cari c on c.id = f.cari_id
                   where fk.urun_id = o.urun_id order by f.fatura_tarih desc limit 1) a on true
where not o.kapandi
  and o.istek_tarihi::date between _start_date::date and _end_date::date
  and (coalesce(_ilac_tipi, 0) = 0 or m.ilac_tipi = _ilac_tipi)
  and (coalesce(_firma_id, 0) = 0 or m.firma_id = _firma_id)
  and (coalesce(_depo_id, 0) = 0 or o.siparis_depo_id = _depo_id)
order by o.istek_tarihi desc, o.id desc;
$$;
