-- What the Medula screens read (part 003 Medula/ transactions, part 009): prescriptions stored as
-- sales (ralsarel_tbl_satis_recete beside their invoice and lines), their notes, approvals, report
-- notes, warning codes and QR codes. Columns follow the row types in DataBaseTypes.

-- A prescription with its note, the user who took its first collection and its state.
create or replace view ralsarel_view_medula_recete_liste_kontrol as
select r.id, r.fatura_id, r.islem_no::text as islem_no, coalesce(n.id, 0) as not_id, r.kontrol_edildi,
       r.erecete_no::text as erecete_no, u.kullanici_adi::text as kullanici_adi, r.uyari_kontrol, r.sonlandirilma_durum
from ralsarel_tbl_satis_recete r
left join lateral (select id from ralsarel_tbl_medula_recete_notu where recete_no = r.islem_no order by id desc limit 1) n on true
left join lateral (select k.kullanici_adi from ralsarel_tbl_kasa_tahsilat t join ralsarel_tbl_kullanicilar k on k.id = t.user_id
                   where t.satis_fatura_id = r.fatura_id order by t.id limit 1) u on true;

-- A prescription's lines: the product, its dose, its report and whether its QR codes are all there.
create or replace view ralsarel_view_medula_recete_kalem as
select k.id as kalem_id, k.id as satis_kalem_id, k.urun_id, k.verilen_adet, k.doz, k.doz_miktar, k.periyot_birim, k.periyot_tip,
       m.urun_barkod::text as urun_barkod, m.urun_adi::text as urun_adi, coalesce(m.stok_miktari, 0) as stok_miktari,
       k.rapor_kodu, k.rapor_no, k.verilebilecegi_tarih, false as sut_uyarisi,
       (select string_agg(a.aciklama, ' ') from ralsarel_tbl_mustahzar_urun_aciklama a where a.urun_id = k.urun_id) as urun_notlari,
       (select string_agg(n.rapor_notu, ' ') from ralsarel_tbl_medula_rapor_notu n where n.rapor_no = k.rapor_no) as rapor_not_bilgi,
       ''::text as dozaj_durum, coalesce(m.karekod_bildirimi_zorunlu, false) as karekod_bildirimi_zorunlu,
       coalesce(m.uts_urun, false) as uts_urun, 0 as uts_bilgi,
       (select count(*) from ralsarel_tbl_qr_kod q where q.satis_fatura_kalem_id = k.id) >= k.verilen_adet as karekod_bilgi,
       m.sgketkinkod,
       (select string_agg(e.tedavi_sema, ' ') from ralsarel_tbl_hasta_rapor hr join ralsarel_tbl_hasta_rapor_etken_madde e on e.rapor_id = hr.id
        where hr.rapor_no = k.rapor_no and e.sgk_kodu = m.sgketkinkod) as rapor_tedavi_sema,
       (select string_agg(ac.aciklama, ' ') from ralsarel_tbl_hasta_rapor hr join ralsarel_tbl_hasta_rapor_aciklama ac on ac.rapor_id = hr.id
        where hr.rapor_no = k.rapor_no) as rapor_aciklama,
       m.atc, ''::text as fmg_list
from ralsarel_tbl_satis_fatura_kalem k
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id;

-- A prescription for the control list: its invoice type, patient, doctor, note and report notes.
create or replace view ralsarel_view_medula_recete_kontrol as
select r.medula_fatura_tipi as fatura_turu, r.id as recete_id, r.fatura_id as satis_no, r.islem_no::text as recete_no,
       r.erecete_no::text as erecete_no, r.protokol_no, r.recete_tarihi, r.kapsam_tip, r.sonlandirilma_durum, r.sonlandirilmis,
       r.kontrol_edildi, r.recete_turu, r.uyari_kontrol,
       n.recete_notu, coalesce(n.kontrol_edildi, false) as recete_notu_kontrol_edildi, n.atanan_kullanici as recete_notu_kullanici,
       trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')) as doktor_bilgi,
       (select string_agg(i.icd10 || ' ' || coalesce(i.tani, ''), ', ') from ralsarel_tbl_recete_icd i where i.recete_id = r.id) as recete_teshisleri,
       l.kullanici_adi as kaydeden, false as finbox_bildirim,
       (select string_agg(distinct rn.rapor_not_tipi::text, ',') from ralsarel_tbl_medula_rapor_notu rn where rn.recete_no = r.islem_no) as rapor_not_tipleri,
       (select count(*)::integer from ralsarel_tbl_medula_rapor_notu rn where rn.recete_no = r.islem_no) as rapor_girilen,
       0 as sut_uyarisi_olan, hs.hastaneno as tesis_kodu,
       case when h.veresiye_verme then 1 else 0 end as veresiye_durum, r.hasta_id,
       coalesce(nullif(h.gsm1, ''), h.tel1) as tel1, h.dogum_tarihi,
       coalesce(h.borc_bakiye, 0) as borc_bakiye, coalesce(h.alacak_bakiye, 0) as alacak_bakiye, coalesce(h.emanet_bakiye, 0) as emanet_bakiye,
       (select string_agg(cn.cari_not, ' ') from ralsarel_tbl_cari_notlar cn where cn.cari_id = r.hasta_id and cn.uyari_not) as hasta_not,
       coalesce(f.cari_id, 0) as cari_id,
       case when f.cari_id is not null and f.cari_id <> r.hasta_id then trim(coalesce(t.adi, '') || ' ' || coalesce(t.soyadi, '')) end as teslim_alan,
       ''::text as dozaj_durum,
       not exists (select 1 from ralsarel_view_medula_recete_kalem vk join ralsarel_tbl_satis_fatura_kalem k on k.id = vk.kalem_id
                   where k.satis_fatura_id = r.fatura_id and vk.karekod_bildirimi_zorunlu and not vk.karekod_bilgi) as karekod_bilgi,
       ''::text as erecete_notu,
       trim(coalesce(h.adi, '') || ' ' || coalesce(h.soyadi, '')) as hasta_ad_soyad, h.tckn::text as tckn,
       (select json_agg(json_build_object('urun_id', vk.urun_id, 'urun_adi', vk.urun_adi, 'urun_barkod', vk.urun_barkod, 'verilen_adet', vk.verilen_adet))::text
        from ralsarel_view_medula_recete_kalem vk join ralsarel_tbl_satis_fatura_kalem k on k.id = vk.kalem_id where k.satis_fatura_id = r.fatura_id) as urun_detay_json,
       (select json_agg(json_build_object('rapor_no', rn.rapor_no, 'rapor_notu', rn.rapor_notu, 'rapor_not_tipi', rn.rapor_not_tipi))::text
        from ralsarel_tbl_medula_rapor_notu rn where rn.recete_no = r.islem_no) as rapor_detay_json
from ralsarel_tbl_satis_recete r
left join ralsarel_tbl_satis_fatura f on f.id = r.fatura_id
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
left join ralsarel_tbl_cari_hasta t on t.id = f.cari_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join ralsarel_tbl_cari_hastane hs on hs.id = r.hastane_id
left join lateral (select * from ralsarel_tbl_medula_recete_notu where recete_no = r.islem_no order by id desc limit 1) n on true
left join ralsarel_view_medula_recete_liste_kontrol l on l.id = r.id;

-- A patient with balances, visit counts and warning notes.
create or replace view ralsarel_view_hasta_gecmis_satislar_ozet as
select h.id, h.adi::text as adi, h.soyadi::text as soyadi, h.tckn::text as tckn, h.gsm1, h.tel1, h.dogum_tarihi,
       h.emanet_bakiye, h.borc_bakiye, h.alacak_bakiye, h.veresiye_verme, h.emanet_verme,
       (select count(*) from ralsarel_tbl_satis_fatura s where s.hasta_id = h.id and not s.receteli) as parekende_gelis_saiyisi,
       (select count(*) from ralsarel_tbl_satis_fatura s where s.hasta_id = h.id and s.receteli) as receteli_gelis_saiyisi,
       (select string_agg(cn.cari_not, ' ') from ralsarel_tbl_cari_notlar cn where cn.cari_id = h.id and cn.uyari_not) as uyari_notu
from ralsarel_tbl_cari_hasta h;

-- A prescription's summary: patient, doctor, receiver, diagnoses and its note.
create or replace view ralsarel_view_medula_recete_ozet as
select r.id, r.fatura_id, r.erecete_no::text as erecete_no, r.doktor_diploma_tescil_no, r.islem_no::text as islem_no,
       trim(coalesce(h.adi, '') || ' ' || coalesce(h.soyadi, '')) as hasta_adi_soyadi, h.tckn::text as hasta_tc, h.dogum_tarihi,
       trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')) as doktor_adi_soyadi,
       coalesce(h.borc_bakiye, 0) as borc_bakiye, coalesce(h.emanet_bakiye, 0) as emanet_bakiye, coalesce(h.alacak_bakiye, 0) as alacak_bakiye,
       h.tel1, h.gsm1,
       (select string_agg(cn.cari_not, ' ') from ralsarel_tbl_cari_notlar cn where cn.cari_id = r.hasta_id and cn.uyari_not) as hasta_notu,
       case when f.cari_id is not null and f.cari_id <> r.hasta_id then trim(coalesce(t.adi, '') || ' ' || coalesce(t.soyadi, '')) end as teslim_alan,
       (select array_agg(i.icd10 order by i.id)::text from ralsarel_tbl_recete_icd i where i.recete_id = r.id) as array_agg,
       r.kontrol_edildi, n.atanan_kullanici, n.recete_notu
from ralsarel_tbl_satis_recete r
left join ralsarel_tbl_satis_fatura f on f.id = r.fatura_id
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
left join ralsarel_tbl_cari_hasta t on t.id = f.cari_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join lateral (select * from ralsarel_tbl_medula_recete_notu where recete_no = r.islem_no order by id desc limit 1) n on true;

-- A prescription's lines for its summary.
create or replace view ralsarel_view_medula_recete_ozet_kalem as
select k.urun_id, m.urun_adi::text as urun_adi, k.yazilan_adet, k.ilac_baslangic_tarihi, k.periyot_birim, k.periyot_tip, k.doz,
       k.doz_miktar, k.verilebilecegi_tarih, k.satis_fatura_id, m.recete_tipi
from ralsarel_tbl_satis_fatura_kalem k
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id;

-- Medula sales line by line for the prescription control screen.
create or replace view ralsarel_view_medula_kontrol as
select r.hasta_id, h.tckn::text as tckn, h.adi::text as adi, h.soyadi::text as soyadi, r.ilac_alim_tarihi, r.recete_tarihi, r.islem_tarihi,
       r.erecete_no::text as erecete_no, r.islem_no::text as islem_no, r.medula_fatura_tipi, r.recete_turu, k.urun_id, m.urun_adi::text as urun_adi,
       false as sut_uyari_varmi, ''::text as sut_uyari,
       exists (select 1 from ralsarel_tbl_medula_recete_uyari_kodu u where u.satis_fatura_kalem_id = k.id) as urun_uyari_varmi,
       (select string_agg(u.uyari_kodu || coalesce(' ' || t.uyari_kodu_tanim, ''), ', ') from ralsarel_tbl_medula_recete_uyari_kodu u
        left join ralsarel_tbl_medula_uyari_kodu_tanim t on t.uyari_kodu = u.uyari_kodu where u.satis_fatura_kalem_id = k.id) as urun_uyari,
       r.id as recete_id, r.sonlandirilmis, r.kontrol_edildi, n.id is not null as medula_notu_var,
       trim(coalesce(d.adi, '') || ' ' || coalesce(d.soyadi, '')) as doktor, n.atanan_kullanici, n.recete_notu,
       coalesce(n.kontrol_edildi, false) as not_kontrol_edildi, coalesce(m.karekod_bildirimi_zorunlu, false) as karekod_bildirimi_zorunlu
from ralsarel_tbl_satis_recete r
join ralsarel_tbl_satis_fatura f on f.id = r.fatura_id and f.medulali
join ralsarel_tbl_satis_fatura_kalem k on k.satis_fatura_id = r.fatura_id
left join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id
left join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id
left join ralsarel_tbl_cari_doktor d on d.id = r.doktor_id
left join lateral (select * from ralsarel_tbl_medula_recete_notu where recete_no = r.islem_no order by id desc limit 1) n on true;
