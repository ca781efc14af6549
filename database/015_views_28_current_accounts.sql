-- What the current-accounts area of part 003 reads (banks, bank accounts, credit cards, own
-- accounts, account movements and their statements, cheques and bonds, credit sales and the till's
-- collections). Columns follow the row types in DataBaseTypes.
--
-- How a movement (ralsarel_tbl_cari_hareket_v2) counts in an account's balance, as the sales and patient
-- areas count it: borc is what the account owes, alacak what it is owed; a payment in cash, card, cheque
-- or bond (odeme_tipi 1 to 4, borc and alacak 0) carries its amount in tutar: a collection (tutar > 0)
-- is on the alacak side, a payment to the account (tutar < 0) on the borc side.

-- Every kind of account (1 bank, 2 warehouse, 3 pharmacy, 4 health facility, 5 patient, 6 institution,
-- 7 other, 8 doctor; the ids come from one sequence) with its balance: the net of its movements in
-- borc_bakiye (it owes) or alacak_bakiye (it is owed), and the patient's items held in trust not closed.
-- 020_mobile.sql reads id, cariadi and cari_tipi.
create or replace view ralsarel_view_cari as
select c.cariadi, c.id, c.cari_tipi, c.cariadi as carikisaadi, c.tckn, c.tel, c.gln, c.kurum_adi,
       coalesce(e.emanet, 0)::numeric as emanet_bakiye,
       greatest(coalesce(b.bakiye, 0), 0)::numeric as borc_bakiye,
       greatest(-coalesce(b.bakiye, 0), 0)::numeric as alacak_bakiye,
       upper(concat_ws(' ', c.cariadi, c.tckn, c.unvani)) as search_text,
       case c.cari_tipi when 1 then 'Banka' when 2 then 'Depo' when 3 then 'Eczane' when 4 then 'Sağlık Tesisi'
            when 5 then 'Hasta' when 6 then 'Kurum' when 7 then 'Diğer' when 8 then 'Doktor' end as cari_tipi_text,
       c.cari_listede_goster, c.uts_kurum_kodu, c.vergi_no, c.unvani
from (select id, bankaadi as cariadi, 1 as cari_tipi, null::text as tckn, tel, null::text as gln,
             null::text as kurum_adi, true as cari_listede_goster, null::text as uts_kurum_kodu,
             null::text as vergi_no, null::text as unvani
      from ralsarel_tbl_cari_banka
      union all
      select id, depoadi, 2, null, tel1, glnno, null, cari_listede_goster, uts_kurum_kodu, vergino, ticariunvan
      from ralsarel_tbl_cari_depo
      union all
      select id, eczaneadi, 3, null, tel1, glnno, null, true, uts_kurum_kodu, vergino, null
      from ralsarel_tbl_cari_eczane
      union all
      select id, hastaneadi, 4, null, tel1, null, null, true, null, vergi_no, null
      from ralsarel_tbl_cari_hastane
      union all
      select h.id, fun_hasta_adi(h.adi, h.soyadi, h.unvani), 5,
             h.tckn, coalesce(h.gsm1, h.tel1), null, k.kurumadi, true, null, null, h.unvani
      from ralsarel_tbl_cari_hasta h left join ralsarel_tbl_cari_kurum k on k.id = h.kurum1
      union all
      select id, kurumadi, 6, null, tel1, glnno, null, true, uts_kurum_kodu, vergino, null
      from ralsarel_tbl_cari_kurum
      union all
      select id, cariadi, 7, null, tel, null, null, true, null, vergino, null
      from ralsarel_tbl_cari_other
      union all
      select id, nullif(trim(coalesce(adi, '') || ' ' || coalesce(soyadi, '')), ''), 8, null, coalesce(tel, gsm), null,
             null, true, null, null, null
      from ralsarel_tbl_cari_doktor) c
left join lateral (select sum(x.borc - x.alacak
                              - case when x.borc = 0 and x.alacak = 0 and x.odeme_tipi between 1 and 4 then x.tutar else 0 end) as bakiye
                   from ralsarel_tbl_cari_hareket_v2 x where x.cari_id = c.id) b on true
left join lateral (select sum(x.gecerli_psf_tutar) as emanet
                   from ralsarel_tbl_emanet x where c.cari_tipi = 5 and x.hasta_id = c.id and not x.kapandi) e on true;

-- A bank's accounts with the bank's name: the ones with a card terminal take card collections.
create or replace view ralsarel_view_banka_hesaplar as
select h.id as banka_hesap_id, h.bankaid as banka_cari_id,
       coalesce(nullif(h.hesap_adi, ''), concat_ws(' - ', b.bankaadi, nullif(h.sube, ''), nullif(h.hesapno, ''))) as hesap_adi,
       h.posvarmi
from ralsarel_tbl_hesaplar h
left join ralsarel_tbl_cari_banka b on b.id = h.bankaid;

-- Cheques and bonds (odeme_tipi 3 and 4) of the account movements with their account, their last state
-- (ralsarel_tbl_cek_senet_durum: 1 paid, 2 to be paid, 3 collected, 4 endorsed; 0 none yet) and the kind
-- of the movement.
create or replace view ralsarel_view_cek_senet_dokum as
select c.cariadi, h.cari_id, coalesce(h.islem_tarihi, h.tarih) as islem_tarih, h.vade_tarihi, h.islem_id, h.id as hareket_id,
       h.aciklama as islem_aciklama, coalesce(d.durum, 0) as cek_senet_durum, h.odeme_tipi, h.tutar,
       case h.odeme_tipi when 3 then 'Çek' else 'Senet' end as odeme_tipi_aciklama, h.islem_tipi, h.cek_banka_id
from ralsarel_tbl_cari_hareket_v2 h
left join ralsarel_view_cari c on c.id = h.cari_id
left join lateral (select x.durum from ralsarel_tbl_cek_senet_durum x where x.cari_hareket_id = h.id
                   order by x.islem_tarihi desc nulls last, x.id desc limit 1) d on true
where h.odeme_tipi in (3, 4);

-- The invoices issued to an account for its sales (ralsarel_tbl_kesilen_fatura, not cancelled) with the
-- sale's total and VAT; kurum_tipi is the account's kind (ralsarel_view_cari.cari_tipi).
create or replace view ralsarel_view_faturali_satislar as
select f.fatura_baslik, f.fatura_no, f.fatura_tarihi, f.vergi_dairesi, f.vergi_no, f.adres, s.cari_id,
       coalesce(s.toplam_net_fiyat, 0) + coalesce(f.hizmet_bedeli, 0) as tutar, f.islem_tipi as fatura_turu,
       f.islem_id as islem_no, s.aciklama, coalesce(s.kdv_tutar, 0) as kdv_tutar, coalesce(c.cari_tipi, 0) as kurum_tipi
from ralsarel_tbl_kesilen_fatura f
join ralsarel_tbl_satis_fatura s on s.id = f.islem_id
left join ralsarel_view_cari c on c.id = s.cari_id
where not f.iptal_mi;

-- The till's screen: every collection waiting at the till (aktif) or closed there, a sale's with the sale,
-- its prescription and patient, a manual one (cari_hasap_mi) with its account; the patient's balance and
-- items in trust (and its group's balance), what the sale's movements collected so far, the items sold
-- and the card payments.
create or replace view ralsarel_view_kasa_tahsilat_ekran as
select coalesce(s.id, 0) as id, coalesce(s.islem_tipi, 0) as islem_tipi, coalesce(s.satis_tarih, t.islem_tarihi) as satis_tarih,
       coalesce(s.cari_id, t.cari_hesap_cari_id) as cari_id, s.aciklama, s.iskontosuz_tutar, s.satis_oran_iskonto,
       s.satis_tutar_iskonto, s.kdv_tutar, s.toplam_net_fiyat, s.toplam_brut_fiyat, s.hasta_payi, s.kurum_payi,
       s.satis_bildirim_durum, coalesce(s.receteli, false) as receteli, coalesce(s.hasta_id, 0) as hasta_id,
       coalesce(s.medulali, false) as medulali, s.toplam_fark, s.recete_turu, s.medula_recete_turu,
       coalesce(s.disariya_satis, false) as disariya_satis, u.kullanici_adi::text as user_name, r.fiyat_farki,
       r.mua_kat_payi_elden, r.rec_kat_payi_elden, coalesce(r.ilac_katilim_payi_elden, false) as ilac_katilim_payi_elden,
       r.hasta_katilim_payi, t.cari_hasap_mi, t.cari_hesap_id, t.cari_hesap_cari_id, t.cari_hesap_islem_tipi,
       t.cari_hesap_tutar, t.cari_hasap_odeme_turu, t.id as kasa_tahsilat_id, coalesce(t.olusturma_zamani, t.islem_tarihi) as olusturma_zamani,
       hc.cariadi as hasta_adi, cc.cariadi as cari_hesap_cari_adi, t.satis_silme_onayimi,
       coalesce(m.tahsil, 0)::numeric as mevcut_tahsilat, coalesce(hc.borc_bakiye, 0) > 0 as borc_varmi,
       coalesce(hc.emanet_bakiye, 0) > 0 as emanet_varmi, coalesce(hc.borc_bakiye, 0) as borc_bakiye,
       coalesce(hc.emanet_bakiye, 0) as emanet_bakiye, k.kurumadi::text as kurum_adi, t.satis_iade_mi, t.satis_iade_id,
       coalesce(i.tutar, 0)::numeric as satis_iade_tutar, t.aktif as aktif_mi, coalesce(l.urun_adet, 0)::bigint as urun_adet,
       coalesce(l.kk_adet, 0)::bigint as kk_adet, t.genel_gider_id, t.kasaya_dahil,
       coalesce(g.bakiye, 0)::numeric as grup_borc_bakiye, coalesce(l.eczane_farki, 0)::numeric as eczane_farki
from ralsarel_tbl_kasa_tahsilat t
left join ralsarel_tbl_satis_fatura s on s.id = t.satis_fatura_id and t.satis_fatura_id <> 0
left join lateral (select * from ralsarel_tbl_satis_recete x where x.fatura_id = s.id order by x.id limit 1) r on true
left join ralsarel_tbl_cari_kurum k on k.id = r.kurum_id
left join ralsarel_tbl_kullanicilar u on u.id = t.user_id
left join ralsarel_view_cari hc on hc.id = coalesce(nullif(s.hasta_id, 0), nullif(t.cari_hesap_cari_id, 0))
left join ralsarel_view_cari cc on cc.id = t.cari_hesap_cari_id
left join ralsarel_tbl_cari_hasta hh on hh.id = hc.id
left join lateral (select sum(x.borc_bakiye - x.alacak_bakiye) as bakiye from ralsarel_view_cari x
                   join ralsarel_tbl_cari_hasta y on y.id = x.id
                   where hh.hasta_cari_grup_id <> 0 and y.hasta_cari_grup_id = hh.hasta_cari_grup_id) g on true
left join lateral (select sum(x.tutar) as tahsil from ralsarel_tbl_cari_hareket_v2 x
                   where x.islem_id = s.id and x.islem_tipi = 2 and x.odeme_tipi between 1 and 4 and x.borc = 0 and x.alacak = 0) m on true
left join lateral (select sum(x.tutar) as tutar from ralsarel_tbl_cari_hareket_v2 x
                   where t.satis_iade_id <> 0 and x.islem_id = t.satis_iade_id and x.islem_tipi = 6) i on true
left join lateral (select sum(x.verilen_adet) as urun_adet, sum(x.eczane_farki) as eczane_farki,
                          (select count(*) from ralsarel_tbl_cari_hareket_v2 y
                           where y.islem_id = s.id and y.islem_tipi = 2 and y.odeme_tipi = 2) as kk_adet
                   from ralsarel_tbl_satis_fatura_kalem x where x.satis_fatura_id = s.id) l on true;

-- The customer groups and the diagnosis groups, one list; grup tells which.
create or replace view ralsarel_view_hasta_musteri_grup as
select id, grup_ismi, 'Müşteri Grubu'::text as grup from ralsarel_tbl_hasta_cari_grup
union all
select id, grup_ismi, 'Teşhis Grubu'::text from ralsarel_tbl_hasta_teshis_grup;

-- The lines of the account statements: each movement with its side (borc: what the account owes after
-- it, alacak: what it is owed), the names of its kind and payment, the purchase invoice or sale it
-- belongs to and that one's number.
create or replace view ralsarel_view_cari_dokum_satir as
select h.id, h.cari_id, coalesce(h.islem_tarihi, h.tarih) as islem_tarihi, coalesce(h.tarih, h.islem_tarihi) as tarih,
       coalesce(nullif(h.aciklama, ''),
                case h.islem_tipi when 1 then 'Alış Faturası' when 2 then 'Satış' when 3 then 'Manuel Giriş'
                     when 4 then 'Takas Mutabakat' when 5 then 'Satış İptal' when 6 then 'Satış İade'
                     when 10 then 'Excel Aktarımı' when 11 then 'Emanet Tahsilat' when -1 then 'Takas'
                     when -2 then 'Genel Gider' when -4 then 'Alım İade' else '' end) as aciklama,
       h.vade_tarihi, h.islem_tipi,
       case h.odeme_tipi when 1 then 'Nakit' when 2 then 'Kredi Kartı' when 3 then 'Çek' when 4 then 'Senet'
            when 5 then 'İskonto' when 6 then 'Puan' when 7 then 'Devir' else '' end as odeme_tipi,
       h.borc + case when p.odeme and h.tutar < 0 then -h.tutar else 0 end as borc,
       h.alacak + case when p.odeme and h.tutar > 0 then h.tutar else 0 end as alacak,
       h.islem_id,
       case when h.islem_tipi in (1, -4) then h.islem_id else 0 end as alis_fatura_id,
       case when h.islem_tipi in (2, 5, 6) then h.islem_id else 0 end as satis_fatura_id,
       case when h.islem_tipi in (1, -4) then f.fatura_no::text
            when h.islem_tipi in (2, 5, 6) then coalesce(r.islem_no::text, nullif(h.islem_id, 0)::text)
            else nullif(h.islem_id, 0)::text end as islem_no,
       h.kapatildi, h.user_id, h.odeme_tipi as odeme_islem_tipi, h.kredi_karti_id, h.kredi_karti_banka_id, h.banka_pos_id
from ralsarel_tbl_cari_hareket_v2 h
cross join lateral (select h.borc = 0 and h.alacak = 0 and h.odeme_tipi between 1 and 4 as odeme) p
left join ralsarel_tbl_fatura f on h.islem_tipi in (1, -4) and f.fatura_id = h.islem_id
left join lateral (select x.islem_no from ralsarel_tbl_satis_recete x
                   where h.islem_tipi in (2, 5, 6) and x.fatura_id = h.islem_id order by x.id limit 1) r on true;
